/*
 * Puts the view on a plain form and runs InitControls on the form's Load, once the view is already
 * on the form.
 */
using System;
using System.Windows.Forms;

namespace MiraVio
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "miraVio 컨트롤 예제";
			form.Size = new System.Drawing.Size(900, 600);
			MiraVioView view = new MiraVioView();
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Load += delegate { view.InitControls(); };
			Application.Run(form);
		}
	}
}
