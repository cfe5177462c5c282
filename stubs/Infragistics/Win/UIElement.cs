// Stand-in for Infragistics.Win UI elements: the rectangles a control is drawn as, found again by point, type and context.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public interface IUIElementCreationFilter
	{
		void AfterCreateChildElements(UIElement parent);
		bool BeforeCreateChildElements(UIElement parent);
	}

	public class UIElementsCollection : List<UIElement>
	{
	}

	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

	public class UIElementEventArgs : EventArgs
	{
		public UIElementEventArgs(UIElement element) { Element = element; }

		public UIElement Element { get; private set; }
	}

	/// <summary>A part of a control on screen: its rectangle, the object it shows (context) and its child parts.</summary>
	public class UIElement : IDisposable
	{
		private readonly UIElementsCollection _children = new UIElementsCollection();
		private readonly object _context;

		public UIElement(UIElement parent) : this(parent, null) { }

		public UIElement(UIElement parent, object context)
		{
			Parent = parent;
			_context = context;
		}

		public UIElement Parent { get; private set; }

		public Rectangle Rect { get; set; }

		public UIElementsCollection ChildElements { get { return _children; } }

		/// <summary>The object of that type shown by this element or by the nearest ancestor showing one.</summary>
		public object GetContext(Type type)
		{
			for (UIElement e = this; e != null; e = e.Parent)
			{
				if (e._context != null && type.IsInstanceOfType(e._context)) return e._context;
			}
			return null;
		}

		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = Parent; e != null; e = e.Parent)
			{
				if (type.IsInstanceOfType(e)) return e;
			}
			return null;
		}

		public UIElement GetDescendant(Type type)
		{
			foreach (UIElement child in _children)
			{
				if (type.IsInstanceOfType(child)) return child;
				UIElement found = child.GetDescendant(type);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>The innermost element holding the point (the last drawn wins), or null when this one does not hold it.</summary>
		public UIElement ElementFromPoint(Point point)
		{
			if (!Rect.Contains(point)) return null;
			for (int i = _children.Count - 1; i >= 0; i--)
			{
				UIElement found = _children[i].ElementFromPoint(point);
				if (found != null) return found;
			}
			return this;
		}

		/// <summary>Draws this element, then its children.</summary>
		public virtual void Draw(Graphics g, Font font)
		{
			foreach (UIElement child in _children) child.Draw(g, font);
		}

		/// <summary>Called when the element is clicked.</summary>
		public virtual void OnClick() { }

		public void Dispose()
		{
			Parent = null;
			_children.Clear();
		}
	}

	public class TextUIElement : UIElement
	{
		public TextUIElement(UIElement parent, string text) : base(parent) { Text = text; }

		public string Text { get; set; }

		public HAlign HAlign { get; set; }

		public Color ForeColor { get; set; }

		public override void Draw(Graphics g, Font font)
		{
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
				| (HAlign == HAlign.Center ? TextFormatFlags.HorizontalCenter : HAlign == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
			TextRenderer.DrawText(g, Text, font, Rect, ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor, flags);
			base.Draw(g, font);
		}
	}

	/// <summary>A check box drawn in an element; a click toggles it, then raises ElementClick.</summary>
	public class CheckBoxUIElement : UIElement
	{
		public CheckBoxUIElement(UIElement parent) : base(parent) { }

		public CheckState CheckState { get; set; }

		public Size CheckSize { get { return new Size(13, 13); } }

		public event UIElementEventHandler ElementClick;

		public override void OnClick()
		{
			CheckState = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			if (ElementClick != null) ElementClick(this, new UIElementEventArgs(this));
		}

		public override void Draw(Graphics g, Font font)
		{
			ControlPaint.DrawCheckBox(g, Rect, CheckState == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
		}
	}

	public class OptionSetOptionButtonUIElement : UIElement
	{
		public OptionSetOptionButtonUIElement(UIElement parent, string text) : base(parent) { Text = text; }

		public string Text { get; private set; }
	}
}
