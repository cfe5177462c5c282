/*
 * Checks the charts of the test screen: the line and defect charts' data and titles, the scatter
 * charts with their tooltip label, the point-adding API and the right-click menu. The menu is read
 * from the private "menu" field and opened with a synthetic right mouse-up. Its items are clicked
 * only after the strip is closed. Menu items that open a modal dialog are answered by a timer
 * started beforehand with WhenShown, because the click blocks until the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using miraVio.AppFramework.UI.Controls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class ChartTests
	{
		private static uniContextMenu Menu(uniChart chart)
		{
			// If this private field is renamed, GetField returns null and the tests fail with a
			// NullReferenceException.
			return (uniContextMenu)typeof(uniChart).GetField("menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart);
		}

		/// <summary>Right-clicks the chart and clicks the menu item of that key (in the menu or a submenu).</summary>
		private static void ClickMenu(uniChart chart, string key)
		{
			// A right mouse-up at (20, 20) opens the chart's menu, which then becomes its
			// ActivePopupMenu.
			Screen.Raise(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0));
			ContextMenuStrip menu = Menu(chart).ActivePopupMenu;
			ToolStripItem item = Find(menu.Items, key);
			// The strip is closed before the item is clicked, so no popup is left open while the
			// item's action runs.
			menu.Close();
			item.PerformClick();
			// DoEvents lets queued redraws and events run before the caller asserts.
			Application.DoEvents();
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string key)
		{
			foreach (ToolStripItem item in items)
			{
				// The search is depth-first: a menu item's submenu is searched when its own name
				// does not match. The first match wins, and the result is null when nothing
				// matches.
				ToolStripItem found = item.Name == key ? item : item is ToolStripMenuItem ? Find(((ToolStripMenuItem)item).DropDownItems, key) : null;
				if (found != null) return found;
			}
			return null;
		}

		private static Button OkButton(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				// Searches nested containers for a button whose text is exactly "OK"; it is used
				// for the dialog that WhenShown finds with a null name.
				Button found = c is Button && c.Text == "OK" ? (Button)c : OkButton(c);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Does <paramref name="act"/> once the modal form of that name is open.</summary>
		private static void WhenShown(string formName, Action<Form> act)
		{
			// A WinForms timer ticks on the UI thread inside the modal dialog's message loop. It
			// can therefore act on the dialog while the menu click is still blocked showing it.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form form = null;
				// A null name matches any modal form, and the last matching open form is the one
				// taken.
				foreach (Form open in Application.OpenForms) if (open.Name == formName || open.Modal && formName == null) form = open;
				// The timer keeps polling every 100 ms until the form exists and is visible, then
				// stops so act runs only once.
				if (form == null || !form.Visible) return;
				timer.Stop();
				act(form);
			};
			timer.Start();
		}

		[Fact]
		public void TheProductionOfTheTermIsChartedByLineAndDefectType()
		{
			using (Screen s = new Screen())
			{
				DataTable lines = (DataTable)s.View.chartLine.DataSource;
				Assert.Equal(new[] { "라인", "계획", "실적" }, new[] { lines.Columns[0].ColumnName, lines.Columns[1].ColumnName, lines.Columns[2].ColumnName });
				Assert.Equal(3, lines.Rows.Count);
				// Line L01 plans 120 a day, from the first of the month to today.
				Assert.Equal(120L * DateTime.Today.Day, Convert.ToInt64(lines.Rows[0]["계획"]));
				Assert.True(s.View.chartLine.Data.UseRowLabelsColumn);
				Assert.Equal("라인별 생산", s.View.chartLine.TitleTop.Text);
				Assert.Equal("수량", s.View.chartLine.TitleLeft.Text);

				uniChart pie = s.View.chartDefect;
				Assert.Equal(ChartType.PieChart, pie.ChartType);
				// Select() with no filter returns all rows; the first column holds the defect type
				// names.
				Assert.Equal(new[] { "기포", "찍힘", "치수불량", "이물" }, Array.ConvertAll(((DataTable)pie.DataSource).Select(), r => (string)r[0]));
				Assert.Equal("<ITEM_LABEL>: <DATA_VALUE:#> (<PERCENT_VALUE:#>%)", pie.PieChart3D.Labels.FormatString);
				Assert.Equal(0, pie.Data.RowLabelsColumn);

				string file = System.IO.Path.GetTempFileName();
				// The PNG is read back to check it was rendered at the control's size, and the
				// temp file is deleted afterwards.
				pie.SaveTo(file, System.Drawing.Imaging.ImageFormat.Png);
				using (Bitmap image = new Bitmap(file))
				{
					Assert.Equal(pie.Size, image.Size);
				}
				System.IO.File.Delete(file);
			}
		}

		[Fact]
		public void MeasurementsAreScatteredWithTheirValuesAsTooltips()
		{
			using (Screen s = new Screen())
			{
				uniChart cure = s.View.chartCure;
				Assert.Equal(30, ((DataTable)cure.DataSource).Rows.Count);
				Assert.Equal(new[] { 1, 2 }, new[] { cure.ScatterChart.ColumnX, cure.ScatterChart.ColumnY });
				Assert.False(cure.ScatterChart.ConnectWithLines);
				Assert.Equal("<CustomString>", cure.Tooltips.FormatString);
				// LabelHash maps the CustomString key used in FormatString to the renderer that
				// builds the "x , y" text.
				IRenderLabel label = (IRenderLabel)cure.LabelHash["CustomString"];
				// The renderer finds the row either from DATA_ROW or from ITEM_NUMBER, so rows 0
				// and 1 give the first two measurements.
				Assert.Equal("151 , 58.7", label.ToString(new Hashtable { { "DATA_ROW", 0 } }));
				Assert.Equal("152 , 56.9", label.ToString(new Hashtable { { "ITEM_NUMBER", 1 } }));

				// An empty table gets one empty row, so the chart has a row to bind.
				DataTable empty = new DataTable();
				empty.Columns.Add("X", typeof(double));
				empty.Columns.Add("Y", typeof(double));
				// The last argument turns line connection on, as asserted below, and the empty
				// table is filled in place.
				cure.DrawScatterGroupGraph(empty, 0, 1, true);
				Assert.Equal(1, empty.Rows.Count);
				Assert.True(cure.ScatterChart.ConnectWithLines);
				Assert.Equal(" ", cure.TitleTop.Text);
			}
		}

		[Fact]
		public void PointsAreAddedToTheTrendOrReplaceIt()
		{
			using (Screen s = new Screen())
			{
				uniChart trend = s.View.chartTrend;
				Assert.Equal(30, ((DataTable)trend.DataSource).Rows.Count);
				trend.AddPoint(31, 70.5);
				trend.AddPoint(32, 71);
				// With the first flag true, the two added points are appended to the 30 rows,
				// giving 32. Y is stored as a decimal, hence the 70.5m comparison.
				trend.DrawPoints(true, false);
				DataTable points = (DataTable)trend.DataSource;
				Assert.Equal(32, points.Rows.Count);
				Assert.Equal(70.5m, points.Rows[30]["Y"]);
				Assert.False(trend.ScatterChart.ConnectWithLines);

				trend.AddPoint(1, 60);
				// This time the same table is cleared down to the one point added since the last
				// draw, and the first string becomes the top title.
				trend.DrawPoints(false, true, "재측정", "", "");
				Assert.Equal(1, points.Rows.Count);
				Assert.Equal("재측정", trend.TitleTop.Text);

				// A chart made in code has its menu and point tables too.
				uniChart made = new uniChart();
				made.AddPoint(1, 2);
				made.DrawPoints(false, false);
				Assert.Equal(1, ((DataTable)made.DataSource).Rows.Count);
				made.SetuniChartType(uniChart.uniChartTypeEnum.GanttChartGroup);
				// Setting the Gantt group type through both the method and the property maps to
				// ChartType.GanttChart and hides the Gallery menu tool.
				made.uniChartType = uniChart.uniChartTypeEnum.GanttChartGroup;
				Assert.Equal(ChartType.GanttChart, made.ChartType);
				Assert.False(Menu(made).Tools["Gallery"].SharedProps.Visible);
			}
		}

		[Fact]
		public void TheLegendAndATitleChosenInTheMenuRedrawTheChartAtOnce()
		{
			using (Screen s = new Screen())
			{
				// Selecting the chart page and pumping messages creates the chart's handle, and
				// Control.Invalidated is raised only once a handle exists.
				s.View.tabData.SelectedTab = s.View.pageChart;
				Application.DoEvents();
				uniChart pie = s.View.chartDefect;
				// What the chart was asked to draw (legend shown, top title) each time it was invalidated.
				List<string> redrawn = new List<string>();
				// Each invalidation records the legend flag and the top title, so the list shows
				// what the chart was asked to redraw.
				pie.Invalidated += delegate { redrawn.Add(pie.Legend.Visible + " " + pie.TitleTop.Text); };
				ClickMenu(pie, "Legend");
				// Toggling the legend causes exactly one redraw, still with the original title.
				Assert.Equal(new[] { "True 불량유형" }, redrawn);
				WhenShown("Edit Top Title", delegate(Form form)
				{
					form.Controls["txtTitle"].Text = "월간 불량";
					((Button)form.Controls["btnOK"]).PerformClick();
				});
				ClickMenu(pie, "Edit Top Title");
				// Only the last entry is checked: the redraw that follows the title change.
				Assert.Equal("True 월간 불량", redrawn[redrawn.Count - 1]);
			}
		}

		[Fact]
		public void TheMenuOffersTheGroupsTypesAndChangesTypeLegendTitleAndColour()
		{
			using (Screen s = new Screen())
			{
				uniChart pie = s.View.chartDefect;
				Screen.Raise(pie, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0));
				ContextMenuStrip menu = Menu(pie).ActivePopupMenu;
				ToolStripMenuItem gallery = (ToolStripMenuItem)menu.Items["Gallery"];
				Assert.NotNull(gallery.DropDownItems["Doughnut Chart"]);
				// The gallery lists only types of the pie group, so doughnut is offered and column
				// is not.
				Assert.Null(gallery.DropDownItems["Column Chart"]);
				menu.Close();
				// The tool of the current chart type is shown in bold in the menu.
				Assert.Equal(DefaultableBoolean.True, Menu(pie).Tools["Pie Chart"].SharedProps.AppearancesSmall.AppearanceOnMenu.FontData.Bold);

				ClickMenu(pie, "Doughnut Chart");
				Assert.Equal(ChartType.DoughnutChart, pie.ChartType);
				ClickMenu(pie, "Change Color");
				Assert.Equal(ChartType.DoughnutChart, pie.ChartType);
				// Change Color keeps the doughnut type, and Pie Chart is no longer bold because
				// pie is no longer the current type.
				Assert.Equal(DefaultableBoolean.False, Menu(pie).Tools["Pie Chart"].SharedProps.AppearancesSmall.AppearanceOnMenu.FontData.Bold);
				ClickMenu(pie, "Legend");
				Assert.True(pie.Legend.Visible);
				Assert.Equal(LegendLocation.Right, pie.Legend.Location);

				WhenShown("Edit Top Title", delegate(Form form)
				{
					form.Controls["txtTitle"].Text = "월간 불량";
					((Button)form.Controls["btnOK"]).PerformClick();
				});
				ClickMenu(pie, "Edit Top Title");
				Assert.Equal("월간 불량", pie.TitleTop.Text);
				string left = pie.TitleLeft.Text;
				// Closing the dialog without OK leaves the left title unchanged.
				WhenShown("Edit Left Title", delegate(Form form) { form.Close(); });
				ClickMenu(pie, "Edit Left Title");
				Assert.Equal(left, pie.TitleLeft.Text);

				// The colour dialog's OK gives the chart its colour (black, the dialog's first).
				WhenShown(null, delegate(Form form) { OkButton(form).PerformClick(); });
				ClickMenu(pie, "Edit Back Color");
				Assert.Equal(Color.Black.ToArgb(), pie.BackColor.ToArgb());

				// Before any data is drawn, the menu does nothing.
				uniChart blank = new uniChart();
				ClickMenu(blank, "Legend");
				Assert.False(blank.Legend.Visible);
			}
		}
	}
}
