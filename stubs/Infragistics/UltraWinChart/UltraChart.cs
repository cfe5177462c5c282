// Stand-in for Infragistics' UltraChart control (commercial, not served): keeps its data and settings and draws them plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
	/// <summary>
	/// A chart over the DataTable its Data (or DataSource) is bound to draws by its ChartType's family: pie-like charts
	/// (pie, doughnut, funnel, pyramid, cone) slice the first series by row, scatter charts plot ScatterChart's
	/// ColumnX against ColumnY, bar charts lie across, line, spline, area and radar charts draw lines, any other
	/// type draws columns. Row labels come from Data.RowLabelsColumn (with UseRowLabelsColumn), else from the
	/// first text column; every other numeric column is a series. The value axis follows Axis.Y's RangeMin/RangeMax
	/// and TickmarkInterval when its RangeType is Custom, otherwise the data.
	/// </summary>
	public class UltraChart : Control, ISupportInitialize
	{
		private static readonly Color[] palette = { Color.SteelBlue, Color.Firebrick, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Goldenrod };

		private readonly ChartGridAppearance axis = new ChartGridAppearance();
		private readonly DataAppearance data = new DataAppearance();
		private readonly TitleAppearance titleTop = new TitleAppearance();
		private readonly TitleAppearance titleLeft = new TitleAppearance();
		private readonly TitleAppearance titleBottom = new TitleAppearance();
		private readonly LegendAppearance legend = new LegendAppearance();
		private readonly TooltipsAppearance tooltips = new TooltipsAppearance();
		private readonly Transform3DAppearance transform3D = new Transform3DAppearance();
		private readonly ColorAppearance colorModel = new ColorAppearance();
		private readonly EffectsAppearance effects = new EffectsAppearance();
		private readonly DoughnutChartAppearance doughnut = new DoughnutChartAppearance(), doughnut3D = new DoughnutChartAppearance();
		private readonly FunnelChartAppearance funnel = new FunnelChartAppearance(), funnel3D = new FunnelChartAppearance();
		private readonly PyramidChartAppearance pyramid = new PyramidChartAppearance(), pyramid3D = new PyramidChartAppearance();
		private readonly ConeChartAppearance cone3D = new ConeChartAppearance();
		private readonly ToolTip tip = new ToolTip();
		private readonly List<KeyValuePair<GraphicsPath, int>> hits = new List<KeyValuePair<GraphicsPath, int>>();
		private PieChartAppearance pie = new PieChartAppearance(), pie3D = new PieChartAppearance();
		private ScatterChartAppearance scatter = new ScatterChartAppearance();
		private GanttChartAppearance gantt = new GanttChartAppearance();
		private ChartType chartType;
		private int colorShift;
		private string tipText;

		public UltraChart()
		{
			ChartType = ChartType.ColumnChart;
			BackColor = Color.White;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			data.DataChanged += delegate { Invalidate(); };
			titleTop.Chart = titleLeft.Chart = titleBottom.Chart = legend.Chart = this;
		}

		/// <summary>Assigning it (even the same type) draws the chart again, in the next colours.</summary>
		public ChartType ChartType
		{
			get { return chartType; }
			set { chartType = value; colorShift++; Invalidate(); }
		}
		public ChartGridAppearance Axis { get { return axis; } }
		public DataAppearance Data { get { return data; } }
		public TitleAppearance TitleTop { get { return titleTop; } }
		public TitleAppearance TitleLeft { get { return titleLeft; } }
		public TitleAppearance TitleBottom { get { return titleBottom; } }
		public LegendAppearance Legend { get { return legend; } }
		public TooltipsAppearance Tooltips { get { return tooltips; } }
		public Transform3DAppearance Transform3D { get { return transform3D; } }
		public ColorAppearance ColorModel { get { return colorModel; } }
		public EffectsAppearance Effects { get { return effects; } }
		public DoughnutChartAppearance DoughnutChart { get { return doughnut; } }
		public DoughnutChartAppearance DoughnutChart3D { get { return doughnut3D; } }
		public FunnelChartAppearance FunnelChart { get { return funnel; } }
		public FunnelChartAppearance FunnelChart3D { get { return funnel3D; } }
		public PyramidChartAppearance PyramidChart { get { return pyramid; } }
		public PyramidChartAppearance PyramidChart3D { get { return pyramid3D; } }
		public ConeChartAppearance ConeChart3D { get { return cone3D; } }
		public PieChartAppearance PieChart { get { return pie; } set { pie = value; } }
		public PieChartAppearance PieChart3D { get { return pie3D; } set { pie3D = value; } }
		public ScatterChartAppearance ScatterChart { get { return scatter; } set { scatter = value; } }
		public GanttChartAppearance GanttChart { get { return gantt; } set { gantt = value; } }
		/// <summary>Label renderers (IRenderLabel) by the key their &lt;KEY&gt; token names.</summary>
		public Hashtable LabelHash { get; set; }
		/// <summary>Shown when there are no rows to draw.</summary>
		public string EmptyChartText { get; set; }

		/// <summary>The chart's data: a DataTable or DataView, drawn after DataBind.</summary>
		public object DataSource
		{
			get { return Data.DataSource; }
			set { Data.DataSource = value; }
		}

		public void DataBind()
		{
			Data.DataBind();
		}

		public void BeginInit() { }

		public void EndInit() { Invalidate(); }

		/// <summary>Draws the chart as it is now into an image file of that format.</summary>
		public void SaveTo(string fileName, ImageFormat format)
		{
			using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					OnPaint(new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
				}
				bmp.Save(fileName, format);
			}
		}

		private Color SeriesColor(int i)
		{
			Color c = palette[(i + colorShift) % palette.Length];
			return Color.FromArgb(colorModel.AlphaLevel == 0 ? 255 : colorModel.AlphaLevel, c);
		}

		private PieChartAppearance PieLike(string type)
		{
			switch (type)
			{
				case "PieChart": return pie;
				case "PieChart3D": return pie3D;
				case "DoughnutChart": return doughnut;
				case "DoughnutChart3D": return doughnut3D;
				case "FunnelChart": return funnel;
				case "FunnelChart3D": return funnel3D;
				case "PyramidChart": return pyramid;
				case "PyramidChart3D": return pyramid3D;
				case "ConeChart3D": return cone3D;
				default: return null;
			}
		}

		/// <summary>A slice label: &lt;ITEM_LABEL&gt;, &lt;DATA_VALUE:format&gt;, &lt;PERCENT_VALUE:format&gt; filled in.</summary>
		private static string FormatLabel(string format, string item, double value, double percent)
		{
			return Regex.Replace(string.IsNullOrEmpty(format) ? "<ITEM_LABEL>" : format, "<(ITEM_LABEL|DATA_VALUE|PERCENT_VALUE)(?::([^>]*))?>", delegate(Match m)
			{
				string f = m.Groups[2].Value == "" ? "0.##" : m.Groups[2].Value;
				return m.Groups[1].Value == "ITEM_LABEL" ? item : m.Groups[1].Value == "DATA_VALUE" ? value.ToString(f) : percent.ToString(f);
			});
		}

		/// <summary>The tooltip of the drawn element under the point (null when none is there).</summary>
		private string TooltipAt(Point p)
		{
			DataTable dt = Data.BoundTable;
			foreach (KeyValuePair<GraphicsPath, int> hit in hits)
			{
				if (!hit.Key.IsVisible(p) || dt == null || hit.Value >= dt.Rows.Count) continue;
				if (tooltips.Format != TooltipStyle.Custom || string.IsNullOrEmpty(tooltips.FormatString)) return string.Join(" , ", Array.ConvertAll(dt.Rows[hit.Value].ItemArray, Convert.ToString));
				Hashtable context = new Hashtable();
				context["DATA_ROW"] = hit.Value;
				context["ITEM_NUMBER"] = hit.Value;
				return Regex.Replace(tooltips.FormatString, "<([^>]+)>", delegate(Match m)
				{
					IRenderLabel renderer = LabelHash == null ? null : LabelHash[m.Groups[1].Value] as IRenderLabel;
					return renderer == null ? m.Value : renderer.ToString(context);
				});
			}
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			string text = TooltipAt(e.Location);
			if (text == tipText) return;
			tipText = text;
			tip.SetToolTip(this, text ?? "");
		}

		private static bool IsNumeric(DataColumn c)
		{
			Type t = c.DataType;
			return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (KeyValuePair<GraphicsPath, int> hit in hits) hit.Key.Dispose();
			hits.Clear();
			Rectangle area = Rectangle.Inflate(ClientRectangle, -6, -6);
			using (Brush text = new SolidBrush(ForeColor))
			{
				area = PaintTitles(g, area, text);
				DataTable dt = Data.BoundTable;
				if (dt == null || dt.Rows.Count == 0)
				{
					TextRenderer.DrawText(g, EmptyChartText ?? "", Font, area, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					return;
				}
				int labelColumn = -1;
				if (Data.UseRowLabelsColumn && Data.RowLabelsColumn >= 0 && Data.RowLabelsColumn < dt.Columns.Count) labelColumn = Data.RowLabelsColumn;
				else foreach (DataColumn c in dt.Columns) if (!IsNumeric(c)) { labelColumn = c.Ordinal; break; }
				List<DataColumn> series = new List<DataColumn>();
				foreach (DataColumn c in dt.Columns) if (IsNumeric(c) && c.Ordinal != labelColumn) series.Add(c);
				List<string> labels = new List<string>();
				for (int i = 0; i < dt.Rows.Count; i++) labels.Add(labelColumn < 0 ? (i + 1).ToString() : Convert.ToString(dt.Rows[i][labelColumn]));

				// The type is matched by name, so this stub draws every 3D type as its flat
				// family, heat map, Gantt and Pareto as plain columns, and radar as lines across
				// the rows, unlike UltraChart, which draws each in its own form (a sorted Pareto
				// with its cumulative line, a polar radar, a rotated 3D view).
				string type = ChartType.ToString();
				PieChartAppearance pieLike = PieLike(type);
				if (legend.Visible)
				{
					List<string> names = pieLike != null ? labels : series.ConvertAll(c => c.ColumnName);
					for (int i = 0; i < names.Count; i++)
					{
						using (Brush b = new SolidBrush(SeriesColor(i))) g.FillRectangle(b, area.Right - 110, area.Top + 4 + i * (Font.Height + 2), 10, 10);
						g.DrawString(names[i], Font, text, area.Right - 96, area.Top + i * (Font.Height + 2));
					}
					area.Width -= 116;
				}
				if (pieLike != null) PaintPie(g, area, dt, labels, series, pieLike.Labels.FormatString, type, text);
				else if (type.StartsWith("Scatter")) PaintScatter(g, area, dt, text, type == "ScatterLineChart" || scatter.ConnectWithLines);
				else PaintCategories(g, area, dt, labels, series, type, text);
			}
		}

		private Rectangle PaintTitles(Graphics g, Rectangle area, Brush text)
		{
			foreach (TitleAppearance t in new[] { titleTop, titleBottom, titleLeft })
			{
				if (!t.Visible || string.IsNullOrEmpty(t.Text) || t.Text.Trim() == "") continue;
				Font font = t.Font ?? (t == titleTop ? new Font(Font, FontStyle.Bold) : Font);
				int h = font.Height + 4;
				StringFormat sf = new StringFormat { Alignment = t == titleLeft ? StringAlignment.Center : t.HorizontalAlign, LineAlignment = StringAlignment.Center };
				if (t == titleTop) { g.DrawString(t.Text, font, text, new RectangleF(area.X, area.Y, area.Width, h), sf); area.Y += h; area.Height -= h; }
				else if (t == titleBottom) { g.DrawString(t.Text, font, text, new RectangleF(area.X, area.Bottom - h, area.Width, h), sf); area.Height -= h; }
				else
				{
					GraphicsState state = g.Save();
					g.TranslateTransform(area.X, area.Bottom);
					g.RotateTransform(-90);
					g.DrawString(t.Text, font, text, new RectangleF(0, 0, area.Height, h), sf);
					g.Restore(state);
					area.X += h;
					area.Width -= h;
				}
			}
			return area;
		}

		private static double? Number(DataRow row, int column)
		{
			if (row.RowState == DataRowState.Deleted || column < 0 || column >= row.Table.Columns.Count || row[column] == DBNull.Value) return null;
			double v;
			return double.TryParse(Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : (double?)null;
		}

		private void AddHit(GraphicsPath path, int row)
		{
			hits.Add(new KeyValuePair<GraphicsPath, int>(path, row));
		}

		private void PaintPie(Graphics g, Rectangle area, DataTable dt, List<string> labels, List<DataColumn> series, string format, string type, Brush text)
		{
			if (series.Count == 0) return;
			double total = 0;
			List<double> values = new List<double>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				double v = Math.Max(0, Number(dt.Rows[i], series[0].Ordinal) ?? 0);
				values.Add(v);
				total += v;
			}
			if (total <= 0) return;
			bool bands = type.StartsWith("Funnel") || type.StartsWith("Pyramid") || type.StartsWith("Cone");
			int size = Math.Max(10, Math.Min(area.Width * 3 / 5, area.Height - 10));
			Rectangle box = new Rectangle(area.X + 10, area.Y + (area.Height - size) / 2, size, size);
			float start = -90, top = box.Top;
			for (int i = 0; i < values.Count; i++)
			{
				GraphicsPath path = new GraphicsPath();
				float sweep = (float)(values[i] / total * 360), h = (float)(values[i] / total * box.Height);
				PointF labelAt;
				if (bands)
				{
					// widths narrow downwards (funnel) or upwards (pyramid, cone)
					bool down = type.StartsWith("Funnel");
					Func<float, float> half = y => box.Width / 2f * (down ? 1 - (y - box.Top) / box.Height * 0.8f : 0.2f + (y - box.Top) / box.Height * 0.8f);
					float cx = box.X + box.Width / 2f, y0 = top, y1 = top + h;
					path.AddPolygon(new[] { new PointF(cx - half(y0), y0), new PointF(cx + half(y0), y0), new PointF(cx + half(y1), y1), new PointF(cx - half(y1), y1) });
					labelAt = new PointF(box.Right + 6, (y0 + y1) / 2 - Font.Height / 2);
					top = y1;
				}
				else
				{
					path.AddPie(box, start, sweep);
					double mid = (start + sweep / 2) * Math.PI / 180;
					labelAt = new PointF(box.X + box.Width / 2f + (float)Math.Cos(mid) * (box.Width / 2f + 8), box.Y + box.Height / 2f + (float)Math.Sin(mid) * (box.Height / 2f + 8) - Font.Height / 2);
					if (Math.Cos(mid) < 0) labelAt.X -= g.MeasureString(labels[i], Font).Width;
					start += sweep;
				}
				using (Brush b = new SolidBrush(SeriesColor(i))) g.FillPath(b, path);
				g.DrawPath(Pens.White, path);
				g.DrawString(FormatLabel(format, labels[i], values[i], values[i] / total * 100), Font, text, labelAt);
				AddHit(path, i);
			}
			if (type.StartsWith("Doughnut"))
			{
				Rectangle hole = Rectangle.Inflate(box, -box.Width / 4, -box.Height / 4);
				using (Brush b = new SolidBrush(BackColor)) g.FillEllipse(b, hole);
			}
		}

		/// <summary>Plot frame with value ticks every tick (a fifth of the range if 0) on the left (and below when xRange is given).</summary>
		private Rectangle PaintFrame(Graphics g, Rectangle area, double min, double max, double tick, double? xMin, double? xMax, Brush text, bool across)
		{
			Rectangle plot = new Rectangle(area.X + 45, area.Y + 4, Math.Max(1, area.Width - 50), Math.Max(1, area.Height - Font.Height - 12));
			if (tick <= 0) tick = (max - min) / 5;
			using (Pen grid = new Pen(Color.Gainsboro))
			{
				for (double v = min; v <= max + tick / 1000; v += tick)
				{
					float f = (float)((v - min) / (max - min));
					if (across)
					{
						float x = plot.Left + plot.Width * f;
						g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
						g.DrawString(v.ToString("0.##"), Font, text, x - 10, plot.Bottom + 3);
					}
					else
					{
						float y = plot.Bottom - plot.Height * f;
						g.DrawLine(grid, plot.Left, y, plot.Right, y);
						g.DrawString(v.ToString("0.##"), Font, text, area.X, y - Font.Height / 2);
					}
				}
				for (int k = 0; xMin != null && k <= 5; k++)
				{
					float x = plot.Left + plot.Width * k / 5f;
					g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
					g.DrawString((xMin.Value + (xMax.Value - xMin.Value) * k / 5).ToString("0.##"), Font, text, x - 10, plot.Bottom + 3);
				}
			}
			g.DrawRectangle(Pens.DimGray, plot);
			return plot;
		}

		private static void Range(IEnumerable<double> values, out double min, out double max, bool fromZero)
		{
			min = fromZero ? 0 : double.MaxValue;
			max = fromZero ? 0 : double.MinValue;
			foreach (double v in values) { min = Math.Min(min, v); max = Math.Max(max, v); }
			if (min > max) { min = 0; max = 1; }
			if (!fromZero) { double pad = (max - min) * 0.05; min -= pad; max += pad; }
			if (max <= min) max = min + 1;
		}

		private void PaintScatter(Graphics g, Rectangle area, DataTable dt, Brush text, bool connect)
		{
			List<PointF> values = new List<PointF>();
			List<int> rows = new List<int>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				double? x = Number(dt.Rows[i], scatter.ColumnX), y = Number(dt.Rows[i], scatter.ColumnY);
				if (x == null || y == null) continue;
				values.Add(new PointF((float)x, (float)y));
				rows.Add(i);
			}
			double xMin, xMax, yMin, yMax;
			Range(values.ConvertAll(p => (double)p.X), out xMin, out xMax, false);
			Range(values.ConvertAll(p => (double)p.Y), out yMin, out yMax, false);
			Rectangle plot = PaintFrame(g, area, yMin, yMax, 0, xMin, xMax, text, false);
			int r = scatter.IconSize == SymbolIconSize.Large ? 5 : scatter.IconSize == SymbolIconSize.Small ? 2 : 3;
			PointF? last = null;
			using (Pen line = new Pen(SeriesColor(0), 1.5f))
			using (Brush fill = new SolidBrush(SeriesColor(0)))
			{
				for (int i = 0; i < values.Count; i++)
				{
					PointF p = new PointF(plot.Left + (float)((values[i].X - xMin) / (xMax - xMin) * plot.Width), plot.Bottom - (float)((values[i].Y - yMin) / (yMax - yMin) * plot.Height));
					if (connect && last != null) g.DrawLine(line, last.Value, p);
					GraphicsPath icon = new GraphicsPath();
					if (scatter.Icon == SymbolIcon.Triangle) icon.AddPolygon(new[] { new PointF(p.X, p.Y - r - 1), new PointF(p.X + r + 1, p.Y + r), new PointF(p.X - r - 1, p.Y + r) });
					else if (scatter.Icon == SymbolIcon.Square) icon.AddRectangle(new RectangleF(p.X - r, p.Y - r, 2 * r, 2 * r));
					else icon.AddEllipse(p.X - r, p.Y - r, 2 * r, 2 * r);
					g.FillPath(fill, icon);
					AddHit(icon, rows[i]);
					last = p;
				}
			}
		}

		private void PaintCategories(Graphics g, Rectangle area, DataTable dt, List<string> labels, List<DataColumn> series, string type, Brush text)
		{
			bool stacked = type.StartsWith("Stack"), across = type.Contains("Bar");
			bool lines = !across && (type.Contains("Line") || type.Contains("Spline") || type.Contains("Area") || type.Contains("Radar"));
			bool fillArea = type.Contains("Area");
			List<double> all = new List<double>();
			double[] sums = new double[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				foreach (DataColumn c in series)
				{
					double v = Number(dt.Rows[i], c.Ordinal) ?? 0;
					sums[i] += v;
					all.Add(stacked ? sums[i] : v);
				}
			}
			double min, max;
			Range(all, out min, out max, true);
			// Axis.Y's custom range also sets the value scale of bar charts, whose values run
			// across in this stub, unlike UltraChart, where a bar chart's value axis is X.
			bool custom = axis.Y.RangeType == AxisRangeType.Custom && axis.Y.RangeMax > axis.Y.RangeMin;
			if (custom) { min = axis.Y.RangeMin; max = axis.Y.RangeMax; }
			Rectangle plot = PaintFrame(g, area, min, max, custom ? axis.Y.TickmarkInterval : 0, null, null, text, across);
			int n = Math.Max(1, dt.Rows.Count);
			float slot = (across ? plot.Height : plot.Width) / (float)n;
			Func<double, float> pos = v =>
			{
				float f = (float)Math.Max(0, Math.Min(1, (v - min) / (max - min)));
				return across ? plot.Left + f * plot.Width : plot.Bottom - f * plot.Height;
			};
			for (int i = 0; i < labels.Count; i++)
			{
				if (across) g.DrawString(labels[i], Font, text, area.X, plot.Top + slot * (i + 0.5f) - Font.Height / 2);
				else g.DrawString(labels[i], Font, text, plot.Left + slot * i + 2, plot.Bottom + 3);
			}
			double[] bases = new double[dt.Rows.Count];
			for (int s = 0; s < series.Count; s++)
			{
				List<PointF> points = new List<PointF>();
				using (Brush b = new SolidBrush(SeriesColor(s)))
				using (Pen pen = new Pen(SeriesColor(s), 2))
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						double v = Number(dt.Rows[i], series[s].Ordinal) ?? 0, from = stacked ? bases[i] : 0;
						bases[i] += v;
						float a = pos(from), z = pos(stacked ? bases[i] : v);
						if (lines)
						{
							points.Add(new PointF(plot.Left + slot * (i + 0.5f), z));
							continue;
						}
						float w = stacked ? slot * 0.7f : slot * 0.8f / series.Count, off = slot * (stacked ? 0.15f : 0.1f) + (stacked ? 0 : w * s);
						RectangleF bar = across ? new RectangleF(Math.Min(a, z), plot.Top + slot * i + off, Math.Abs(z - a), Math.Max(1, w - 1))
							: new RectangleF(plot.Left + slot * i + off, Math.Min(a, z), Math.Max(1, w - 1), Math.Abs(z - a));
						g.FillRectangle(b, bar);
						GraphicsPath path = new GraphicsPath();
						path.AddRectangle(bar);
						AddHit(path, i);
					}
					if (points.Count > 1)
					{
						if (fillArea)
						{
							List<PointF> poly = new List<PointF>(points);
							poly.Add(new PointF(points[points.Count - 1].X, pos(0)));
							poly.Add(new PointF(points[0].X, pos(0)));
							using (Brush light = new SolidBrush(Color.FromArgb(120, SeriesColor(s)))) g.FillPolygon(light, poly.ToArray());
						}
						g.DrawLines(pen, points.ToArray());
					}
					for (int i = 0; i < points.Count; i++)
					{
						GraphicsPath dot = new GraphicsPath();
						dot.AddEllipse(points[i].X - 3, points[i].Y - 3, 6, 6);
						g.FillPath(b, dot);
						AddHit(dot, i);
					}
				}
			}
		}
	}
}
