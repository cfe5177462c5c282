using System;
using System.Windows.Forms;

namespace nsUsrFunction
{
    /// <summary>
    /// 화면 공통 메시지 박스. 오류 안내와 예/아니오 확인을 띄웁니다.
    /// </summary>
    public static class UsrFunction
    {
        /// -------- 오류 메시지 --------
        public static DialogResult MessageBoxErr(string szMessage, string szCaption)
        {
            return MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// -------- 예/아니오 확인 --------
        public static DialogResult MessageBoxYesNo(string szMessage, string szCaption)
        {
            return MessageBox.Show(szMessage, szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
