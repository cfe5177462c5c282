/*
 * Hosts a small miraVio screen as a UserControl that implements IUniViewControl, the host side the
 * framework's controls call back into. The constructor fills process-wide globals (language, a
 * MainMenu table, one message) and then builds every control, but registers none of them.
 * Registration waits for InitControls, which calls uni_Init on each control, wires the jump label,
 * runs the data, popup and grid init steps, and only then takes first values. Commands records
 * each toolbar command and passes it on to RunGridCommand. OpenPopupView sends popups that have a
 * query to PopupView and the grid save popup to its own handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Variables;

namespace MiraVio
{
	/// <summary>
	/// A short screen of the miraVio framework: the host's part of IUniViewControl, with the controls
	/// in a condition panel (top) and a data panel (below), registered through uni_Init.
	/// </summary>
	public partial class MiraVioView : UserControl, IUniViewControl
	{
		/// <summary>
		/// These instances are created once and handed out unchanged by the IUniViewControl
		/// properties below; InitControls walks _conditionInputs and _dataInputs to take first
		/// values.
		/// </summary>
		private readonly UniControlCollection _allControls = new UniControlCollection();
		private readonly UniInputControlCollection _dataInputs = new UniInputControlCollection();
		private readonly UniInputControlCollection _conditionInputs = new UniInputControlCollection();
		private readonly UniInputControlCollection _dirtyCheck = new UniInputControlCollection();
		private readonly UniInputControlCollection _multiLanguage = new UniInputControlCollection();
		private readonly UniInputControlCollection _drillDown = new UniInputControlCollection();
		/// <summary>
		/// AuthenticateControlValue searches this list by ControlID; while it is empty, every value
		/// is accepted.
		/// </summary>
		private readonly List<AuthenticationObject> _authObjects = new List<AuthenticationObject>();
		/// <summary>
		/// Non-empty only while Commands is running, so ActiveCommand reports the command to
		/// anything it calls and "" at any other time.
		/// </summary>
		private string _activeCommand = "";

		public uniPanel pnlCondition, pnlData;
		public uniLabel lblItem;
		public uniTextBox txtItemCd, txtItemNm;
		public uniCheckBox chkUse;
		public uniRadioButton rdoKind;
		public uniMaskedEdit mskDate, mskDate2;
		public uniSmartTextBox.uniSmartTextBox smtItem;
		public uniTabControl tabData;
		public uniTableLayoutPanel tblData;
		public uniGroupBox grpRemark;
		public uniRichTextBox rtfRemark;
		public uniPictureBox picItem;
		public uniSplitContainer splWeb;
		public uniWebEditor webEditor;
		public uniEasyBase easyBase;
		public uniContextMenu ctxItem;
		public Label lblStatus;

		/// <summary>Each command the screen ran (Query, ...), in order.</summary>
		public readonly List<string> CommandLog = new List<string>();

		/// <summary>
		/// The globals are set before BuildScreen because they are statics shared by the whole
		/// process; the two MainMenu rows are the same program IDs the jump label offers in
		/// InitControls.
		/// </summary>
		public MiraVioView()
		{
			CommonVariable.gLang = "KO";
			CommonVariable.gDsMenu = new DataSet();
			DataTable menu = CommonVariable.gDsMenu.Tables.Add("MainMenu");
			menu.Columns.Add("mnu_id");
			menu.Columns.Add("mnu_nm");
			menu.Rows.Add("B1001MA1", "품목등록");
			menu.Rows.Add("B1002MA1", "품목조회");
			uniMessage.Messages["800480"] = "이동할 화면이 없습니다.";
			BuildScreen();
		}

		/// <summary>
		/// Only creates and places controls and hooks their events; none of them is registered with
		/// the screen until InitControls runs.
		/// </summary>
		private void BuildScreen()
		{
			pnlCondition = new uniPanel { Name = "pnlCondition", PanelType = enumDef.PanelType.ConditionPanel, Height = 64 };
			lblItem = new uniLabel { Name = "lblItem", Text = "품목", Location = new Point(8, 8), Size = new Size(60, 22), Dock = DockStyle.None };
			txtItemCd = new uniTextBox { Name = "txtItemCd", uniALT = "품목코드", QueryIfEnterKeyPressed = true, Location = new Point(70, 8), Size = new Size(100, 22) };
			chkUse = new uniCheckBox { Name = "chkUse", Text = "사용", Location = new Point(180, 8), Size = new Size(60, 22) };
			rdoKind = new uniRadioButton { Name = "rdoKind", Location = new Point(250, 8), Size = new Size(200, 22) };
			rdoKind.Items.Add("P", "제품");
			rdoKind.Items.Add("M", "원자재");
			// Index 0 selects the first item added, "P".
			rdoKind.CheckedIndex = 0;
			mskDate = new uniMaskedEdit { Name = "mskDate", Mask = "0000-00-00", Location = new Point(460, 8), Size = new Size(90, 22) };
			smtItem = new uniSmartTextBox.uniSmartTextBox { Name = "smtItem", Location = new Point(70, 36) };
			DataTable items = new DataTable();
			items.Columns.Add("item_nm");
			foreach (string nm in new[] { "볼트 M6", "볼트 M8", "너트 M6", "와셔" }) items.Rows.Add(nm);
			smtItem.DataSource = items;
			// The handler reads txtItemNm when InputComplete fires rather than now, so the field
			// can be created further down.
			smtItem.InputComplete += delegate { txtItemNm.Text = smtItem.TextValue; };
			pnlCondition.Controls.AddRange(new Control[] { lblItem, txtItemCd, chkUse, rdoKind, mskDate, smtItem });

			pnlData = new uniPanel { Name = "pnlData", PanelType = enumDef.PanelType.DataPanel, Dock = DockStyle.Fill };
			tabData = new uniTabControl { Name = "tabData" };
			TabPage page1 = new TabPage("기본정보"), page2 = new TabPage("상세");
			tabData.TabPages.Add(page1);
			tabData.TabPages.Add(page2);
			tblData = new uniTableLayoutPanel { Name = "tblData", RowCount = 2 };
			tblData.miraVioTableLayout = miraVioTableLayOutStyle.TD5656TableLayout;
			txtItemNm = new uniTextBox { Name = "txtItemNm", uniALT = "품목명", RequiredField = true };
			grpRemark = new uniGroupBox { Name = "grpRemark", Text = "비고", Size = new Size(300, 120) };
			rtfRemark = new uniRichTextBox { Name = "rtfRemark", Dock = DockStyle.Fill };
			grpRemark.Controls.Add(rtfRemark);
			picItem = new uniPictureBox { Name = "picItem", Size = new Size(120, 120) };
			// Controls.Add(control, column, row): each label goes in column 0 and its input in
			// column 1 of the same row.
			tblData.Controls.Add(txtItemNm, 1, 0);
			tblData.Controls.Add(new uniLabel { Name = "lblItemNm", Text = "품목명" }, 0, 0);
			tblData.Controls.Add(mskDate2 = new uniMaskedEdit { Name = "mskDate2", Mask = "0000-00-00" }, 1, 1);
			tblData.Controls.Add(new uniLabel { Name = "lblDate2", Text = "등록일" }, 0, 1);
			grpRemark.Location = new Point(8, 80);
			picItem.Location = new Point(320, 88);
			page1.Controls.AddRange(new Control[] { grpRemark, picItem, tblData });
			splWeb = new uniSplitContainer { Name = "splWeb" };
			webEditor = new uniWebEditor { Name = "webEditor", Dock = DockStyle.Fill };
			splWeb.Panel1.Controls.Add(webEditor);
			easyBase = new uniEasyBase { Name = "easyBase", EasyBaseID = "B1001RA1", EasyBaseDocType = enumDef.EasyBaseDocType.D };
			uniEasyBase.PassEasyBaseEnvironment(easyBase, "B1001RA1.ebd", "");
			splWeb.Panel2.Controls.Add(easyBase);
			page2.Controls.Add(splWeb);
			pnlData.Controls.Add(tabData);
			BuildGrid();
			lblStatus = new Label { Name = "lblStatus", Dock = DockStyle.Bottom, Height = 20 };

			// lblStatus is added after the Fill panel, so WinForms docks it first and it claims
			// the bottom strip before pnlData fills what is left.
			Controls.Add(pnlData);
			Controls.Add(lblStatus);
			Controls.Add(pnlCondition);
			BuildDataControls();

			ctxItem = new uniContextMenu();
			ctxItem.AddButton("COPY", "복사");
			ctxItem.AddButton("CLEAR", "지우기", true);
			// Attaches the menu to txtItemNm only.
			ctxItem.uniSetContext(txtItemNm, true);
			ctxItem.ToolClick += delegate(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
			{
				// Only CLEAR changes data; every key, COPY included, is shown in the status label.
				if (e.Tool.Key == "CLEAR") txtItemNm.Text = "";
				lblStatus.Text = e.Tool.Key;
			};
			// Runs last because it adds controls into pnlCondition and the first tab page, which
			// must exist by then.
			BuildPopups();
		}

		/// <summary>Registers every control with this screen (uni_Init), then takes their first values.</summary>
		public void InitControls()
		{
			// Only these controls are registered here; the data controls, popups and grid are
			// registered by the Init calls that follow.
			foreach (IUniControl ctl in new IUniControl[] { pnlCondition, pnlData, lblItem, txtItemCd, chkUse, rdoKind, mskDate,
				tabData, tblData, txtItemNm, mskDate2, grpRemark, rtfRemark, picItem, splWeb, webEditor })
			{
				ctl.uni_Init(this);
			}
			// IsJumpLabel is set before the buttons are added; each button is keyed by this
			// screen's menu ID, the label's name and a destination program ID.
			IJumpLabel jump = lblItem;
			jump.IsJumpLabel = true;
			jump.AddMenuButton(new MenuKeyInfo(GetMenuID(), lblItem.Name, "B1001MA1", "품목등록"), "품목등록");
			jump.AddMenuButton(new MenuKeyInfo(GetMenuID(), lblItem.Name, "B1002MA1", "품목조회"), "품목조회");
			jump.SetJumpMenuControler(new JumpMenuControler(null, new List<string> { "B1001MA1", "B1002MA1" }, null, false));
			// The destination ID and name are shown in the status label and not opened.
			jump.JumpTo += delegate(object sender, JumpToEventArgs e) { lblStatus.Text = e.DestProgramID + " " + e.DestProgramNm; };
			InitDataControls();
			InitPopups();
			InitGrid();
			// Runs after every Init call, including popups and grid, so what is taken reflects the
			// state those steps left behind.
			foreach (IUniInputControl input in _conditionInputs) input.uni_TakeVirgin();
			foreach (IUniInputControl input in _dataInputs) input.uni_TakeVirgin();
		}

		#region IUniViewControl: the host's part

		public UniControlCollection AllControls { get { return _allControls; } }
		public UniInputControlCollection AllDataInputControls { get { return _dataInputs; } }
		public UniInputControlCollection AllConditionInputControls { get { return _conditionInputs; } }
		public UniInputControlCollection DirtyCheckControls { get { return _dirtyCheck; } }
		public UniInputControlCollection MultiLanguageControls { get { return _multiLanguage; } }
		public UniInputControlCollection DrillDownControls { get { return _drillDown; } }
		public List<AuthenticationObject> AllAuthObjects { get { return _authObjects; } }

		/// <summary>Runs a toolbar command of the screen; "Query" shows the condition values.</summary>
		public bool Commands(string cType)
		{
			_activeCommand = cType;
			// The log grows with every call and is never cleared here.
			CommandLog.Add(cType);
			if (cType == "Query")
			{
				lblStatus.Text = "조회: " + txtItemCd.Text;
			}
			RunGridCommand(cType);
			_activeCommand = "";
			// Reports success for every command, Query or not.
			return true;
		}

		/// <summary>A popup with a query shows its rows in a list (PopupView) and gives the chosen row; others close with no result.</summary>
		public PopupResultData OpenPopupView(PopupRunningInfo popupRunningInfo)
		{
			// PopupView.Open writes PopupOK and PopupResult.Data into the same popupRunningInfo,
			// so its return value is not needed. The two checks are independent, so one popup
			// could run both, and a popup matching neither returns PopupResult untouched.
			if (popupRunningInfo.ParentData.SQLFromStatements != null) PopupView.Open(popupRunningInfo);
			if (popupRunningInfo.ParentData.CalledPopupID == GridSavePopupID) OpenGridSavePopup(popupRunningInfo);
			return popupRunningInfo.PopupResult;
		}

		public PopupRunningInfo AddPopupPassWhere(PopupRunningInfo popupRunningInfo, bool ignoreSQLWhere, string addPopupPassWhere)
		{
			if (!string.IsNullOrEmpty(addPopupPassWhere))
			{
				// With "a.valid_flg = 'Y'" present and "x = 1" added, the result is "a.valid_flg =
				// 'Y' AND x = 1". With ignoreSQLWhere set, it is just "x = 1". An empty addition
				// leaves the where clause as it was.
				string where = ignoreSQLWhere ? null : popupRunningInfo.ParentData.SQLWhereStatements;
				popupRunningInfo.ParentData.SQLWhereStatements = string.IsNullOrEmpty(where) ? addPopupPassWhere : where + " AND " + addPopupPassWhere;
			}
			return popupRunningInfo;
		}

		public string SetAutoCommonPopup(ref PopupRunningInfo popupRunningInfo, string autoPopupID, string whereInputCodeValue)
		{
			// Stores the ID and the code value on the pass data and returns the same ID.
			popupRunningInfo.ParentData.AutoPopupID = autoPopupID;
			popupRunningInfo.ParentData.SQLWhereInputCodeValue = whereInputCodeValue;
			return autoPopupID;
		}

		public DialogResult DisplayMsgBox(string messageCode, MessageBoxButtons theMessageBoxButtons, params string[] chageMessage)
		{
			// The message 800480 this screen uses was added to uniMessage.Messages in the
			// constructor.
			return uniMessage.DisplayMsgBox(messageCode, theMessageBoxButtons, chageMessage);
		}

		public bool GetToolbarState(string toolName)
		{
			// Every toolbar button is reported as enabled.
			return true;
		}

		public void RunDynamicFormatService(object pEvent)
		{
		}

		public string ActiveCommand { get { return _activeCommand; } }
		/// <summary>
		/// InitPopups passes this ID to look up each popup's master rows, and GetMenuID gives the
		/// short ID used by the jump buttons.
		/// </summary>
		public string ExecMenuFullID { get { return "miraVio.App.UI.B1001MA1"; } }
		public string ExecPopupID { get { return ""; } }
		public string GetMenuID() { return "B1001MA1"; }
		public bool IsPopup { get { return false; } }

		/// <summary>A value is accepted unless the control's data authority leaves it out.</summary>
		public bool AuthenticateControlValue(string ControlName, string Value, string uniALT)
		{
			// Takes the first auth object whose ControlID equals the name. A value is accepted
			// when there is none, when the value is null or empty, or when VerifyData approves it.
			AuthenticationObject auth = _authObjects.Find(delegate(AuthenticationObject o) { return o.ControlID == ControlName; });
			return auth == null || string.IsNullOrEmpty(Value) || auth.VerifyData(Value);
		}

		public bool AuthenticateControlValue(string GridName, string ColumnName, string Value, string CloumnCaption)
		{
			// Grid cells are keyed "grid.column", for example "grid1.COL", so an auth object for a
			// cell needs that ControlID.
			return AuthenticateControlValue(GridName + "." + ColumnName, Value, CloumnCaption);
		}

		/// <summary>
		/// Each read creates a new exporter.
		/// </summary>
		public UltraGridExcelExporter GridExcelExporter { get { return new UltraGridExcelExporter(); } }
		public string MenuCaption { get { return "품목등록"; } }

		public string FileNameFilter(string str)
		{
			// Strips every character the platform forbids in file names; on Windows, "a/b:c"
			// becomes "abc".
			foreach (char c in System.IO.Path.GetInvalidFileNameChars()) str = str.Replace(c.ToString(), "");
			return str;
		}

		public string GetRandomID(int randomIDLength)
		{
			// A GUID in "N" format is 32 hex digits, so a length of 8 gives the first 8 of them
			// and anything over 32 gives all 32.
			return Guid.NewGuid().ToString("N").Substring(0, Math.Min(32, randomIDLength));
		}

		public void Presenter_ProcessMaskColunm(uniGrid grid, bool isHidden) { }
		public void uniGrid_InsertRow(uniGrid grid, int rowCount) { grid.insertRow(rowCount); }
		/// <summary>
		/// Progress is shown only by switching the cursor, and Presenter_HideProgressBar switches
		/// it back.
		/// </summary>
		public void Presenter_DisplayProgressBar() { Cursor = Cursors.WaitCursor; }
		public void Presenter_HideProgressBar() { Cursor = Cursors.Default; }

		#endregion
	}
}
