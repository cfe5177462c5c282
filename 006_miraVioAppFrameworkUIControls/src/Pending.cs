using System;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls
{
	// Compile placeholders for the types of files still out of the build (see the csproj's Remove list).
	// The issue that brings a file in deletes its line here.
	public partial class uniGrid : Control { }                                              // issue 9: uniGrid*.cs
	public class CheckEditorDataFilter { }                                                  // issue 9: CheckEditorDataFilter.cs
	public partial class uniOpenPopup : UserControl { public string uniALT; public uniTextBox uniTextBox_Name; } // issue 11: uniOpenPopup*.cs
}
