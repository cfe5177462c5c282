// Stands in for Infragistics.UltraChart.Shared.Styles (commercial, not served): the chart enums the callers name.
namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType
    {
        ColumnChart,
        LineChart
    }

    public enum AxisItemLabelFormat
    {
        None,
        Custom
    }

    public enum AxisTickStyle
    {
        Percentage,
        DataInterval,
        Smart
    }

    public enum AxisRangeType
    {
        Automatic,
        Custom
    }
}
