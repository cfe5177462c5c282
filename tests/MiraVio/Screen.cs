using System;
using System.Reflection;
using System.Windows.Forms;
using MiraVio;

namespace Tests.MiraVio
{
	/// <summary>The example screen shown in a form, its controls registered (uni_Init).</summary>
	internal sealed class Screen : IDisposable
	{
		public readonly Form Form = new Form();
		public readonly MiraVioView View = new MiraVioView();

		/// <summary>Each test run seeds its own MES database (the seed may have grown since the last run).</summary>
		static Screen()
		{
			miraVio.AppFramework.UI.Providers.GeneralDataAccessControler.ConnectionString =
				"Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".db");
		}

		public Screen()
		{
			View.Dock = DockStyle.Fill;
			Form.Size = new System.Drawing.Size(900, 600);
			Form.Controls.Add(View);
			Form.Show();
			View.InitControls();
			Application.DoEvents();
		}

		/// <summary>Raises a protected On... handler of a control, as Windows Forms does for input.</summary>
		public static void Raise(Control control, string handler, EventArgs e)
		{
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
				.Invoke(control, new object[] { e });
			Application.DoEvents();
		}

		/// <summary>Moves the focus in and out of an editor: it enters and leaves edit mode.</summary>
		public void Edit(Control editor, string text)
		{
			editor.Focus();
			Application.DoEvents();
			editor.Text = text;
			View.lblStatus.Focus();
			View.chkUse.Focus();
			Application.DoEvents();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
