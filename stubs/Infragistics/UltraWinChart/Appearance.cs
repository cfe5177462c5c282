// Stands in for Infragistics.UltraChart.Resources.Appearance (commercial, not served): axis and data settings a chart keeps.
using System;
using System.Data;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    public partial class AxisLabelAppearance
    {
        public AxisItemLabelFormat ItemFormat { get; set; }
    }

    public partial class AxisAppearance
    {
        private readonly AxisLabelAppearance labels = new AxisLabelAppearance();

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
    }

    public partial class ChartGridAppearance
    {
        private readonly AxisAppearance x = new AxisAppearance();
        private readonly AxisAppearance y = new AxisAppearance();
        private readonly AxisAppearance x2 = new AxisAppearance();
        private readonly AxisAppearance y2 = new AxisAppearance();

        public AxisAppearance X { get { return x; } }
        public AxisAppearance Y { get { return y; } }
        public AxisAppearance X2 { get { return x2; } }
        public AxisAppearance Y2 { get { return y2; } }
    }

    /// <summary>
    /// Holds the chart's data source. After DataBind the chart reads the bound table when it
    /// draws, and any change to the table's rows raises DataChanged.
    /// </summary>
    public partial class DataAppearance
    {
        private DataTable boundTable;

        public object DataSource { get; set; }

        public event EventHandler DataChanged;

        public DataTable BoundTable { get { return boundTable; } }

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
}
