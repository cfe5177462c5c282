/*
 * Declares event handler delegate types for this namespace's controls, each taking an Object
 * sender and an event-args object. Every delegate here except ChangedEventHandler is marked
 * ComVisible and Serializable.
 */
using System;
using System.Runtime.InteropServices;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// ComVisible(true) exposes the delegate type to COM, and the same attribute pair repeats on
    /// each delegate below except ChangedEventHandler.
    /// </summary>
    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void AddNewNodeEventHandler(Object sender, AddNewNodeEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void BeforeAddNewNodeEventHandler(Object sender, BeforeAddNewNodeEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void BeforeDragDropCompleteEventHandler(Object sender, BeforeDragDropCompleteEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void BeforeMenuShowEventHandler(Object sender, BeforeMenuShowEventArgs e);

    /// <summary>
    /// Unlike the other delegates here, this one has no attributes and passes plain EventArgs, so
    /// its handlers get no data beyond the sender.
    /// </summary>
    public delegate void ChangedEventHandler(Object sender, EventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void DeleteNodeEventHandler(Object sender, DeleteNodeEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void IncompleteNewNodeEventHandler(Object sender, IncompleteNewNodeEventArgs e);

    [
        ComVisible(true),
        Serializable()
    ]
    public delegate void ValueChangedEventHandler(Object sender, ValueChangedEventArgs e);
}
