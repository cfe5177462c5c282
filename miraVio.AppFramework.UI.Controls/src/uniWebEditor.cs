namespace miraVio.AppFramework.UI.Controls
{
    using System;
    using System.Windows.Forms;
    using miraVio.AppFramework.UI.Common;
    using miraVio.AppFramework.UI.Controls.uniControls;
    using miraVio.AppFramework.UI.Variables;

    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class uniWebEditor : UserControl, IUniInputControl, IUniControl, IValueEntry
    {
        /// <summary>
        /// Fckeditor 서버 Url Template
        /// </summary>
        const string URL_PATH_TEMPLATE = "{0}/fckeditor/uniWebEditor.html";

        /// <summary>
        /// WebBrowser ObjectForScripting (external) 처리
        /// </summary>
        private WebEditorHelper helper;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;

        #region uniWebEditorFileds
        /// <summary>
        /// Fckeditor (uniWebEditor.html) Path
        /// </summary>
        private string urlPath;


        [System.ComponentModel.Description("웹에디터 서버 위치"), System.ComponentModel.Browsable(false),
        System.ComponentModel.Category("miraVio")]
        public string UrlPath
        {
            get { return urlPath; }
            set { urlPath = value; }
        }


#region IUniInputControl 멤버 
    
        private object EVENT_ValueChanged = new object();
        [System.ComponentModel.Description("ValueChanged"), System.ComponentModel.Category("uniControlEvent")]
        public event ValueChangedEventHandler uniValueChanged
        {
            add { Events.AddHandler(EVENT_ValueChanged, value); }
            remove { Events.RemoveHandler(EVENT_ValueChanged, value); }
        }

        private string _orgValue = string.Empty;
        private string _tempValue = string.Empty;

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("miraVio"),
        System.ComponentModel.Description("")]
        public string Value
        {
            // Returns the cached text, not what is in the page now; uniGetValue and GetHtmlText
            // read the live editor.
            get { return _tempValue; }
            set
            {
                _tempValue = value;
               
            }
        }

        private string _uniALT;

        [System.ComponentModel.Category("miraVio"), System.ComponentModel.Description("")]
        public string uniALT
        {
            get { return _uniALT; }
            set
            {
                _uniALT = value;
            }
        }



        private miraVio.AppFramework.UI.Variables.enumDef.FieldType fieldType;

        [System.ComponentModel.Description(""), System.ComponentModel.Category("miraVio")]
        public miraVio.AppFramework.UI.Variables.enumDef.FieldType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        private bool isRequired = false;

        [System.ComponentModel.Category("miraVio"), System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool RequiredField
        {
            get { return isRequired; }
            set { isRequired = value; }
        }



        private bool isLocked;

        [System.ComponentModel.Category("miraVio"), System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool LockedField
        {
            get { return isLocked; }
            set
            {
                isLocked = value;
                // Enabled and TabStop always change together so a locked editor can be neither
                // edited nor tabbed into.
                if (isLocked)
                {
                    Enabled = false;
                    TabStop = false;
                }
                else
                {
                    TabStop = true;
                    Enabled = true;
                }
            }
        }

#endregion
        private miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl _view;

        private int _operationBits;
        #endregion

        #region uniWebEditorMethods
        /// <summary>
        /// Default 생성자, UiBuilder에서 사용됨.
        /// </summary>
        public uniWebEditor()
        {
            InitializeComponent();
            uniControlInitProperty();
        }

        /// <summary>
        /// 웹 브라우저 컨트롤의 속성초기화
        /// </summary>
        private void uniControlInitProperty()
        {
            Anchor = AnchorStyles.Top | AnchorStyles.Left;	//2005/06/21 Anchor 속성이 UserControl만 변경됨.
            Margin = new Padding(0, 2, 0, 0);
            Padding = new Padding(0, 0, 0, 0);
            BorderStyle = BorderStyle.None;
            this.webBrowser1.Navigated += new WebBrowserNavigatedEventHandler(webBrowser1_Navigated);
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);

            helper = new WebEditorHelper(this.webBrowser1); 
            // Page scripts reach the helper as window.external.
            this.webBrowser1.ObjectForScripting = helper;
        }

        /// <summary>
        /// 컨트롤이 바인딩된 패너의 패널타입을 구한다.
        /// </summary>
        /// <returns></returns>
        private miraVio.AppFramework.UI.Variables.enumDef.PanelType GetAttachedPaneltype()
        {
            miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl uniPanel = null;
            System.Windows.Forms.Control control = this;
            do
            {
                control = control.Parent;
                uniPanel = control as miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl;
                if (uniPanel == null && control != null)
                {
                    control = control.Parent;
                    uniPanel = control as miraVio.AppFramework.UI.Controls.uniControls.IUniPanelControl;
                }
            } while (control != null && uniPanel != null && uniPanel.PanelType != miraVio.AppFramework.UI.Variables.enumDef.PanelType.CONSOLE);

            return null != uniPanel ? uniPanel.PanelType : miraVio.AppFramework.UI.Variables.enumDef.PanelType.DATAPANEL;
        }

		internal void SetView(miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl view)
		{
			_view = view;
		}

		public string uniGetValue()
		{
            return GetHtmlText();
		}
        #endregion

        /// <summary>
        /// 임시 테스트에 사용될 메소드.
        /// </summary>
        /// <param name="path"></param>
        public void LoadTest(string path)
        {
            if (!isLoaded)
            {
                // An explicit path wins over UrlPath; with neither set nothing loads, and nothing
                // happens once a page is loaded.
                if (string.IsNullOrEmpty(path))
                {
                    if( string.IsNullOrEmpty(this.urlPath))
                    {
                        return;
                    }
                    this.webBrowser1.Navigate(string.Format(URL_PATH_TEMPLATE, this.urlPath));
                }
                else
                {
                    this.webBrowser1.Navigate(string.Format(URL_PATH_TEMPLATE, path));                    
                }
            }
        }

        /// <summary>
        /// 편집되는 텍스트(Plain)을 반환한다.
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Any failure, including a non-string script result failing the cast, falls back to
            // the cached value.
            if ((isLoaded) && (!this.webBrowser1.IsBusy) && !this.webBrowser1.IsDisposed && !this.webBrowser1.IsOffline)
            {                
                try
                {
                    string retVal = (string)this.webBrowser1.Document.InvokeScript("GetEdtiorText");
                    return retVal;
                }
                catch {  }
                return this._tempValue;
            }
            return this._tempValue;
        }
        /// <summary>
        /// 편집되는 텍스트(Html)을 반환한다.
        /// </summary>
        /// <returns></returns>
        public string GetHtmlText()
        {
            if ((isLoaded) && (!this.webBrowser1.IsBusy) && !this.webBrowser1.IsDisposed && !this.webBrowser1.IsOffline)
            {
                try
                {
                    string retVal = (string)this.webBrowser1.Document.InvokeScript("GetEdtiorHTML");
                    return retVal;
                }
                catch { }
                return this._tempValue;
            }
            return this._tempValue;
        }
        /// <summary>
        /// 편집되는 텍스트를 설정한다.
        /// </summary>
        /// <param name="htmlString"></param>
        public void SetHtmlText(string htmlString)
        {
            // Null becomes an empty string so the cache and the dirty check never hold null from
            // this path.
            if (htmlString == null) { htmlString = ""; }
            // Cached before the script call so reads fall back to this text while the page is not
            // ready or the script fails.
            _tempValue = htmlString;

            if (isLoaded && !this.webBrowser1.IsBusy && !this.webBrowser1.IsDisposed && !this.webBrowser1.IsOffline)
            {
                try
                {
                    this.webBrowser1.Document.InvokeScript("SetEditorHTML", new object[] { htmlString });
                }
                catch { }
            }
        }


        /// <summary>
        /// Editor 페이지 완료를 확인하는 변수
        /// </summary>
        bool isLoaded = false;

        /// <summary>
        /// WebBrowser 컨트롤 로드완료이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Set on Navigated, so script calls are attempted from then on; failures are swallowed
            // by the callers.
            isLoaded = true;
        }

        /// <summary>
        /// The page is ready: text set while it loaded is pushed to the editor.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            SetHtmlText(_tempValue);
        }

        #region IUniControl 멤버
        public void uni_Init(miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);

            // Inside a CONSOLE panel the editor counts as a condition input; anywhere else it
            // counts as a data input.
            if (GetAttachedPaneltype() == miraVio.AppFramework.UI.Variables.enumDef.PanelType.CONSOLE)
                _view.AllConditionInputControls.Add(this);
            else
                _view.AllDataInputControls.Add(this);
        }

        public void uni_Load()
        {
            // Reset before navigating so reads use _tempValue until Navigated fires for the new
            // page.
            isLoaded = false;

            // With a prefix P, the page loads from "P/fckeditor/uniWebEditor.html".
            string defUrl = string.Format(URL_PATH_TEMPLATE,
                    WebServiceUtil.MakeWebServiceUrlPrefix(
                    CommonVariable.gAPServer,
            CommonVariable.gRootVirtualDirectory));

            this.webBrowser1.Navigate(defUrl);

        }

        [System.ComponentModel.Browsable(false)]
        public bool uni_IsDirty
        {
            get
            {
                // _orgValue is null only when uni_TakeVirgin read a null text; that
                // case never counts as dirty.
                if (null == _orgValue) return false;

                // Compares against the editor's text, so typing in the page makes the control dirty.
                return !_orgValue.Equals(GetHtmlText());
            }
        }

        public void uni_TakeVirgin()
        {
            // Makes the editor's current text the baseline that uni_IsDirty compares against.
            _orgValue = GetHtmlText();
        }

        public bool uni_ParticipateIn(int bits)
        {
            // True if any bit is shared; zero bits always gives false.
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }

        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits and leaves the others set.
            _operationBits &= ~bits;
        }
        #endregion

        #region IUniControl 멤버
        public miraVio.AppFramework.UI.Controls.uniControls.UniCntrolType uni_GetControlType()
        {
            return uniControls.UniCntrolType.InputComposite;
        }

        public miraVio.AppFramework.UI.Controls.uniControls.IValueEntry uni_GetValueEntry()
        {
            return this;
        }




        #endregion

        #region IValueEntry 멤버

        string[] miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.PropertyNames
        {
            get
            {
                // The order matters: index 0 is "Value" and index 1 is "Text" in SetValue and
                // GetValue.
                return new string[] {
                    "Value"
                    , "Text"
                };
            }
        }

        void miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.SetValue(int nameIdx, object val)
        {
            switch (nameIdx)
            {
                // Index 0 needs a non-null val; index 1 turns null into an empty string. Other
                // indices are ignored.
                case 0: SetHtmlText(val.ToString()); break;
                case 1: SetHtmlText(Convert.ToString(val)); break;
            }
        }

        object miraVio.AppFramework.UI.Controls.uniControls.IValueEntry.GetValue(int nameIdx)
        {
            object val = null;

            switch (nameIdx)
            {
                // Both names return the HTML, not plain text; any other index returns null.
                case 0: val = GetHtmlText(); break;
                case 1: val = GetHtmlText(); break;
            }

            return val;
        }

        #endregion        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // webBrowser1 is a child control, so base.Dispose disposes it.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(640, 400);
            this.webBrowser1.TabIndex = 0;
            // 
            // uniWebEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uniWebEditor";
            this.Size = new System.Drawing.Size(640, 400);
            this.ResumeLayout(false);
        }

        #region IUniControl 멤버

        string miraVio.AppFramework.UI.Controls.uniControls.IUniControl.Name
        {
            get
            {
                return this.Name;
            }
        }

        #endregion
    }
}
