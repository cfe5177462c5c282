using System;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls
{
	// Compile placeholders for the types of files still out of the build (see the csproj's Remove list).
	// The issue that brings a file in deletes its line here.
	namespace Popup { public class CommonPopupDataManager { public static System.Data.DataSet CPQuery(PopupPassData p, string op, string code, string name, bool run, ref string sql, bool unicode) { throw new NotSupportedException(); } } } // issue 11: Popup/CommonPopupDataManager.cs
	public partial class uniOpenPopup : UserControl { public string uniALT; public uniTextBox uniTextBox_Name; } // issue 11: uniOpenPopup*.cs
}
