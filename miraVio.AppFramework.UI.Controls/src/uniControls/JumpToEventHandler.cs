using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// 컨텍스트 메뉴 클릭 이벤트 핸들러 method 타입.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void JumpToEventHandler(Object sender, JumpToEventArgs e);
}
