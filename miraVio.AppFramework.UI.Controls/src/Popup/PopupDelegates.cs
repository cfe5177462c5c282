/*
 * Declares the delegate types for popup events, each taking an Object sender and an event-args
 * object, all marked ComVisible and Serializable.
 */
using System;
using System.Runtime.InteropServices;


namespace miraVio.AppFramework.UI.Controls.Popup
{
    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void AfterCodeNameEventHandler(Object sender, AfterCodeNameEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void AfterPopupCloseEventHandler(Object sender, AfterPopupCloseEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void BeforeCodeNameEventHandler(Object sender, BeforeCodeNameEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void BeforePopupOpenEventHandler(Object sender, BeforePopupOpenEventArgs e);

    /// <summary>
    /// This is the only delegate in this file that takes plain EventArgs, so its handlers receive
    /// nothing beyond the sender.
    /// </summary>
    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void OnExitEditCodeEventHandler(Object sender, EventArgs e);
}
