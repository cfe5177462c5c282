/*
 * Wraps the editor's before-exit-edit-mode arguments for uniValueChanged handlers, exposing
 * ApplyChanges, IsForcingExit and a writable Cancel.
 */
using System;
using System.Runtime.InteropServices;
using Infragistics.Win;

namespace miraVio.AppFramework.UI.Controls
{
	[Serializable]
	[ComVisible(true)]
	public class ValueChangedEventArgs : EventArgs
	{
		private BeforeExitEditModeEventArgs _innerObj;

		public bool ApplyChanges
		{
			get
			{
				return _innerObj.ApplyChanges;
			}
		}

		public bool Cancel
		{
			get
			{
				return _innerObj.Cancel;
			}
			set
			{
				// Writes through to the wrapped arguments rather than keeping a separate flag.
				_innerObj.Cancel = value;
			}
		}

		public bool IsForcingExit
		{
			get
			{
				return _innerObj.IsForcingExit;
			}
		}

		public ValueChangedEventArgs(BeforeExitEditModeEventArgs innerObj)
		{
			_innerObj = innerObj;
		}
	}
}
