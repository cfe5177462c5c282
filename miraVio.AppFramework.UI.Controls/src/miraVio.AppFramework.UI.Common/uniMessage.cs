using System.Collections.Generic;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Common
{
	/// <summary>
	/// Shows the framework's messages by code. The texts are loaded by the host into Messages
	/// (code to text, "%1".."%n" replaced by the arguments); an unknown code is shown as it is.
	/// </summary>
	public static class uniMessage
	{
		public static Dictionary<string, string> Messages = new Dictionary<string, string>();

		public static string GetMessage(string msgCode, params string[] args)
		{
			string text;
			if (!Messages.TryGetValue(msgCode, out text))
			{
				text = msgCode;
			}
			for (int i = 0; args != null && i < args.Length; i++)
			{
				text = text.Replace("%" + (i + 1), args[i]);
			}
			return text;
		}

		public static DialogResult DisplayMsgBox(string msgCode, MessageBoxButtons buttons, params string[] args)
		{
			return MessageBox.Show(GetMessage(msgCode, args), "miraVio", buttons);
		}
	}
}
