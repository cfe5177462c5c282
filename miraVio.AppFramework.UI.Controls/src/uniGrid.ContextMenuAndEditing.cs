/*
 * Adds the grid's context-menu commands and its keyboard and editing behaviour. Context_Click
 * splits the clicked tool's key on ':' and matches the first part against menu names: row insert
 * and delete, undo, layout save, open and reset, Excel export, copy, Outlook group-by, column
 * summaries, and otherwise a jump to another program. Most of this work goes to the owning view
 * (_view) for dialogs, popups, commands and messages. The key, edit-mode and cell-update overrides
 * change how arrows, Enter and typing move through cells. After each edit they check the value,
 * mark the row as updated in the _IUD_ColNm column and commit the bound DataRowView. A
 * ChangeStatusMode flag lets a caller skip row marking for the next cell update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Excel;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.DataBridge;
using miraVio.AppFramework.ScriptService;
using miraVio.AppFramework.UI.Controls.Popup.Dialogs;
using miraVio.AppFramework.UI.Controls.Popup;



namespace miraVio.AppFramework.UI.Controls {
    public partial class uniGrid
        : UltraGrid , IUniInputControl , IUniControl , IJumpLabel , IDrillDownDataContainer , IOpenPopup
    {
        private void Context_Click(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {

            // Tool keys look like "NAME" or "program:part:part"; only the first part picks a menu
            // branch, and a three-part key reaches the jump branch at the end.
            string[] subMenuInfo = e.Tool.Key.Split(':');

            if (subMenuInfo[0] == enumDef.GridMenu.INSERT.ToString()) {
                CommonVariable.CommonDictionary commDD = CommonVariable.gCommDD[subMenuInfo[0]];
                CommonVariable.CommonDictionary commDD2 = CommonVariable.gCommDD[enumDef.GridMenu.RowCnfmInsert.ToString()];
                // The dialog asks how many rows to insert; its texts come from the common
                // dictionary entries for INSERT and RowCnfmInsert.
                using (UInputBox obj = new UInputBox(commDD2.DD_NM, commDD.DD_NM)) {

                    obj.ShowDialog();

                    if (obj.Cancel) return;

                    _view.uniGrid_InsertRow(this, obj.InsertRowCount);
                }
            } else if (subMenuInfo[0] == enumDef.GridMenu.DELETE.ToString()) {
                _view.Commands("DeleteRow");
            } else if (subMenuInfo[0] == enumDef.GridMenu.UNDO.ToString()) {
                _view.Commands("Cancel");
            } else if (subMenuInfo[0] == enumDef.GridMenu.LAYOUTSAVE.ToString()
                    || subMenuInfo[0] == enumDef.GridMenu.LAYOUTLOAD.ToString()) {
                // 그리드 레이아웃 저장/열기
                string menuID = _view.GetMenuID();
                // A per-screen, per-grid layout file in the application folder, e.g. menu "M01"
                // and grid "grid1" give "M01.grid1.layout.xml". It is only deleted here, never
                // written.
                string localSaveGridFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + menuID + "." + this.Name + ".layout.xml";

                // The stream is filled only when saving; when opening, it stays empty and is never
                // read.
                MemoryStream saveGridXmlLayout = new MemoryStream();
                if (subMenuInfo[0] == enumDef.GridMenu.LAYOUTSAVE.ToString()) {
                    DisplayLayout.SaveAsXml(saveGridXmlLayout
                        , PropertyCategories.Groups
                        | PropertyCategories.Columns
                        | PropertyCategories.Override
                        | PropertyCategories.Settings
                        | PropertyCategories.Style
                        | PropertyCategories.Summaries
                        | PropertyCategories.Appearance);
                }

                // 팝업으로 등록, 삭제, 열기 선택해서 동작시키기
                PopupRunningInfo popupRunningInfo = new PopupRunningInfo();
                popupRunningInfo.ParentData.CalledPopupID = "miraVio.App.UI.POPUP.GridSave";
                popupRunningInfo.ParentData.PopupWinTitle = "Grid Save/Open PopUp";
                popupRunningInfo.PopupControlName = this.Name;
                popupRunningInfo.ParentColumnID = "Title";
                popupRunningInfo.ParentIsGrid = false;
                popupRunningInfo.ReturnPopup = this;
                popupRunningInfo.ParentView = _view;
                popupRunningInfo.ParentData.PopupWinWidth = 600;
                popupRunningInfo.ParentData.PopupWinHeight = 400;

                // Five slots are used: menu ID, grid name, current layout name, position flag ("S"
                // save or "O" open) and, when saving, the layout XML text.
                popupRunningInfo.ParentData.UserParameters = new string[5];
                popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.MenuID] = menuID;
                popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.GridName] = this.Name;
                popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.GridLayoutName] = m_UserDefindNm;

                if (subMenuInfo[0] == enumDef.GridMenu.LAYOUTSAVE.ToString()) {

                    popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.GridPosition] = "S";
                    // Rewind after SaveAsXml so the reader starts at the beginning of the XML, not
                    // at its end.
                    saveGridXmlLayout.Position = 0;
                    StreamReader reader = new StreamReader(saveGridXmlLayout);
                    popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.GridXMLLayout] = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                } else {
                    popupRunningInfo.ParentData.UserParameters[(int)PopupParmIndex.GridPosition] = "O";
                }

                _view.OpenPopupView(popupRunningInfo);

                // If the popup is not confirmed, the save path removes the local layout file and
                // stops; opening stops with no change.
                if (!popupRunningInfo.PopupOK) {
                    if (subMenuInfo[0] == enumDef.GridMenu.LAYOUTSAVE.ToString()) {
                        File.Delete(localSaveGridFilePath);
                    }
                    return;
                }

                // OK를 누르면
                DataSet returnDsdata = (DataSet)popupRunningInfo.PopupResult.Data;

                if (returnDsdata != null) {
                    // An empty first table means nothing was chosen, so the stored layout name is
                    // kept.
                    if (returnDsdata.Tables[0].Rows.Count == 0) {
                        return;
                    }
                    // The chosen layout name is kept in m_UserDefindNm so later save or open
                    // popups receive it as their current name.
                    m_UserDefindNm = returnDsdata.Tables[0].Rows[0]["user_define_nm"].ToString();

                    if (subMenuInfo[0] == enumDef.GridMenu.LAYOUTLOAD.ToString()) {
                        LoadGridLayoutXMLFromdb();
                    }
                }
            } else if (subMenuInfo[0] == enumDef.GridMenu.Grid_Init.ToString()) {
                // 해당 화면의 그리드 레이아웃 초기화
                try {
                    // Resetting removes both the local layout file and, through the restore
                    // script, the layout stored for this menu, grid and user in the main database.
                    string menuID = _view.GetMenuID();
                    File.Delete( AppDomain.CurrentDomain.BaseDirectory + "\\" + menuID + "." + this.Name + ".layout.xml");

                    uniConnection con = new uniConnection(CommonVariable.gDBKeyMainDB);
                    uniCommand localCommand = new uniCommand();
                    localCommand.CommandType = CommandType.Text;
                    localCommand.Connection = con;
                    localCommand.CommandText = ControlScriptor.GetBiz_RestoreGridLayoutInfo(menuID, this.Name, CommonVariable.gUsrID, CommonVariable.gUseUniCode);
                    localCommand.ExecuteNonQuery();
                    con.Close();

                    localCommand.Dispose();
                    con.Dispose();
                } catch(Exception) {
                }

                // Any exception in the reset is ignored, so this message is shown whether or not
                // the reset succeeded.
                _view.DisplayMsgBox("999901", MessageBoxButtons.OK);

            } else if (subMenuInfo[0] == enumDef.GridMenu.Excel_Export.ToString()) {
                // 엑셀로 출력
                // GridExcelExporter 방법

                string FileName = string.Empty;
                // SubName is the last segment of the menu caption path, e.g. "Sales > Orders"
                // gives "Orders" before filtering. It names both the suggested file and the sheet.
                string SubName = string.Empty;

                string[] CaptionList = _view.MenuCaption.Split('>');

                try {
                    _view.Presenter_DisplayProgressBar();

                    if (CaptionList.Length > 0) {
                        SubName = CaptionList[CaptionList.Length - 1].Trim();
                        SubName = _view.FileNameFilter(SubName);
                    }

                    // In temp-save mode, random 15-character names are drawn until one does not
                    // exist yet in the temp folder. No dialog is shown.
                    if (CommonVariable.gIsExcelTempSave) {
                        while (string.IsNullOrEmpty(FileName) || File.Exists(FileName)) {
                            FileName = _view.FileNameFilter(_view.GetRandomID(15));
                            FileName = CommonVariable.gExcelTempFolder + FileName + ".xls";
                        }
                    } else {
                        string addDate = string.Empty;

                        // An optional date suffix in the configured format is added to the
                        // suggested file name, filtered like the name itself.
                        if (!string.IsNullOrEmpty(CommonVariable.gAddExcelDateFormat.Trim())) {
                            addDate = _view.FileNameFilter(DateTime.Now.ToString(CommonVariable.gAddExcelDateFormat));
                        }
                        using (SaveFileDialog sfd = new SaveFileDialog()) {
                            sfd.Title = "Export excel";
                            sfd.Filter = "Excel Document(*.xls)|*.xls";
                            sfd.DefaultExt = "xls";
                            sfd.AddExtension = true;
                            sfd.CheckFileExists = false;
                            sfd.OverwritePrompt = true;
                            sfd.FileName = SubName + addDate;

                            if (sfd.ShowDialog(this).Equals(DialogResult.OK) && !string.IsNullOrEmpty(sfd.FileName)) {
                                FileName = sfd.FileName;

                                // The check ignores case and only tests for ".xls" anywhere in the
                                // name, so "report.XLS" and "report.xlsx" are kept as typed.
                                if (!FileName.ToLower().Contains(".xls")) {
                                    FileName += ".xls";
                                }
                            }
                        }
                    }

                    // A cancelled dialog leaves FileName empty, so nothing is exported; the
                    // finally block still hides the progress bar.
                    if (!string.IsNullOrEmpty(FileName)) {
                        FileInfo fileInfo = new FileInfo(FileName);

                        if (!fileInfo.Directory.Exists) {
                            fileInfo.Directory.Create();
                        }

                        // Brackets are stripped and the name is cut to 31 characters, which is
                        // Excel's limit for sheet names.
                        string SheetName = SubName.Replace("[", "").Replace("]", "").Trim();

                        if (SheetName.Length > 31) {
                            SheetName = SheetName.Substring(0, 31);
                        }

                        Workbook wkbook = new Workbook();
                        Worksheet wksheet = wkbook.Worksheets.Add(SheetName);

                        // Row 0 holds the bold title on a lavender fill; grid data starts at row
                        // 3, so rows 1 and 2 stay empty.
                        int StartRow = 3;

                        wksheet.Rows[0].Cells[0].Value = SheetName;
                        wksheet.Rows[0].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.Lavender;
                        wksheet.Rows[0].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                        wksheet.Rows[0].Cells[0].CellFormat.Font.Height = 380;

                        bool CellMergeUse = false;
                        // Merged cells are looked for only in band 0 columns; one merging column
                        // is enough to turn on the group/filter handling below.
                        foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns) {
                            if (col.MergedCellStyle.Equals(MergedCellStyle.Always)
                                ||  col.MergedCellStyle.Equals(MergedCellStyle.OnlyWhenSorted)) {
                                CellMergeUse = true;
                                break;
                            }
                        }

                        using (UltraGridLayout l = new UltraGridLayout()) {
                            try {
                                this.BeginUpdate();

                                if (CellMergeUse) {
                                    // Groups, columns and filters are copied into the temporary
                                    // layout before group-by and filters are cleared. The export
                                    // then writes every row ungrouped, and the copy is loaded back
                                    // afterwards.
                                    l.Load(this.DisplayLayout, PropertyCategories.Groups | PropertyCategories.Columns | PropertyCategories.ColumnFilters);
                                    this.DisplayLayout.ClearGroupByColumns();
                                    this.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                                }

                                // Mask processing is switched on just for the export and off again
                                // after it. An exception in Export skips both the switch-off and
                                // the layout restore, while EndUpdate still runs.
                                _view.Presenter_ProcessMaskColunm(this, true);

                                _view.GridExcelExporter.Export(this, wksheet, StartRow, 0);

                                _view.Presenter_ProcessMaskColunm(this, false);

                                if (CellMergeUse) {
                                    this.DisplayLayout.Load(
                                        l,
                                        PropertyCategories.Groups
                                        | PropertyCategories.Columns
                                        | PropertyCategories.ColumnFilters);
                                }
                            } finally {
                                this.EndUpdate();
                            }
                        }

                        // The workbook is written in the binary BIFF8 (.xls) format and then
                        // opened with the program that handles that file type.
                        if (wkbook != null) BIFF8Writer.WriteWorkbookToFile(wkbook, FileName);
                        if (File.Exists(FileName)) Process.Start(FileName);
                    }
                } finally {
                    _view.Presenter_HideProgressBar();
                }

            } else if (subMenuInfo[0] == enumDef.GridMenu.Copy.ToString()) {
                // Copy puts the clicked tool's resolved tooltip text on the clipboard, not the
                // grid's selection.
                Clipboard.SetText(e.Tool.ToolTipTextResolved);
            } else if (subMenuInfo[0] == enumDef.GridMenu.Outlook_GroipBy.ToString()) {
                // Each click flips Outlook group-by between Yes and No.
                if ( OutlookGroupBy == enumDef.IsOutlookGroupBy.Yes ) {
                    OutlookGroupBy = enumDef.IsOutlookGroupBy.No;
                } else {
                    OutlookGroupBy = enumDef.IsOutlookGroupBy.Yes ;
                }

                return;
            }
            #region Summaries

            else if (subMenuInfo[0] == enumDef.GridColumnSummary.Clear.ToString()) {
                // Clear removes only the summary on the active cell's column and does nothing
                // without an active cell.
                if (this.ActiveCell == null) return;

                if (this.DisplayLayout.Bands[0].Summaries.Exists(this.ActiveCell.Column.Key)) {
                    this.DisplayLayout.Bands[0].Summaries.Remove(this.DisplayLayout.Bands[0].Summaries[this.ActiveCell.Column.Key]);
                }
            } else if (subMenuInfo[0] == enumDef.GridColumnSummary.SUM.ToString()) {
                GridContextSummary(enumSummaryTypes.Sum);
            } else if (subMenuInfo[0] == enumDef.GridColumnSummary.COUNT.ToString()) {
                GridContextSummary(enumSummaryTypes.Count);
            } else if (subMenuInfo[0] == enumDef.GridColumnSummary.AVG.ToString()) {
                GridContextSummary(enumSummaryTypes.Average);
            } else if (subMenuInfo[0] == enumDef.GridColumnSummary.MAX.ToString()) {
                GridContextSummary(enumSummaryTypes.Maximum);
            } else if (subMenuInfo[0] == enumDef.GridColumnSummary.MIN.ToString()) {
                GridContextSummary(enumSummaryTypes.Minimum);
            } else {

                // Keys with other than three parts that match no name above are ignored.
                if (subMenuInfo.Length == 3) {
                    // 연계프로그램 호출

                    JumpToEventArgs localJumpToEventArgs = new JumpToEventArgs(subMenuInfo[0], subMenuInfo[1],subMenuInfo[2],"");
                    JumpToEventHandler localHandler = (JumpToEventHandler)Events[EVENT_JumpTo];

                    // The target program ID is looked up in the MainMenu table, with single quotes
                    // doubled for the Select filter. The JumpTo event is raised only if a
                    // subscriber exists and the ID is found; an unknown ID shows a message.
                    DataRow[] m_CheckMenuRow = CommonVariable.gDsMenu.Tables["MainMenu"].Select("MNU_ID ='" + (localJumpToEventArgs.DestProgramID ?? "").Replace("'", "''") + "'");

                    if (m_CheckMenuRow.Length > 0) {
                        if (localHandler != null) {
                            localHandler(this, localJumpToEventArgs);
                        }
                    }else {
                        _view.DisplayMsgBox("990016", MessageBoxButtons.OK);
                    }
                }
            }

            #endregion
         
        }

        /// <summary>
        /// Summary commands apply to the active cell's column; without an active cell they do
        /// nothing.
        /// </summary>
        private void GridContextSummary(enumSummaryTypes sumType) {
            if (this.ActiveCell == null) return;

            GridContextSummary(sumType, this.ActiveCell.Column.Key);
        }

        /// <summary>
        /// An existing summary on the column is removed first so that each column holds one
        /// summary, replaced by the new type. The number format is reset for every type except
        /// Count.
        /// </summary>
        private void GridContextSummary(enumSummaryTypes sumType, string columnKey) {
            if (this.DisplayLayout.Bands[0].Summaries.Exists(columnKey)) {
                this.DisplayLayout.Bands[0].Summaries.Remove(this.DisplayLayout.Bands[0].Summaries[columnKey]);
            }

            this.SetSummary(columnKey, sumType);

            if (sumType != enumSummaryTypes.Count) {
                this.ResetSummaryFormat(columnKey);
            }
        }

        /// <summary>
        /// Several branches return before base.OnKeyDown, so the grid's own key handling is skipped
        /// for those keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            #region OnKeyDown

            // In search mode, F4 and F2 are swallowed completely.
            if (this.Search == enumDef.IsSearch.Yes) {
                if (e.KeyData == Keys.F4 ||
                    e.KeyData == Keys.F2) {
                    return;
                }
            }

            if (e.Control) {
                if (e.KeyData == ( Keys.C | Keys.Control)) {
                    // Ctrl+C only sets _isCopy so that OnKeyPress skips the control character that
                    // follows; the copy itself is left to the base grid.
                    _isCopy = true;
                } else if (e.KeyData == (Keys.A | Keys.Control) && this.ActiveCell != null && this.Rows.Count > 0) {
                    try {
                        this.BeginUpdate();
                        _view.Presenter_DisplayProgressBar();
                        foreach (UltraGridRow row in this.Rows) {
                            row.Selected = true;
                        }
                    } finally {
                        _view.Presenter_HideProgressBar();
                        this.EndUpdate();
                    }
                    return;
                } else if (!e.Alt && !e.Shift && !e.SuppressKeyPress) {
                    switch (e.KeyData) {
                        // Combined Keys flags equal arrow keys: Space|LButton|MButton is 32+1+4 =
                        // 37, Keys.Left. The cases below are Ctrl+Left, Ctrl+Right (39), Ctrl+Up
                        // (38) and Ctrl+Down (40).
                        case (Keys.Space | Keys.LButton | Keys.MButton | Keys.Control):
                            e.Handled = true;
                            // Edit mode is left, the selection is extended, and edit mode is
                            // entered again, so the move applies to cells, not to the caret inside
                            // the editor.
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.NextRowExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            break;
                        case (Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Control):
                            e.Handled = true;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.NextCellExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            break;
                        case (Keys.Space | Keys.RButton | Keys.MButton | Keys.Control):
                            e.Handled = true;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.PrevCellExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            break;
                        case (Keys.Space | Keys.Back | Keys.Control):
                            e.Handled = true;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.PrevRowExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            break;
                    }
                }
            } else if (!e.Alt && !e.Control && !e.Shift && this.ActiveCell != null
                    && !this.ActiveCell.DroppedDown && this.ActiveCell.Column.Style != ColumnStyle.CheckBox) {

                switch (e.KeyCode) {
                    case System.Windows.Forms.Keys.Right:
                        break;
                    case System.Windows.Forms.Keys.Down:
                        // While editing, Down and Up move to the next or previous row and stay in
                        // edit mode instead of moving inside the editor.
                        if (this.ActiveCell.IsInEditMode) {
                            e.Handled = true;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.NextRowExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        break;
                    case System.Windows.Forms.Keys.Up:
                        if (this.ActiveCell.IsInEditMode) {
                            e.Handled = true;
                            this.PerformAction(UltraGridAction.ExitEditMode);
                            this.PerformAction(UltraGridAction.PrevRowExtend);
                            this.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        break;
                    case System.Windows.Forms.Keys.Enter:
                        // Enter on a cell that is not being edited starts editing and returns
                        // early, so the base grid does not also act on Enter.
                        if (this.ActiveCell != null && !this.ActiveCell.IsInEditMode && this.ActiveCell.CanEnterEditMode) {
                            this.PerformAction(UltraGridAction.EnterEditMode);
                            e.Handled = false;
                            return;
                        }
                        break;
                }
            }
            #endregion
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            // The keypress right after Ctrl+C is skipped once and the flag is cleared.
            if (_isCopy) _isCopy = false;
            else {
                if (e.KeyChar == (char)Keys.Escape) return;

                // A printable key on a cell that is not being edited starts editing. For
                // text-style cells without an input mask, the typed character replaces the
                // selected text so the first keystroke is not lost; control characters below ' '
                // are not inserted.
                if (this.ActiveCell != null && !this.ActiveCell.IsInEditMode && this.ActiveCell.CanEnterEditMode) {
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    if (this.ActiveCell.Column.Style == ColumnStyle.Default
                        || this.ActiveCell.Column.Style == ColumnStyle.Edit
                        || this.ActiveCell.Column.Style == ColumnStyle.EditButton
                        || this.ActiveCell.Column.Style == ColumnStyle.Edit
                        || this.ActiveCell.Column.Style == ColumnStyle.EditButton) {
                        if (string.IsNullOrEmpty(this.ActiveCell.Column.MaskInput)
                            && e.KeyChar >= ' ') {
                            this.ActiveCell.SelText = Convert.ToString(e.KeyChar);
                        }
                    }
                }
            }

            base.OnKeyPress(e);
        }

        protected override void OnAfterCellActivate() {
            base.OnAfterCellActivate();
        }

        protected override void OnBeforeEnterEditMode(System.ComponentModel.CancelEventArgs e) {
            base.OnBeforeEnterEditMode(e);
        }

        protected override void OnAfterEnterEditMode() {
            base.OnAfterEnterEditMode();

            // For option-set editors, entering edit mode selects the item whose display text
            // equals OptionValue, stores its data value and toggles it; with no matching item,
            // nothing changes.
            if (this.ActiveCell.EditorResolved.GetType().Name == "OptionSetEditor") {
                if (this.ActiveCell.ValueListResolved != null) {
                    ValueList valueList = ( Infragistics.Win.ValueList ) this.ActiveCell.ValueListResolved;
                    if (valueList != null) {
                        for (int i = 0; i < valueList.ValueListItems.Count; i++) {
                            if (valueList.ValueListItems[i].DisplayText == OptionValue) {
                                this.ActiveCell.ValueListResolved.SelectedItemIndex = i;
                                this.ActiveCell.Value = valueList.ValueListItems[i].DataValue;
                                this.PerformAction(UltraGridAction.ToggleCheckbox);
                                return;
                            }
                        }
                    }
                }
            }
        }

        protected override void OnBeforeExitEditMode(Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e) {
            base.OnBeforeExitEditMode(e);
            //z여기에 타임쳌을 한다. 
            if (this.ActiveCell == null) return;

            if (this.ActiveCell.Column.Style == ColumnStyle.DateWithSpin) {

                try {
                    // Reading the editor value only tests whether the spin-date entry can be read.
                    // If that throws, the cell's stored value is written back onto the cell.
                    object reValue = this.ActiveCell.Column.Editor.Value;
                } catch {
                    this.ActiveCell.Value = this.ActiveCell.Value;
                }
            }

            // A value that fails the view's check for this grid and column is cleared.
            if (!_view.AuthenticateControlValue(this.Name, this.ActiveCell.Column.Key, this.ActiveCell.Text, this.ActiveCell.Column.Header.Caption)) {

                this.ActiveCell.Value = null;

                // 연계필드 지우기
                // 예) PAY_TYPE 코드값 수정시
                //     PAY_TYPE의 연계필드 PAY_TYPE_NM에 등록된 연계 정보 초기화
                if ( PairsColumns.ContainsKey(this.ActiveCell.Column.Key)) {
                    // The paired column named in PairsColumns is cleared on the same row too, so a
                    // code and its linked field stay consistent.
                    PairsColumnInformation localPairsColumnInf = PairsColumns[this.ActiveCell.Column.Key];

                    this.ActiveCell.Row.Cells[localPairsColumnInf.PairsKey].Value = null;

                }
            }
        }

        protected override void OnAfterExitEditMode() {

            if ( this.ActiveCell != null ) {
                // Code/name pairs are keyed by upper-case column key, so the lookup ignores the
                // column key's case.
                string localColumnKey = this.ActiveCell.Column.Key.ToUpper();
                if ( _CodeNamePair.ContainsKey(localColumnKey)) {
                    CodeNamePair localCodeNamePair = _CodeNamePair[localColumnKey];

                    UpdatePopupNameByCode(localCodeNamePair);
                }
            }

            base.OnAfterExitEditMode();
        }




        protected override void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e) {
            base.OnBeforeCellUpdate(e);
        }

        /// <summary>
        /// Runs after each committed cell value. It can return early, normalise dropdown values,
        /// mark the row, commit the DataRowView and run dynamic formatting, in that order.
        /// </summary>
        protected override void OnAfterCellUpdate(CellEventArgs e) {
            // Changes to the row-status column itself return at once, so setting a status does not
            // mark the row again.
            if (e.Cell.Column.Key == _IUD_ColNm) {
                return;
            }

            if (e.Cell.Column.Style == ColumnStyle.CheckBox) {
                // A checkbox change stops here when a column helper with the same key has
                // _effectSelectorImage turned off, so that column does not mark the row or run the
                // steps below.
                foreach (object obj in _htColumn.Values) {
                    ColumnHelper columnHelper = ( ColumnHelper ) obj;
                    if (columnHelper._Key == e.Cell.Column.Key && !columnHelper._CheckDataFilter._effectSelectorImage) return;
                }
            }

            if (e.Cell.Column.Style == ColumnStyle.DropDown) {
                // A dropdown cell holding an item's data object or its display text is set to that
                // item's data value, so the bound data stores values, not texts.
                for (int i = 0; i < e.Cell.Column.ValueList.ItemCount; i++) {
                    if (e.Cell.Value == e.Cell.Column.ValueList.GetValue(i)) {
                        e.Cell.Value = e.Cell.Column.ValueList.GetValue(i);
                        break;
                    } else if (e.Cell.Value.ToString() == e.Cell.Column.ValueList.GetText(i)) {
                        e.Cell.Value = e.Cell.Column.ValueList.GetValue(i);
                        break;
                    }
                }
            }

            // Only rows whose status is still empty are marked U; rows that already have a status
            // keep it. Filter-row cells never change status.
            if (ChangeStatusMode == false && !e.Cell.IsFilterRowCell) {

                if (base.Rows[e.Cell.Row.Index].Cells[_IUD_ColNm].Value.ToString() == "") {
                    ChangeRowStatusMode(e.Cell.Row.Index, enumDef.RowStatusMode.U);
                    redrawAllRowImage(e.Cell.Row.Index, e.Cell.Row.Index, false);
                }
            }
            // ChangeStatusMode is cleared after every update, so setting it to true skips row
            // marking for exactly one cell update.
            ChangeStatusMode = false;

            base.OnAfterCellUpdate(e);


            if (this.ActiveCell != null && this.ActiveCell.IsDataCell) {
                // 그리드 셀 변경 이벤트 발생시 Mode DataRow Status 변경 감지
                DataRowView m_DataView = ( DataRowView ) this.ActiveCell.Row.ListObject;
                // EndEdit commits the pending edit on the bound DataRowView so the underlying
                // DataRow's RowState shows the change.
                m_DataView.EndEdit();
                // Update / Insert 모드가 변경이 되지않는 문제점 보정
            }

            if (m_UseDynamicFormat) {
                _view.RunDynamicFormatService(e.Cell);
            }

        }

        protected override void OnCellChange(CellEventArgs e) {
            base.OnCellChange(e);
        }

        protected override void OnBeforeRowsDeleted(Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            // The built-in confirmation prompt is turned off before deleting rows.
            e.DisplayPromptMsg = false;
            base.OnBeforeRowsDeleted(e);
        }

        protected override void OnBeforeColumnChooserDisplayed(Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e) {
            // Only band 0 columns listed in _ChooserColumns appear in the column chooser,
            // captioned with their header text; every other column is excluded.
            foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns) {
                if (!_ChooserColumns.Contains(col.Key))
                    col.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                else
                    col.ColumnChooserCaption = col.Header.Caption;
            }
        }


    }
}
