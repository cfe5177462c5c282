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
	/// data authority), the date term, the menu tree and the work calendar.
	/// </summary>
	public partial class MiraVioView
	{
		public uniCombo cboLine, cboUnit;
		public uniDateTerm dtTerm;
		public uniTreeView treeMenu;
		public uniCalendar calWork;
		public TabPage pageMenu;

		private void BuildDataControls()
		{
			cboLine = new uniCombo { Name = "cboLine", uniALT = "라인", Location = new Point(300, 36), Size = new Size(120, 22) };
			dtTerm = new uniDateTerm { Name = "dtTerm", uniFromALT = "시작일", uniToALT = "종료일", uniTabSameValue = true, Location = new Point(440, 36) };
			pnlCondition.Controls.AddRange(new Control[] { cboLine, dtTerm });

			cboUnit = new uniCombo { Name = "cboUnit", uniALT = "단위", RequiredField = true, Location = new Point(480, 88), Size = new Size(120, 22) };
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
			// A menu that still holds menus is not deleted; an unsaved new menu is dropped when another is chosen.
			treeMenu.uniDeleteNode += delegate(object sender, DeleteNodeEventArgs e) { e.Cancel = treeMenu.ActiveNode.Nodes.Count > 0; };
			treeMenu.uniAfterDeleteNode += delegate { lblStatus.Text = "삭제: " + (treeMenu.ActiveNode == null ? "" : treeMenu.ActiveNode.Text); };
			treeMenu.uniAddNewNode += delegate(object sender, AddNewNodeEventArgs e) { lblStatus.Text = "추가: " + e.Node.Parent.Text; };
			treeMenu.uniIncompleteNewNode += delegate(object sender, IncompleteNewNodeEventArgs e) { e.Cancel = true; };
			treeMenu.AfterActivate += delegate { lblStatus.Text = "화면: " + treeMenu.SelectedNodeKey(); };

			calWork = new uniCalendar { Name = "calWork" };
			calWork.CalStyle = CalenderStyle.Single;
			calWork.CalTable = "Table";
			calWork.CalTime = "CAL_DT";
			calWork.CalColor = "HOLI_TYPE";
			calWork.CalRemark = "REMARK";
			calWork.WorkBeforeData = true;
			Panel calHost = new Panel { Dock = DockStyle.Fill };
			calHost.Controls.Add(calWork);
			pageMenu.Controls.Add(calHost);
			pageMenu.Controls.Add(treeMenu);
			tabData.TabPages.Add(pageMenu);
		}

		/// <summary>Registers the data controls, loads their data and applies the user's data authority.</summary>
		private void InitDataControls()
		{
			foreach (IUniControl ctl in new IUniControl[] { cboLine, dtTerm, cboUnit, treeMenu, calWork })
			{
				ctl.uni_Init(this);
			}
			if (string.IsNullOrEmpty(CommonVariable.gUsrID)) CommonVariable.gUsrID = "mes01";
			LoadAuthority(CommonVariable.gUsrID);

			foreach (DataRow row in CommonCodes("P001").Rows) cboLine.Items.Add(row["minor_cd"], row["minor_nm"].ToString());
			cboLine.SelectedIndex = 0;
			cboUnit.DataSource = CommonCodes(cboUnit.ComboMajorCd);
			cboUnit.uni_Load();
			cboUnit.SelectedIndex = 0;

			dtTerm.uniFromValue = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			dtTerm.uniToValue = DateTime.Today;

			treeMenu.LoadFromDataSet(GeneralDataAccessControler.CommonQuerySQL(
				"SELECT MNU_ID, MNU_NM, UPPER_MNU_ID, MNU_TYPE, PGM_ID FROM MV_MENU ORDER BY SORT_SEQ"), "MNU_ID", "MNU_NM", "UPPER_MNU_ID", "MNU_TYPE");
			treeMenu.Expanded = true;

			ShowWorkCalendar(DateTime.Today.Year, DateTime.Today.Month);
		}

		/// <summary>The codes of a major code: columns minor_cd, minor_nm.</summary>
		public DataTable CommonCodes(string majorCd)
		{
			return RunProc("USP_MV_COMM_CODE_GET", new MesDbParameter("@MAJOR_CD", majorCd)).Tables[0];
		}

		/// <summary>The user's data authority: the values each control may show.</summary>
		private void LoadAuthority(string usrId)
		{
			DataTable auth = RunProc("USP_MV_DATA_AUTH_GET", new MesDbParameter("@USR_ID", usrId)).Tables[0];
			foreach (DataRow row in auth.Rows)
			{
				string controlId = row["CONTROL_ID"].ToString();
				AuthenticationObject obj = AllAuthObjects.Find(delegate(AuthenticationObject o) { return o.ControlID == controlId; });
				if (obj == null) AllAuthObjects.Add(obj = new AuthenticationObject(controlId));
				obj.AllowedValues.Add(row["ALLOW_VALUE"].ToString());
			}
		}

		/// <summary>Builds the calendar for a month and binds that month's rows of the work calendar.</summary>
		public void ShowWorkCalendar(int year, int month)
		{
			calWork.CalYear = year;
			calWork.CalMonth = month;
			calWork.BidingTable();
			calWork.SetDataSet(CalendarMonth(year, month));
		}

		/// <summary>The days of a month of the work calendar: table "Table", columns CAL_DT, HOLI_TYPE, REMARK.</summary>
		public DataSet CalendarMonth(int year, int month)
		{
			return RunProc("USP_MV_WORK_CALENDAR_GET", new MesDbParameter("@YYYYMM", new DateTime(year, month, 1).ToString("yyyy-MM")));
		}

		/// <summary>Runs a procedure of the MES database (the framework's connection) with its parameters.</summary>
		private static DataSet RunProc(string name, params MesDbParameter[] parameters)
		{
			DataSet ds = new DataSet();
			using (MesDbConnection conn = new MesDbConnection(GeneralDataAccessControler.ConnectionString))
			using (MesDbCommand cmd = new MesDbCommand(name, conn) { CommandType = CommandType.StoredProcedure })
			using (MesDbDataAdapter adapter = new MesDbDataAdapter())
			{
				cmd.Parameters.AddRange(parameters);
				conn.Open();
				adapter.SelectCommand = cmd;
				adapter.Fill(ds);
			}
			return ds;
		}
	}
}
