// Stand-in for Infragistics.UltraChart's style enums and appearance tree (commercial, not served): the settings the callers set and the chart draws with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
	public enum ChartType
	{
		ColumnChart, LineChart, AreaChart, BarChart, BarChart3D, ColumnChart3D, ConeChart3D, CylinderColumnChart3D, DoughnutChart,
		DoughnutChart3D, FunnelChart, FunnelChart3D, GanttChart, HeatMapChart, LineChart3D, ParetoChart, PieChart, PieChart3D,
		PyramidChart, PyramidChart3D, RadarChart, ScatterChart, ScatterLineChart, SplineAreaChart, SplineAreaChart3D, SplineChart,
		SplineChart3D, StackAreaChart, StackBarChart, StackColumnChart, StackLineChart, StackSplineAreaChart, StackSplineChart
	}

	public enum AxisItemLabelFormat { None, Custom, DateTime }
	public enum AxisRangeType { Custom = 1 }
	public enum AxisTickStyle { Percentage, Smart }
	public enum AxisIntervalType { Months }
	public enum ColorModels { CustomLinear, CustomSkinLinear, CustomStepLinear }
	public enum GradientColoringStyle { Ambient }
	public enum GradientStyle { Horizontal, Radial }
	public enum LegendLocation { Right }
	public enum LineCapStyle { ArrowAnchor = 1 }
	public enum LineDrawStyle { Solid }
	public enum LocationType { Percentage }
	public enum PaintElementType { None }
	public enum SymbolIcon { Circle, Triangle, Square }
	public enum SymbolIconSize { Small, Medium, Large }
	public enum TextOrientation { Horizontal, VerticalLeftFacing }
	public enum TooltipStyle { Custom = 1 }
}

namespace Infragistics.UltraChart.Resources
{
	/// <summary>Gives the text of a label or tooltip from its context (keys DATA_ROW, ITEM_NUMBER ...).</summary>
	public interface IRenderLabel
	{
		string ToString(Hashtable context);
	}
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Only Y's RangeType, RangeMin, RangeMax and TickmarkInterval reach this stub's drawing; the
	/// other axes, BackColor and PE change nothing, unlike UltraChart, which draws with them.
	/// </summary>
	public class ChartGridAppearance
	{
		private readonly AxisAppearance x = new AxisAppearance();
		private readonly AxisAppearance y = new AxisAppearance();
		private readonly AxisAppearance z = new AxisAppearance();
		private readonly AxisAppearance x2 = new AxisAppearance();
		private readonly AxisAppearance y2 = new AxisAppearance();
		private readonly AxisAppearance z2 = new AxisAppearance();

		public AxisAppearance X { get { return x; } }
		public AxisAppearance Y { get { return y; } }
		public AxisAppearance Z { get { return z; } }
		public AxisAppearance X2 { get { return x2; } }
		public AxisAppearance Y2 { get { return y2; } }
		public AxisAppearance Z2 { get { return z2; } }
		public Color BackColor { get; set; }
		public PaintElement PE { get; set; }
	}

	public class AxisAppearance
	{
		private readonly AxisLabelAppearance labels = new AxisLabelAppearance();
		private readonly GridlinesAppearance major = new GridlinesAppearance();
		private readonly GridlinesAppearance minor = new GridlinesAppearance();
		private readonly AxisMarginAppearance margin = new AxisMarginAppearance();
		private readonly ScrollScaleAppearance scrollScale = new ScrollScaleAppearance();

		public AxisAppearance()
		{
			Visible = true;
			TickmarkStyle = AxisTickStyle.Smart;
		}

		public AxisLabelAppearance Labels { get { return labels; } }
		public bool Visible { get; set; }
		public double RangeMin { get; set; }
		public double RangeMax { get; set; }
		public AxisRangeType RangeType { get; set; }
		public double TickmarkInterval { get; set; }
		public AxisTickStyle TickmarkStyle { get; set; }
		public int Extent { get; set; }
		public Color LineColor { get; set; }
		public GridlinesAppearance MajorGridLines { get { return major; } }
		public GridlinesAppearance MinorGridLines { get { return minor; } }
		public AxisMarginAppearance Margin { get { return margin; } }
		public ScrollScaleAppearance ScrollScale { get { return scrollScale; } }
		public AxisIntervalType TickmarkIntervalType { get; set; }
	}

	/// <summary>
	/// Ignored by this stub's drawing, which prints value ticks as 0.## and category labels as they
	/// are, unlike UltraChart, which formats axis labels by ItemFormatString.
	/// </summary>
	public class AxisLabelAppearance
	{
		private readonly AxisSeriesLabelAppearance seriesLabels = new AxisSeriesLabelAppearance();

		public AxisItemLabelFormat ItemFormat { get; set; }
		public bool Flip { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public string ItemFormatString { get; set; }
		public TextOrientation Orientation { get; set; }
		public int OrientationAngle { get; set; }
		public AxisSeriesLabelAppearance SeriesLabels { get { return seriesLabels; } }
	}

	public class AxisSeriesLabelAppearance
	{
		public AxisSeriesLabelAppearance() { Visible = true; }

		public string FormatString { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public TextOrientation Orientation { get; set; }
		public bool Visible { get; set; }
	}

	public class MarginAppearance
	{
		public LocationType MarginType { get; set; }
		public double Value { get; set; }
	}

	public class AxisMarginAppearance
	{
		private readonly MarginAppearance far = new MarginAppearance();
		private readonly MarginAppearance near = new MarginAppearance();

		public MarginAppearance Far { get { return far; } }
		public MarginAppearance Near { get { return near; } }
	}

	/// <summary>
	/// Not used in drawing here: this stub's grid is always Gainsboro lines, unlike UltraChart,
	/// which draws gridlines by these settings.
	/// </summary>
	public class GridlinesAppearance
	{
		public GridlinesAppearance() { Visible = true; Color = Color.Gainsboro; AlphaLevel = 255; }

		public byte AlphaLevel { get; set; }
		public Color Color { get; set; }
		public LineDrawStyle DrawStyle { get; set; }
		public bool Visible { get; set; }
	}

	public class ScrollScaleAppearance
	{
		public bool Visible { get; set; }
		public int Width { get; set; }
	}

	/// <summary>
	/// Holds the chart's data source. After DataBind the chart reads the bound table when it
	/// draws, and any change to the table's rows raises DataChanged.
	/// </summary>
	public class DataAppearance
	{
		private DataTable boundTable;

		public object DataSource { get; set; }

		public event EventHandler DataChanged;

		public DataTable BoundTable { get { return boundTable; } }

		/// <summary>With UseRowLabelsColumn, the index of the column that labels the rows (it is no series then).</summary>
		public int RowLabelsColumn { get; set; }
		public bool UseRowLabelsColumn { get; set; }
		public bool ZeroAligned { get; set; }

		public void DataBind()
		{
			if (boundTable != null)
			{
				boundTable.RowChanged -= OnRowChanged;
				boundTable.RowDeleted -= OnRowChanged;
				boundTable.TableCleared -= OnTableCleared;
			}
			boundTable = DataSource is DataView ? ((DataView)DataSource).Table : DataSource as DataTable;
			if (boundTable != null)
			{
				boundTable.RowChanged += OnRowChanged;
				boundTable.RowDeleted += OnRowChanged;
				boundTable.TableCleared += OnTableCleared;
			}
			RaiseDataChanged();
		}

		private void OnRowChanged(object sender, DataRowChangeEventArgs e) { RaiseDataChanged(); }
		private void OnTableCleared(object sender, DataTableClearEventArgs e) { RaiseDataChanged(); }

		private void RaiseDataChanged()
		{
			if (DataChanged != null) DataChanged(this, EventArgs.Empty);
		}
	}

	public class PaintElement
	{
		public PaintElementType ElementType { get; set; }
		public Color Fill { get; set; }
	}

	public class ChartTextAppearance
	{
		/// <summary>Label text with the tokens &lt;ITEM_LABEL&gt;, &lt;DATA_VALUE:format&gt; and &lt;PERCENT_VALUE:format&gt;.</summary>
		public string FormatString { get; set; }
	}

	/// <summary>Settings of the pie-like charts (pie, doughnut, funnel, pyramid, cone): their slice labels.</summary>
	public class PieChartAppearance
	{
		private readonly ChartTextAppearance labels = new ChartTextAppearance();

		public ChartTextAppearance Labels { get { return labels; } }
	}

	public class DoughnutChartAppearance : PieChartAppearance { }
	public class FunnelChartAppearance : PieChartAppearance { }
	public class PyramidChartAppearance : PieChartAppearance { }
	public class ConeChartAppearance : PieChartAppearance { }

	public class ScatterChartAppearance
	{
		public ScatterChartAppearance() { ColumnX = 0; ColumnY = 1; Icon = SymbolIcon.Circle; IconSize = SymbolIconSize.Medium; }

		public int ColumnX { get; set; }
		public int ColumnY { get; set; }
		public bool ConnectWithLines { get; set; }
		public SymbolIcon Icon { get; set; }
		public SymbolIconSize IconSize { get; set; }
	}

	public class LineStyle
	{
		public LineCapStyle EndStyle { get; set; }
	}

	/// <summary>
	/// Stored only: this stub draws a Gantt type as columns, unlike UltraChart, which draws a Gantt
	/// chart.
	/// </summary>
	public class GanttChartAppearance
	{
		private readonly LineStyle linkLineStyle = new LineStyle();

		public PaintElement CompletePercentagesPE { get; set; }
		public PaintElement EmptyPercentagesPE { get; set; }
		public LineStyle LinkLineStyle { get { return linkLineStyle; } }
		public bool ShowOwners { get; set; }
	}

	/// <summary>
	/// Only AlphaLevel reaches this stub's colours (0 counts as opaque); ColorBegin, ColorEnd and
	/// ModelStyle are ignored, unlike UltraChart, which colours series by its model.
	/// </summary>
	public class ColorAppearance
	{
		public ColorAppearance() { AlphaLevel = 255; }

		public byte AlphaLevel { get; set; }
		public Color ColorBegin { get; set; }
		public Color ColorEnd { get; set; }
		public ColorModels ModelStyle { get; set; }
	}

	public class GradientEffect
	{
		public GradientColoringStyle Coloring { get; set; }
		public GradientStyle Style { get; set; }
	}

	public class EffectsCollection : IEnumerable
	{
		private readonly List<object> effects = new List<object>();

		public void Add(object effect) { effects.Add(effect); }
		public void Clear() { effects.Clear(); }
		public IEnumerator GetEnumerator() { return effects.GetEnumerator(); }
	}

	/// <summary>
	/// The effects are stored and never drawn in this stub, unlike UltraChart, which applies them
	/// when enabled.
	/// </summary>
	public class EffectsAppearance
	{
		private readonly EffectsCollection effects = new EffectsCollection();

		public EffectsAppearance() { Enabled = true; }

		public EffectsCollection Effects { get { return effects; } }
		public bool Enabled { get; set; }
	}

	public class TitleAppearance
	{
		private string text;
		private bool visible;

		public TitleAppearance() { Visible = true; Text = ""; HorizontalAlign = StringAlignment.Near; }

		/// <summary>The chart that draws again when the text or visibility is set.</summary>
		internal System.Windows.Forms.Control Chart;

		public int Extent { get; set; }
		public Font Font { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public string Text { get { return text; } set { text = value; if (Chart != null) Chart.Invalidate(); } }
		public bool Visible { get { return visible; } set { visible = value; if (Chart != null) Chart.Invalidate(); } }
	}

	public class LegendAppearance
	{
		private bool visible;

		/// <summary>The chart that draws again when the visibility is set.</summary>
		internal System.Windows.Forms.Control Chart;

		public LegendLocation Location { get; set; }
		public bool Visible { get { return visible; } set { visible = value; if (Chart != null) Chart.Invalidate(); } }
	}

	public class TooltipsAppearance
	{
		/// <summary>With Custom, the tooltip is FormatString with each &lt;KEY&gt; given by the chart's LabelHash renderer of that key.</summary>
		public TooltipStyle Format { get; set; }
		public string FormatString { get; set; }
		public Color HighlightFillColor { get; set; }
	}

	/// <summary>
	/// Stored only; this stub draws 3D types flat, unlike UltraChart, which rotates its 3D view by
	/// these angles.
	/// </summary>
	public class Transform3DAppearance
	{
		public float XRotation { get; set; }
		public float YRotation { get; set; }
	}
}
