/*
 * Each helper passes fixed arguments to Raise, which calls Control's protected On... method by
 * reflection, so handlers run without a real window message. A mouse press is always the left
 * button, one click, no wheel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.BranoVia
{
	/// <summary>
	/// Raises a control's own input events (OnClick, OnMouseDown ...) as a touch would, and finds a
	/// child control by its designer name.
	/// </summary>
	internal static class Touch
	{
		public static void Click(Control oControl)
		{
			Raise(oControl, "OnClick", EventArgs.Empty);
		}

		public static void Down(Control oControl, int nX, int nY)
		{
			Raise(oControl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
			Raise(oControl, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
		}

		public static void MouseClick(Control oControl, int nX, int nY)
		{
			Raise(oControl, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
		}

		public static void Key(Control oControl, Keys eKey)
		{
			Raise(oControl, "OnKeyDown", new KeyEventArgs(eKey));
			Raise(oControl, "OnKeyUp", new KeyEventArgs(eKey));
		}

		public static void Type(Control oControl, char cKey)
		{
			Raise(oControl, "OnKeyPress", new KeyPressEventArgs(cKey));
		}

		public static T Find<T>(Control oParent, string szName) where T : Control
		{
			// Gives the first match at any depth; an absent name throws IndexOutOfRangeException
			// and a wrong type throws InvalidCastException.
			return (T)oParent.Controls.Find(szName, true)[0];
		}

		private static void Raise(Control oControl, string szMethod, EventArgs e)
		{
			// The lookup needs the argument's exact type, and Invoke dispatches virtually, so a
			// control's override runs as well.
			MethodInfo oMethod = typeof(Control).GetMethod(szMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null);
			oMethod.Invoke(oControl, new object[] { e });
		}
	}
}
