using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
namespace miraVio.AppFramework.UI.Controls
{
    public enum EaseBaseType
    {
        /// <summary>
        /// 미리보기
        /// </summary>
        Preview,
        /// <summary>
        /// 인쇄
        /// </summary>
        Print
    }

    /// <summary>
    /// webbrowser class
    /// </summary>
    public class uniEasyBaseBrowser : WebBrowser
    {
        /// <summary>
        /// 컨텐츠 타입
        /// </summary>
        private EaseBaseType m_EaseBaseType;

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the report type to Preview after the designer components exist, so a browser
        /// created in code always starts in preview mode.
        /// </summary>
        public uniEasyBaseBrowser()
        {
            InitializeComponent();
            uniControlInitProperty();

        }
        /// <summary>
        /// Designer constructor: the browser joins the given container, which then disposes it with
        /// the rest of that container.
        /// </summary>
        public uniEasyBaseBrowser(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms 클래스 작성 대자인 지원에 필요합니다.
            ///
            container.Add(this);
            InitializeComponent();
            uniControlInitProperty();

        }


        /// <summary>
        /// Shared by both constructors so the default report type is set in one place.
        /// </summary>
        private void uniControlInitProperty()
        {
            this.m_EaseBaseType = EaseBaseType.Preview;
        }


        /// <summary>
        /// Chooses between preview and print; only the stored value changes here, nothing is
        /// reloaded or printed.
        /// </summary>
        public EaseBaseType EaseBaseReportType
        {
            get
            {
                return m_EaseBaseType;
            }
            set
            {
                m_EaseBaseType = value;

            }

        }


        /// <summary> 
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; the WebBrowser's own resources are
            // released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region %WEB_DESIGNER_PART%
        /// <summary> 
        /// 디자이너 지원에 필요한 메소드입니다.
        /// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
