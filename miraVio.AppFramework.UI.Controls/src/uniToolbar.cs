/*
 * A toolbar manager subclass that only adds container registration. InitializeComponent is empty,
 * so components stays null and Dispose passes straight to the base.
 */
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;

namespace miraVio.AppFramework.UI.Controls
{
	public class uniToolbar : UltraToolbarsManager
	{
		private IContainer components;

		public uniToolbar()
		{
			InitializeComponent();
		}

		public uniToolbar(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
