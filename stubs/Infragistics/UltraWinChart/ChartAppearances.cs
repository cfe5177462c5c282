// Stands in for the rest of Infragistics.UltraChart's appearance tree (commercial, not served): the settings uniChart sets and the chart draws with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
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
    public partial class ChartGridAppearance
    {
        private readonly AxisAppearance z = new AxisAppearance();
        private readonly AxisAppearance z2 = new AxisAppearance();

        public AxisAppearance Z { get { return z; } }
        public AxisAppearance Z2 { get { return z2; } }
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; }
    }

    public partial class AxisAppearance
    {
        private readonly GridlinesAppearance major = new GridlinesAppearance();
        private readonly GridlinesAppearance minor = new GridlinesAppearance();
        private readonly AxisMarginAppearance margin = new AxisMarginAppearance();
        private readonly ScrollScaleAppearance scrollScale = new ScrollScaleAppearance();

        public int Extent { get; set; }
        public Color LineColor { get; set; }
        public GridlinesAppearance MajorGridLines { get { return major; } }
        public GridlinesAppearance MinorGridLines { get { return minor; } }
        public AxisMarginAppearance Margin { get { return margin; } }
        public ScrollScaleAppearance ScrollScale { get { return scrollScale; } }
        public AxisIntervalType TickmarkIntervalType { get; set; }
    }

    public partial class AxisLabelAppearance
    {
        private readonly AxisSeriesLabelAppearance seriesLabels = new AxisSeriesLabelAppearance();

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

    public partial class DataAppearance
    {
        /// <summary>With UseRowLabelsColumn, the index of the column that labels the rows (it is no series then).</summary>
        public int RowLabelsColumn { get; set; }
        public bool UseRowLabelsColumn { get; set; }
        public bool ZeroAligned { get; set; }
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

    public class GanttChartAppearance
    {
        private readonly LineStyle linkLineStyle = new LineStyle();

        public PaintElement CompletePercentagesPE { get; set; }
        public PaintElement EmptyPercentagesPE { get; set; }
        public LineStyle LinkLineStyle { get { return linkLineStyle; } }
        public bool ShowOwners { get; set; }
    }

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

    public class EffectsAppearance
    {
        private readonly EffectsCollection effects = new EffectsCollection();

        public EffectsAppearance() { Enabled = true; }

        public EffectsCollection Effects { get { return effects; } }
        public bool Enabled { get; set; }
    }

    public class TitleAppearance
    {
        public TitleAppearance() { Visible = true; Text = ""; HorizontalAlign = StringAlignment.Near; }

        public int Extent { get; set; }
        public Font Font { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class LegendAppearance
    {
        public LegendLocation Location { get; set; }
        public bool Visible { get; set; }
    }

    public class TooltipsAppearance
    {
        /// <summary>With Custom, the tooltip is FormatString with each &lt;KEY&gt; given by the chart's LabelHash renderer of that key.</summary>
        public TooltipStyle Format { get; set; }
        public string FormatString { get; set; }
        public Color HighlightFillColor { get; set; }
    }

    public class Transform3DAppearance
    {
        public float XRotation { get; set; }
        public float YRotation { get; set; }
    }
}
