using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Tests.PririRix
{
	/// <summary>
	/// Presses the default button of each modal form this thread shows; a save dialog first gets
	/// szSaveDir put before the file name it offers. lstPressed holds the forms' type names.
	/// </summary>
	internal sealed class DialogPresser : IDisposable
	{
		private readonly Timer oTimer = new Timer();
		private readonly string szSaveDir;
		public readonly List<string> lstPressed = new List<string>();

		public DialogPresser(string pSaveDir)
		{
			szSaveDir = pSaveDir;
			oTimer.Interval = 200;
			oTimer.Tick += OnTick;
			oTimer.Start();
		}

		private void OnTick(object sender, EventArgs e)
		{
			foreach (Form oForm in Application.OpenForms)
			{
				if (oForm.InvokeRequired || !oForm.Visible || oForm.AcceptButton == null) continue;
				ComboBox oName = FindFileName(oForm);
				if (oName != null && szSaveDir != null)
				{
					oName.Text = Path.Combine(szSaveDir, oName.Text);
				}
				lstPressed.Add(oForm.GetType().Name);
				oForm.AcceptButton.PerformClick();
				return;
			}
		}

		private static ComboBox FindFileName(Control pParent)
		{
			foreach (Control oChild in pParent.Controls)
			{
				if (oChild is ComboBox && oChild.Text != "" && !oChild.Text.Contains("*")) return (ComboBox)oChild;
				ComboBox oFound = FindFileName(oChild);
				if (oFound != null) return oFound;
			}
			return null;
		}

		public void Dispose()
		{
			oTimer.Stop();
			oTimer.Dispose();
		}
	}
}
