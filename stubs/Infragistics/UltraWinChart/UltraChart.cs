// Stands in for Infragistics' UltraChart control (commercial, not served): keeps its data and axes and draws them plainly.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// A chart over a bound DataTable: the first text column gives the category labels, every
    /// numeric column is one series. A column chart draws one bar per category and series, a
    /// line chart one line per series. The Y axis follows RangeMin/RangeMax when its RangeType
    /// is Custom, otherwise the data.
    /// </summary>
    public partial class UltraChart : Control
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.Firebrick, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Goldenrod };

        private readonly ChartGridAppearance axis = new ChartGridAppearance();
        private readonly DataAppearance data = new DataAppearance();

        public UltraChart()
        {
            ChartType = ChartType.ColumnChart;
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            data.DataChanged += delegate { Invalidate(); };
        }

        /// <summary>Assigning it (even the same type) draws the chart again, in the next colours.</summary>
        public ChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; colorShift++; Invalidate(); }
        }
        private ChartType chartType;
        public ChartGridAppearance Axis { get { return axis; } }
        public DataAppearance Data { get { return data; } }

        /// <summary>Labels of the bound rows, from the first non-numeric column (row number if none).</summary>
        private List<string> Categories(DataTable dt)
        {
            List<string> list = new List<string>();
            DataColumn col = null;
            foreach (DataColumn c in dt.Columns) if (!IsNumeric(c)) { col = c; break; }
            for (int i = 0; i < dt.Rows.Count; i++)
                list.Add(col == null ? (i + 1).ToString() : dt.Rows[i][col].ToString());
            return list;
        }

        private static bool IsNumeric(DataColumn c)
        {
            Type t = c.DataType;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }

        private static double? ValueAt(DataRow row, DataColumn c)
        {
            if (row.RowState == DataRowState.Deleted || row[c] == DBNull.Value) return null;
            return Convert.ToDouble(row[c]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (PaintBoundChart(g)) return;
            DataTable dt = data.BoundTable;
            if (dt == null || dt.Rows.Count == 0) return;

            List<DataColumn> series = new List<DataColumn>();
            foreach (DataColumn c in dt.Columns) if (IsNumeric(c)) series.Add(c);
            List<string> cats = Categories(dt);

            double min = 0, max = 0;
            if (axis.Y.RangeType == AxisRangeType.Custom && axis.Y.RangeMax > axis.Y.RangeMin)
            {
                min = axis.Y.RangeMin;
                max = axis.Y.RangeMax;
            }
            else
            {
                foreach (DataRow r in dt.Rows)
                    foreach (DataColumn c in series)
                    {
                        double? v = ValueAt(r, c);
                        if (v == null) continue;
                        min = Math.Min(min, v.Value);
                        max = Math.Max(max, v.Value);
                    }
                if (max <= min) max = min + 1;
            }

            int nLegend = ChartType == ChartType.LineChart ? 70 : 0;
            Rectangle plot = new Rectangle(45, 10, Math.Max(1, Width - 55 - nLegend), Math.Max(1, Height - 35));
            Func<double, float> yOf = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

            using (Pen grid = new Pen(Color.Gainsboro))
            using (Brush text = new SolidBrush(ForeColor))
            {
                double tick = axis.Y.TickmarkInterval > 0 ? axis.Y.TickmarkInterval : (max - min) / 5;
                if (axis.Y.Visible)
                {
                    for (double t = min; t <= max + tick / 1000; t += tick)
                    {
                        float y = yOf(t);
                        g.DrawLine(grid, plot.Left, y, plot.Right, y);
                        g.DrawString(t.ToString("0.##"), Font, text, 2, y - Font.Height / 2);
                    }
                }
                g.DrawRectangle(Pens.DimGray, plot);

                float slot = (float)plot.Width / cats.Count;
                for (int i = 0; i < cats.Count; i++)
                    g.DrawString(cats[i], Font, text, plot.Left + slot * i + 2, plot.Bottom + 3);

                for (int s = 0; s < series.Count; s++)
                {
                    Color color = palette[s % palette.Length];
                    PointF? last = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        double? v = ValueAt(dt.Rows[i], series[s]);
                        if (v == null) { last = null; continue; }
                        float y = Math.Max(plot.Top, Math.Min(plot.Bottom, yOf(v.Value)));
                        if (ChartType == ChartType.ColumnChart)
                        {
                            float w = slot * 0.8f / series.Count;
                            float x = plot.Left + slot * i + slot * 0.1f + w * s;
                            float y0 = Math.Max(plot.Top, Math.Min(plot.Bottom, yOf(0)));
                            using (Brush b = new SolidBrush(color))
                                g.FillRectangle(b, x, Math.Min(y, y0), Math.Max(1, w - 1), Math.Abs(y0 - y));
                        }
                        else
                        {
                            PointF p = new PointF(plot.Left + slot * (i + 0.5f), y);
                            using (Pen pen = new Pen(color, 2))
                            {
                                if (last != null) g.DrawLine(pen, last.Value, p);
                                g.DrawEllipse(pen, p.X - 2, p.Y - 2, 4, 4);
                            }
                            last = p;
                        }
                    }
                    if (ChartType == ChartType.LineChart && series[s].ColumnName.Length > 0)
                        using (Brush b = new SolidBrush(color))
                            g.DrawString(series[s].ColumnName, Font, b, plot.Right + 5, plot.Top + 2 + s * Font.Height);
                }
            }
        }
    }
}
