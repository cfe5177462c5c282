/*
 * Wraps a WebBrowser in a COM-visible object whose methods return the browser's current size, the
 * login language code in lower case, and a fixed greeting string.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// The FullTrust demand is checked against callers of this class's members.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class WebEditorHelper
    {

        /// <summary>
        /// The size getters read this control on every call, so they report its current size, and
        /// they throw if null was passed in.
        /// </summary>
        WebBrowser parent;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="p">Web Browser Controll</param>
        public WebEditorHelper(WebBrowser p)
        {
            parent =  p;
        }

        public string HelloWorld()
        {
            return "Welcome to HelloWorld!!!";

        }

        /// <summary>
        /// 로그인시 선택된 언어 코드값을 반환
        /// </summary>
        /// <returns></returns>
        public string GetLangCd()
        {
            // The shared language value is lowercased on each call, and ToLower throws if that
            // value is null.
            return miraVio.AppFramework.UI.Variables.CommonVariable.gLang.ToLower();
        }


        public int GetWidth()
        {
            return parent.Width;
        }

        public int GetHeight()
        {
            return parent.Height;
        }
    }
}
