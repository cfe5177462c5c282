/*
 * A small dialog that asks for a row count. The constructor lays out a prompt, a number box and OK
 * and Cancel buttons. After the dialog closes, the caller reads Cancel and InsertRowCount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls.Popup.Dialogs
{
	/// <summary>Asks how many rows to insert: a number box with OK and Cancel.</summary>
	public class UInputBox : Form
	{
		private readonly NumericUpDown numCount;
		/// <summary>
		/// Starts true, so closing by Cancel, Escape or the title bar reports Cancel.
		/// </summary>
		private bool _cancel = true;

		public UInputBox(string prompt, string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(260, 90);
			Label lblPrompt = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(240, 20) };
			// The range is 1 to 9999 and starts at 1, so InsertRowCount never reports zero or a
			// negative count.
			numCount = new NumericUpDown { Minimum = 1, Maximum = 9999, Value = 1, Location = new Point(10, 32), Size = new Size(100, 22) };
			Button btnOk = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(94, 60), Size = new Size(75, 24) };
			Button btnCancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(175, 60), Size = new Size(75, 24) };
			// Only this handler clears _cancel, and Enter reaches it too because AcceptButton
			// clicks btnOk.
			btnOk.Click += delegate { _cancel = false; };
			Controls.AddRange(new Control[] { lblPrompt, numCount, btnOk, btnCancel });
			AcceptButton = btnOk;
			CancelButton = btnCancel;
		}

		/// <summary>True unless OK closed the box.</summary>
		public bool Cancel { get { return _cancel; } }

		/// <summary>The number of rows asked for.</summary>
		public int InsertRowCount { get { return (int)numCount.Value; } }
	}
}
