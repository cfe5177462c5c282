using System;
using System.Windows.Forms;

namespace miraVio.AppFramework.UI.Controls
{
	// Compile placeholders for the types of files still out of the build (see the csproj's Remove list).
	// The issue that brings a file in deletes its line here.
}
