// Stand-in for Infragistics.Win appearance types: the colours, image and text alignment a control draws with.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum HAlign { Default = 0, Left, Center, Right }

	public enum VAlign { Top = 1, Middle, Bottom }

	public enum DefaultableBoolean { True = 1, False }

	public enum UIElementBorderStyle { None = 1, Solid, Inset }

	public enum ButtonDisplayStyle { Always, OnMouseEnter }

	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
	}

	/// <summary>What a control (or a part of it) draws with; unset colours are Color.Empty.</summary>
	public class AppearanceBase
	{
		private FontData _fontData = new FontData();

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public object Image { get; set; }
		public Image ImageBackground { get; set; }
		public Cursor Cursor { get; set; }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public FontData FontData { get { return _fontData; } }

		public string TextHAlignAsString
		{
			get { return TextHAlign.ToString(); }
			set { TextHAlign = (HAlign)System.Enum.Parse(typeof(HAlign), value, true); }
		}

		public string TextVAlignAsString
		{
			get { return TextVAlign.ToString(); }
			set { TextVAlign = (VAlign)System.Enum.Parse(typeof(VAlign), value, true); }
		}

		/// <summary>The Windows Forms alignment for this appearance's text (left and middle by default).</summary>
		public ContentAlignment ContentAlignment
		{
			get
			{
				int col = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : 0;
				int row = TextVAlign == VAlign.Top ? 0 : TextVAlign == VAlign.Bottom ? 2 : 1;
				return (ContentAlignment)(1 << (row * 4 + col));
			}
		}
	}

	public class Appearance : AppearanceBase
	{
	}
}
