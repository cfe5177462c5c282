/*
 * Builds and fills the data-driven controls of MiraVioView. BuildDataControls creates the controls
 * and places them in pnlCondition and tabData. InitDataControls must run after it: it registers
 * each control, loads the user's authority, fills the combos, sets the date term to the month so
 * far, loads the menu tree, and draws the calendar and the charts. Every stored-procedure read
 * goes through RunProc on the framework's connection string, while the menu and cure-measure reads
 * use GeneralDataAccessControler.CommonQuerySQL. ShowProduction and ShowWorkCalendar can be called
 * again to re-read data for the current term or another month.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MesDb;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

namespace MiraVio
{
	/// <summary>
	/// The screen's controls over data of the MES database: the line and unit combos (with the user's
	/// data authority), the date term, the menu tree, the work calendar and the production charts.
	/// </summary>
	public partial class MiraVioView
	{
		/// <summary>
		/// These fields stay null until BuildDataControls runs; InitDataControls and ShowProduction
		/// use them afterwards.
		/// </summary>
		public uniCombo cboLine, cboUnit;
		public uniDateTerm dtTerm;
		public uniTreeView treeMenu;
		public uniCalendar calWork;
		public uniChart chartLine, chartDefect, chartCure, chartTrend;
		public TabPage pageMenu, pageChart;

		private void BuildDataControls()
		{
			// cboLine and dtTerm sit in the condition panel; dtTerm's two dates later bound what
			// ShowProduction reads.
			cboLine = new uniCombo { Name = "cboLine", uniALT = "라인", Location = new Point(300, 36), Size = new Size(120, 22) };
			dtTerm = new uniDateTerm { Name = "dtTerm", uniFromALT = "시작일", uniToALT = "종료일", uniTabSameValue = true, Location = new Point(440, 36) };
			pnlCondition.Controls.AddRange(new Control[] { cboLine, dtTerm });

			// cboUnit goes on the first data tab; its ComboMajorCd B005 is read back by
			// InitDataControls to fetch its codes.
			cboUnit = new uniCombo { Name = "cboUnit", uniALT = "단위", RequiredField = true, Location = new Point(540, 144), Size = new Size(120, 22), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			cboUnit.ComboType = enumDef.ComboType.MajorType;
			cboUnit.ComboMajorCd = "B005";
			tabData.TabPages[0].Controls.Add(cboUnit);

			pageMenu = new TabPage("메뉴·근무달력");
			treeMenu = new uniTreeView { Name = "treeMenu", Dock = DockStyle.Left, Width = 220 };
			treeMenu.Override.NodeStyle = NodeStyle.CheckBoxTriState;
			treeMenu.NodeImageType = NodeImageTypes.ByDataSet;
			treeMenu.ImageFlag = "M";
			treeMenu.MainKeyColumnName = "PGM_ID";
			treeMenu.AutoSelectChild = true;
			treeMenu.AllowDragDrop = true;
			treeMenu.DefaultNodeCaption = "새 메뉴";
			treeMenu.SetOpenButton("모두 펼치기", true, true);
			treeMenu.SetAddButton("메뉴 추가", true, true);
			treeMenu.SetRenameButton("이름 바꾸기", true, true);
			treeMenu.SetDeleteButton("메뉴 삭제", true, true);
			treeMenu.MenuAddVisible1 = false;
			// A menu that still holds menus is not deleted; an unsaved new menu is dropped when another is chosen.
			treeMenu.uniDeleteNode += delegate(object sender, DeleteNodeEventArgs e) { e.Cancel = treeMenu.ActiveNode.Nodes.Count > 0; };
			// The active node may be null after a delete, so the caption falls back to an empty
			// string.
			treeMenu.uniAfterDeleteNode += delegate { lblStatus.Text = "삭제: " + (treeMenu.ActiveNode == null ? "" : treeMenu.ActiveNode.Text); };
			treeMenu.uniAddNewNode += delegate(object sender, AddNewNodeEventArgs e) { lblStatus.Text = "추가: " + e.Node.Parent.Text; };
			treeMenu.uniIncompleteNewNode += delegate(object sender, IncompleteNewNodeEventArgs e) { e.Cancel = true; };
			treeMenu.AfterActivate += delegate { lblStatus.Text = "화면: " + treeMenu.SelectedNodeKey(); };

			// CalTable "Table" and the three column names match the DataSet that CalendarMonth
			// returns, because a data adapter names the first table it fills "Table".
			calWork = new uniCalendar { Name = "calWork" };
			calWork.CalStyle = CalenderStyle.Single;
			calWork.CalTable = "Table";
			calWork.CalTime = "CAL_DT";
			calWork.CalColor = "HOLI_TYPE";
			calWork.CalRemark = "REMARK";
			calWork.WorkBeforeData = true;
			Panel calHost = new Panel { Dock = DockStyle.Fill };
			calHost.Controls.Add(calWork);
			// treeMenu is added after calHost, so WinForms docks it first and it takes the left
			// 220 pixels, leaving the rest to the Fill host. In the other order, the host would
			// cover the tree.
			pageMenu.Controls.Add(calHost);
			pageMenu.Controls.Add(treeMenu);
			tabData.TabPages.Add(pageMenu);

			pageChart = new TabPage("생산차트");
			TableLayoutPanel charts = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
			charts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			charts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			charts.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			charts.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			chartLine = NewChart("chartLine", uniChart.uniChartTypeEnum.ColumnChartGroup, Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart);
			chartDefect = NewChart("chartDefect", uniChart.uniChartTypeEnum.PieChartGroup, Infragistics.UltraChart.Shared.Styles.ChartType.PieChart);
			chartCure = NewChart("chartCure", uniChart.uniChartTypeEnum.ScatterChartGroup, Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart);
			chartTrend = NewChart("chartTrend", uniChart.uniChartTypeEnum.ScatterChartGroup, Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart);
			// The panel fills its cells row by row: line and defect on top, cure and trend below,
			// each taking a quarter of the page.
			charts.Controls.AddRange(new Control[] { chartLine, chartDefect, chartCure, chartTrend });
			pageChart.Controls.Add(charts);
			tabData.TabPages.Add(pageChart);
		}

		private static uniChart NewChart(string name, uniChart.uniChartTypeEnum group, Infragistics.UltraChart.Shared.Styles.ChartType type)
		{
			uniChart chart = new uniChart { Name = name, Dock = DockStyle.Fill };
			chart.uniChartType = group;
			chart.SetuniChartType(group);
			chart.ChartType = type;
			return chart;
		}

		/// <summary>Charts the production of the date term: plan and result by line, defects by type, the cure measurements.</summary>
		public void ShowProduction()
		{
			// Both ends are sent as yyyy-MM-dd text, so only the date part of the term reaches the
			// procedures.
			MesDbParameter from = new MesDbParameter("@FROM_DT", dtTerm.uniFromValue.ToString("yyyy-MM-dd"));
			MesDbParameter to = new MesDbParameter("@TO_DT", dtTerm.uniToValue.ToString("yyyy-MM-dd"));
			chartLine.DrawColumnGroupGraph(RunProc("USP_MV_PROD_BY_LINE", from, to).Tables[0], 0, "라인별 생산", "라인", "수량");
			// New parameters are built from the same values, because the first RunProc call
			// already added from and to to its own command's Parameters.
			chartDefect.DrawPieGroupGraph(RunProc("USP_MV_DEFECT_BY_TYPE", new MesDbParameter("@FROM_DT", from.Value), new MesDbParameter("@TO_DT", to.Value)).Tables[0], "불량유형");
			// One read of the cure measurements feeds both lower charts: chartCure plots column 1
			// (TEMP) against column 2 (HARDNESS), and chartTrend plots SEQ against HARDNESS.
			DataTable measures = GeneralDataAccessControler.CommonQuerySQL("SELECT SEQ, TEMP, HARDNESS FROM MV_CURE_MEASURE ORDER BY SEQ").Tables[0];
			chartCure.DrawScatterGroupGraph(measures, 1, 2, false, "가류 온도와 경도", "온도", "경도");
			chartTrend.SetuniChartType(uniChart.uniChartTypeEnum.ScatterChartGroup);
			// Adds one point per row: rows with SEQ 1, 2 and 3 give three points at x 1, 2 and 3
			// with their hardness as y, and DrawPoints then draws them together.
			foreach (DataRow row in measures.Rows) chartTrend.AddPoint(Convert.ToDouble(row["SEQ"]), Convert.ToDouble(row["HARDNESS"]));
			chartTrend.DrawPoints(false, true, "경도 추이", "순번", "경도");
		}

		/// <summary>Registers the data controls, loads their data and applies the user's data authority.</summary>
		private void InitDataControls()
		{
			// Each control is registered with this view before any data is loaded into it.
			foreach (IUniControl ctl in new IUniControl[] { cboLine, dtTerm, cboUnit, treeMenu, calWork })
			{
				ctl.uni_Init(this);
			}
			// An empty user id falls back to "mes01", and that id is the one whose data authority
			// is loaded.
			if (string.IsNullOrEmpty(CommonVariable.gUsrID)) CommonVariable.gUsrID = "mes01";
			LoadAuthority(CommonVariable.gUsrID);

			// Lines are added item by item from major code P001; selecting index 0 needs at least
			// one code row.
			foreach (DataRow row in CommonCodes("P001").Rows) cboLine.Items.Add(row["minor_cd"], row["minor_nm"].ToString());
			cboLine.SelectedIndex = 0;
			// cboUnit is bound to the whole code table instead, then loaded before its first item
			// is selected.
			cboUnit.DataSource = CommonCodes(cboUnit.ComboMajorCd);
			cboUnit.uni_Load();
			cboUnit.SelectedIndex = 0;

			// The term runs from the first of this month to today: on the 17th, AddDays(1 - 17)
			// goes back 16 days to the 1st.
			dtTerm.uniFromValue = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			dtTerm.uniToValue = DateTime.Today;

			// The column names passed after the DataSet are ones the query selects; SORT_SEQ only
			// orders the rows, and PGM_ID is the key column set in BuildDataControls.
			treeMenu.LoadFromDataSet(GeneralDataAccessControler.CommonQuerySQL(
				"SELECT MNU_ID, MNU_NM, UPPER_MNU_ID, MNU_TYPE, PGM_ID FROM MV_MENU ORDER BY SORT_SEQ"), "MNU_ID", "MNU_NM", "UPPER_MNU_ID", "MNU_TYPE");
			treeMenu.Expanded = true;

			ShowWorkCalendar(DateTime.Today.Year, DateTime.Today.Month);
			ShowProduction();
		}

		/// <summary>The codes of a major code: columns minor_cd, minor_nm.</summary>
		public DataTable CommonCodes(string majorCd)
		{
			// Returns only the first result table of the procedure.
			return RunProc("USP_MV_COMM_CODE_GET", new MesDbParameter("@MAJOR_CD", majorCd)).Tables[0];
		}

		/// <summary>The user's data authority: the values each control may show.</summary>
		private void LoadAuthority(string usrId)
		{
			DataTable auth = RunProc("USP_MV_DATA_AUTH_GET", new MesDbParameter("@USR_ID", usrId)).Tables[0];
			foreach (DataRow row in auth.Rows)
			{
				string controlId = row["CONTROL_ID"].ToString();
				// Rows are grouped by CONTROL_ID: rows (cboLine, L1) and (cboLine, L2) give one
				// object whose AllowedValues hold L1 and L2. A new object is created only for an
				// id not yet in AllAuthObjects.
				AuthenticationObject obj = AllAuthObjects.Find(delegate(AuthenticationObject o) { return o.ControlID == controlId; });
				if (obj == null) AllAuthObjects.Add(obj = new AuthenticationObject(controlId));
				obj.AllowedValues.Add(row["ALLOW_VALUE"].ToString());
			}
		}

		/// <summary>Builds the calendar for a month and binds that month's rows of the work calendar.</summary>
		public void ShowWorkCalendar(int year, int month)
		{
			// Year and month are set before BidingTable so that the day layout is built for that
			// month, and only then are its rows bound.
			calWork.CalYear = year;
			calWork.CalMonth = month;
			calWork.BidingTable();
			calWork.SetDataSet(CalendarMonth(year, month));
		}

		/// <summary>The days of a month of the work calendar: table "Table", columns CAL_DT, HOLI_TYPE, REMARK.</summary>
		public DataSet CalendarMonth(int year, int month)
		{
			// The day is fixed at 1 only to build a valid DateTime; the procedure receives the
			// year and a zero-padded month, so month 3 is sent ending in "-03".
			return RunProc("USP_MV_WORK_CALENDAR_GET", new MesDbParameter("@YYYYMM", new DateTime(year, month, 1).ToString("yyyy-MM")));
		}

		/// <summary>Runs a procedure of the MES database (the framework's connection) with its parameters.</summary>
		private static DataSet RunProc(string name, params MesDbParameter[] parameters)
		{
			// The DataSet lives outside the using blocks, so it is returned filled after the
			// command, the adapter and the connection are disposed.
			DataSet ds = new DataSet();
			using (MesDbConnection conn = new MesDbConnection(GeneralDataAccessControler.ConnectionString))
			using (MesDbCommand cmd = new MesDbCommand(name, conn) { CommandType = CommandType.StoredProcedure })
			using (MesDbDataAdapter adapter = new MesDbDataAdapter())
			{
				cmd.Parameters.AddRange(parameters);
				conn.Open();
				adapter.SelectCommand = cmd;
				// Fill puts the procedure's first result set in a table named "Table", which
				// callers reach as Tables[0].
				adapter.Fill(ds);
			}
			return ds;
		}
	}
}
