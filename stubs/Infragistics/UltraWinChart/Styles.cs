// Stands in for Infragistics.UltraChart.Shared.Styles (commercial, not served): the chart enums the callers name.
namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType
    {
        ColumnChart,
        LineChart,
        AreaChart, BarChart, BarChart3D, ColumnChart3D, ConeChart3D, CylinderColumnChart3D, DoughnutChart, DoughnutChart3D,
        FunnelChart, FunnelChart3D, GanttChart, HeatMapChart, LineChart3D, ParetoChart, PieChart, PieChart3D, PyramidChart,
        PyramidChart3D, RadarChart, ScatterChart, ScatterLineChart, SplineAreaChart, SplineAreaChart3D, SplineChart,
        SplineChart3D, StackAreaChart, StackBarChart, StackColumnChart, StackLineChart, StackSplineAreaChart, StackSplineChart
    }

    public enum AxisItemLabelFormat
    {
        None,
        Custom,
        DateTime
    }

    public enum AxisTickStyle
    {
        Percentage, Smart
    }

    public enum AxisRangeType
    {
        Custom = 1
    }
}
