// Stand-in for Infragistics.Win editor data filters: conversions between a cell's data, its editor's value and its display text.
using System;

namespace Infragistics.Win
{
	public enum ConversionDirection { EditorToDisplay = 0, DisplayToEditor, DataToEditor, EditorToData }

	public class EditorDataFilterConvertArgs
	{
		public EditorDataFilterConvertArgs(object value, ConversionDirection direction, object context)
		{
			Value = value;
			Direction = direction;
			Context = context;
		}

		public object Value { get; set; }

		public ConversionDirection Direction { get; private set; }

		/// <summary>What the editor edits (a grid cell, or the editor control).</summary>
		public object Context { get; private set; }

		public bool Handled { get; set; }
	}

	public interface IEditorDataFilter
	{
		object Convert(EditorDataFilterConvertArgs args);
	}

	/// <summary>The editor of a grid cell: its value in the editor's terms.</summary>
	public abstract class EmbeddableEditorBase
	{
		public abstract object Value { get; set; }
	}

	/// <summary>A check box editor: the cell's value seen as a CheckState through the data filter.</summary>
	public class CheckEditor : EmbeddableEditorBase
	{
		private readonly Func<object> _get;
		private readonly Action<object> _set;
		private readonly IEditorDataFilter _filter;
		private readonly object _context;

		public CheckEditor(Func<object> get, Action<object> set, IEditorDataFilter filter, object context)
		{
			_get = get;
			_set = set;
			_filter = filter;
			_context = context;
		}

		public override object Value { get { return _get(); } set { _set(value); } }

		public System.Windows.Forms.CheckState CheckState
		{
			get
			{
				object v = _get();
				if (_filter != null && v != null && v != DBNull.Value && !(v is bool)) v = _filter.Convert(new EditorDataFilterConvertArgs(v, ConversionDirection.DataToEditor, _context));
				if (v is System.Windows.Forms.CheckState) return (System.Windows.Forms.CheckState)v;
				return v is bool && (bool)v ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
			}
			set
			{
				object v = value == System.Windows.Forms.CheckState.Checked;
				if (_filter != null) v = _filter.Convert(new EditorDataFilterConvertArgs(value, ConversionDirection.EditorToData, _context));
				_set(v);
			}
		}
	}
}
