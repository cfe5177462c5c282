/*
 * Gives each named image of the library as a new 16x16 Bitmap built by Blank.
 */
using System.Drawing;

namespace miraVio.AppFramework.UI.Controls.Properties
{
	/// <summary>
	/// The library's images. The art is not in the repository: each is a blank 16x16 placeholder.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Builds a fresh Bitmap on every call, so no two reads share an instance and each caller
		/// owns the one it gets.
		/// </summary>
		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}

		/// <summary>
		/// Like each property below, this runs Blank on every read rather than keeping one Bitmap.
		/// </summary>
		internal static Bitmap insert { get { return Blank(); } }
		internal static Bitmap update { get { return Blank(); } }
		internal static Bitmap delete { get { return Blank(); } }
		internal static Bitmap drill_down { get { return Blank(); } }
		internal static Bitmap BulkCopy { get { return Blank(); } }
		internal static Bitmap uniOpenPopupButton_Default { get { return Blank(); } }
		internal static Bitmap uniOpenPopupButton_Disable { get { return Blank(); } }
		internal static Bitmap Root { get { return Blank(); } }
		internal static Bitmap folder_close { get { return Blank(); } }
		internal static Bitmap folder_open { get { return Blank(); } }
		internal static Bitmap Program { get { return Blank(); } }
		internal static Bitmap Program_Selected { get { return Blank(); } }
	}
}
