// Stand-in for Infragistics.Win appearance types: the colours, image and text alignment a control draws with.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum HAlign { Default = 0, Left, Center, Right }

	public enum VAlign { Default = 0, Top, Middle, Bottom }

	public enum DefaultableBoolean { Default = 0, True, False }

	public enum UIElementBorderStyle { Default = 0, None, Solid, Inset, Raised, Dotted, Dashed, Rounded1 }

	public enum ButtonDisplayStyle { Always = 0, OnMouseEnter, OnMouseHover, Never }

	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }

		/// <summary>The font to draw with: <paramref name="baseFont"/> changed by what is set here.</summary>
		public Font ApplyTo(Font baseFont)
		{
			FontStyle style = baseFont.Style;
			if (Bold != DefaultableBoolean.Default) style = Bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
			if (Italic != DefaultableBoolean.Default) style = Italic == DefaultableBoolean.True ? style | FontStyle.Italic : style & ~FontStyle.Italic;
			if (Underline != DefaultableBoolean.Default) style = Underline == DefaultableBoolean.True ? style | FontStyle.Underline : style & ~FontStyle.Underline;
			return new Font(string.IsNullOrEmpty(Name) ? baseFont.FontFamily.Name : Name, SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints, style);
		}
	}

	/// <summary>What a control (or a part of it) draws with; unset colours are Color.Empty.</summary>
	public class AppearanceBase
	{
		private FontData _fontData = new FontData();

		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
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
		public Appearance() { }

		public Appearance(string key) { Key = key; }

		public string Key { get; set; }
	}
}
