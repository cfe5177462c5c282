/*
 * Extends the grid with code-to-name lookup, row status flags, checks that compare two cells, and
 * merging of tables into the grid's data. SetPopupMasterInfo fills the _CodeNamePair map, keyed by
 * upper-cased column key. UpdatePopupNameByCode reads that map for the active cell's column and
 * queries silently through SilentPopup. It then writes the code and name back into the row, clears
 * the name, or opens the interactive popup. Row status is a one-letter flag ("C", "U", "D" or
 * empty) in the column named by _IUD_ColNm, written by ChangeRowStatusMode, ChangeActiveCellValue
 * and MergeDataSet. The remaining members set column editors and float formats, register events in
 * the control's Events list, and release state in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;


using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Controls.Dialogs;
using miraVio.AppFramework.ScriptService;
using miraVio.AppFramework.ScriptService.Bridge.Popup;

using miraVio.Framework;

using miraVio.AppFramework.DataBridge;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region Event 관련(popup 처리)

        /// <summary>
        /// grid column에 매칭(popup)되는 정보 set<br />
        /// InContainer용
        /// </summary>
        /// <param name="rows">grid column에 매칭되는 popup정보</param>
        void IOpenPopup.SetPopupMasterInfo(DataRow[] rows)
        {
            // The whole loop sits in this try, so one bad row stops the rest of the array; pairs
            // already added for earlier rows stay in the map.
            try
            {
                string sColumnKeyUpperCase = string.Empty;
                string spopup_ID;
                foreach (DataRow row in rows)
                {
                    // The key is upper-cased, as every lookup uses the upper-cased column key.
                    sColumnKeyUpperCase = row["CodeField"].ToString().Trim().ToUpper();
                    // The popup ID is reset for each row and only inherits a value when the column
                    // already has a pair.
                    spopup_ID = string.Empty;
                    // A pair that already exists for the column is removed, but its AutoPopupID is
                    // carried into the new pair. A repeated call for the same column therefore
                    // keeps the earlier popup ID unless this row's AutoCommonPopupID replaces it.
                    if (_CodeNamePair.ContainsKey(sColumnKeyUpperCase))
                    {
                        spopup_ID = _CodeNamePair[sColumnKeyUpperCase].AutoPopupID;
                        _CodeNamePair.Remove(sColumnKeyUpperCase);
                    }
                    // A fresh pair is built for every row. CodeField holds the upper-cased key, so
                    // it matches the map key rather than the caption in the row.
                    uniGrid.CodeNamePair cnp = new uniGrid.CodeNamePair();
                    cnp.CodeField = sColumnKeyUpperCase;
                    cnp.NameField = row["NameField"].ToString().Trim();
                    cnp.AutoShowPopup = row["AutoShowPopup"].ToString().Trim();
                    // Only the exact text "1" gives true; any other text, including "Y" or an
                    // empty value, gives false.
                    cnp.IgnoreSQLWhere = row["IgnoreSQLWhere"].ToString().Equals("1");
                    cnp.AutoPopupID = spopup_ID;
                    // StatementID, AutoPopupID and AddPopupPassWhere are set only when the row's
                    // text is non-blank. A blank AutoCommonPopupID leaves the carried-forward ID
                    // in place.
                    if (!string.IsNullOrEmpty(row["StatementId"].ToString().Trim()))
                    {
                        cnp.StatementID = row["StatementId"].ToString().Trim();
                    }
                    if (!string.IsNullOrEmpty(row["AutoCommonPopupID"].ToString().Trim()))
                    {
                        cnp.AutoPopupID = row["AutoCommonPopupID"].ToString().Trim();
                    }
                    if (!string.IsNullOrEmpty(row["PopupPassWhere"].ToString().Trim()))
                    {
                        cnp.AddPopupPassWhere = row["PopupPassWhere"].ToString().Trim();
                    }
                    // The key was removed above if present, so Add does not meet it again. When
                    // two rows in one array share a CodeField, the later row's pair is the one
                    // kept.
                    _CodeNamePair.Add(sColumnKeyUpperCase, cnp);
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. The exception is not rethrown, so callers
                // cannot tell that the load stopped early.
                MessageBox.Show(ex.Message);
            }
        }
       
      

        #endregion

        #region comparetype

        /// <summary>
        /// 숫자형 데이텅비교
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        public bool CompareNumberic(int CompRow, string CompCol, int ByCompRow, string ByCompCol)
        {
            // Forwards to the full overload with the default message code that all three compare
            // shorthands share.
            return CompareNumberic(CompRow, CompCol, ByCompRow, ByCompCol, "970023");
        }

        /// <summary>
        /// 숫자형 데이터 비교(Message Code 파라미터 추가) 
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        /// <param name="MsgCode">Message Code 파라미터 </param>
        public bool CompareNumberic(int CompRow, string CompCol, int ByCompRow, string ByCompCol, string MsgCode)
        {
            // The result stays true unless a check below fails or a case returns early.
            bool rtnBoolean = true;
            // Both cells must be non-null; otherwise the method returns false without showing a
            // message.
            if (this.Rows[CompRow].Cells[CompCol] != null && this.Rows[ByCompRow].Cells[ByCompCol] != null)
            {
                // The two band-0 header captions are read up front. They become the message
                // arguments, with the ByComp caption passed first and the Comp caption second.
                string str1 = this.DisplayLayout.Bands[0].Columns[CompCol].Header.Caption;
                string str2 = this.DisplayLayout.Bands[0].Columns[ByCompCol].Header.Caption;
                // Both columns must share the same type. Int16, Int32 and Double are tried in that
                // order. Any other pairing, such as Int16 against Int32 or two Decimal columns,
                // falls through to the final else and returns false with no message.
                if ((this.Rows[CompRow].Cells[CompCol].Column.DataType == Type.GetType("System.Int16")) && (this.Rows[ByCompRow].Cells[ByCompCol].Column.DataType == Type.GetType("System.Int16")))
                {
                    // Parses the cell's displayed Text, not its Value. A blank cell therefore
                    // makes Parse throw out of this method.
                    int Int1 = short.Parse(this.Rows[CompRow].Cells[CompCol].Text.Trim());
                    int Int2 = short.Parse(this.Rows[ByCompRow].Cells[ByCompCol].Text.Trim());
                    // The check fails when the first value is smaller. For example, 5 against 8
                    // shows the message and returns false, while 8 against 5 or 5 against 5
                    // passes.
                    if (Int1 < Int2)
                    {
                        this._view.DisplayMsgBox(MsgCode, MessageBoxButtons.OK, str2, str1);
                        rtnBoolean = false;
                    }
                }
                else if ((this.Rows[CompRow].Cells[CompCol].Column.DataType == Type.GetType("System.Int32")) && (this.Rows[ByCompRow].Cells[ByCompCol].Column.DataType == Type.GetType("System.Int32")))
                {
                    int Int1 = int.Parse(this.Rows[CompRow].Cells[CompCol].Text.Trim());
                    int Int2 = int.Parse(this.Rows[ByCompRow].Cells[ByCompCol].Text.Trim());
                    if (Int1 < Int2)
                    {
                        this._view.DisplayMsgBox(MsgCode, MessageBoxButtons.OK, str2, str1);
                        rtnBoolean = false;
                    }
                }
                else if ((this.Rows[CompRow].Cells[CompCol].Column.DataType == Type.GetType("System.Double")) && (this.Rows[ByCompRow].Cells[ByCompCol].Column.DataType == Type.GetType("System.Double")))
                {
                    double Int1 = Convert.ToDouble(this.Rows[CompRow].Cells[CompCol].Text.Trim());
                    double Int2 = Convert.ToDouble(this.Rows[ByCompRow].Cells[ByCompCol].Text.Trim());
                    if (Int1 < Int2)
                    {
                        this._view.DisplayMsgBox(MsgCode, MessageBoxButtons.OK, str2, str1);
                        rtnBoolean = false;
                    }
                }
                else
                {
                    // Returns at once for mismatched or unsupported column types, skipping
                    // rtnBoolean.
                    return false;
                }
            }
            else
            {
                // A null cell counts as a failed check, but no message is shown.
                rtnBoolean = false;
            }
            return rtnBoolean;
        }

        /// <summary>
        /// Text 데이터 비교
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        public bool CompareText(int CompRow, string CompCol, int ByCompRow, string ByCompCol)
        {
            return CompareText(CompRow, CompCol, ByCompRow, ByCompCol, "970023");
        }

        /// <summary>
        /// Text 데이터 비교(Message Code 파라미터 추가)
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        /// <param name="MsgCode">Message Code 파라미터</param>
        public bool CompareText(int CompRow, string CompCol, int ByCompRow, string ByCompCol, string MsgCode)
        {
            // The result starts true, and the text check below only ever clears it.
            bool rtnBoolean = true;
            if (this.Rows[CompRow].Cells[CompCol] != null && this.Rows[ByCompRow].Cells[ByCompCol] != null)
            {
                // When either column is not a string column, no branch runs and the method returns
                // true. The numeric and date checks return false in that case.
                if ((this.Rows[CompRow].Cells[CompCol].Column.DataType == Type.GetType("System.String"))
                    && (this.Rows[ByCompRow].Cells[ByCompCol].Column.DataType == Type.GetType("System.String")))
                {
                    string str1 = this.Rows[CompRow].Cells[CompCol].Text.Trim();
                    string str2 = this.Rows[ByCompRow].Cells[ByCompCol].Text.Trim();
                    // string.Compare is culture-sensitive and case-sensitive. For example, "B"
                    // against "A" is positive and fails, "A" against "B" passes, and equal texts
                    // pass.
                    int CompReturn = string.Compare(str1, str2); //str1 < str2 => -1
                    if (CompReturn > 0)
                    {
                        string Src = this.DisplayLayout.Bands[0].Columns[CompCol].Header.Caption;
                        string Dist = this.DisplayLayout.Bands[0].Columns[ByCompCol].Header.Caption;
                        // Captions are read only on failure, in the same ByComp-then-Comp order
                        // used by the numeric check.
                        this._view.DisplayMsgBox(MsgCode, MessageBoxButtons.OK, Dist, Src);
                        rtnBoolean = false;
                    }
                }
            }
            else
            {
                rtnBoolean = false;
            }
            return rtnBoolean;
        }

        /// <summary>
        /// DateTime 데이터 비교
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        public bool CompareDateTime(int CompRow, string CompCol, int ByCompRow, string ByCompCol)
        {
            // Forwards with the same default message code as the other shorthands.
            return CompareDateTime(CompRow, CompCol, ByCompRow, ByCompCol, "970023");
        }

        /// <summary>
        /// DateTime 데이터 비교(Message Code 파라미터 추가)
        /// </summary>
        /// <param name="CompRow">AS-IS</param>
        /// <param name="CompCol">AS-IS</param>
        /// <param name="ByCompRow">TO-BE</param>
        /// <param name="ByCompCol">TO-BE</param>
        /// <param name="MsgCode">Message Code 파라미터</param>
        public bool CompareDateTime(int CompRow, string CompCol, int ByCompRow, string ByCompCol, string MsgCode)
        {
            // The result stays true unless the date check fails or the types do not match.
            bool rtnBoolean = true;
            if (this.Rows[CompRow].Cells[CompCol] != null && this.Rows[ByCompRow].Cells[ByCompCol] != null)
            {
                if ((this.Rows[CompRow].Cells[CompCol].Column.DataType == Type.GetType("System.DateTime")) && (this.Rows[ByCompRow].Cells[ByCompCol].Column.DataType == Type.GetType("System.DateTime")))
                {
                    // Parses the displayed text with the current culture. A blank or partly filled
                    // cell makes DateTime.Parse throw.
                    DateTime Date1 = DateTime.Parse(this.Rows[CompRow].Cells[CompCol].Text.Trim());
                    DateTime Date2 = DateTime.Parse(this.Rows[ByCompRow].Cells[ByCompCol].Text.Trim());
                    int CompReturn = DateTime.Compare(Date1, Date2);
                    // The check fails when the first date is later than the second. Equal dates
                    // and an earlier first date pass.
                    if (CompReturn > 0)
                    {
                        string str1 = this.DisplayLayout.Bands[0].Columns[CompCol].Header.Caption;
                        string str2 = this.DisplayLayout.Bands[0].Columns[ByCompCol].Header.Caption;
                        this._view.DisplayMsgBox(MsgCode, MessageBoxButtons.OK, str2, str1);
                        rtnBoolean = false;
                    }
                }
                else
                {
                    // Non-DateTime column pairs return false without a message.
                    return false;
                }
            }
            else
            {
                // A null cell gives false with no message.
                rtnBoolean = false;
            }
            return rtnBoolean;
        }
        #endregion

        #region 기타 메소드
        /// <summary>
        /// 지정한 컬럼을 password중요 보호 컬럼설정.<br />
        /// PK-Encoding 보호 컬럼으로 설정시 사용.<br />
        /// PASSWORD중요 보호 컬럼설정시 무조건 ‘*’을 표시
        /// </summary>
        /// <param name="columnName">지정한 컬럼 명</param>
        public void SSSetEditPassword(string columnName)
        {
            // A new text editor is created on each call and attached to the band-0 column. Every
            // cell of that column then draws its text as '*', while the cell values themselves
            // stay unchanged.
            UltraTextEditor passWordEdit = new UltraTextEditor();
            UltraGridColumn passWordCol = this.DisplayLayout.Bands[0].Columns[columnName];
            passWordEdit.PasswordChar = '*';
            passWordCol.EditorControl = passWordEdit;
        }

        #endregion

        #region 이벤트 핸들러 메서드
        /// <summary>
        /// Handlers are stored in the control's Events list under EVENT_HeaderCheckBox. Any code
        /// raising this event must look them up with that same key.
        /// </summary>
        [Description("HeaderCheckBoxClick")]
        [Category("uniGrid Event")]
        public event EventHandler HeaderCheckBoxClick
        {
            add
            {
                Events.AddHandler(EVENT_HeaderCheckBox, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_HeaderCheckBox, value);
            }
        }

        #endregion

        #region ChangeRowStatusMode 및 ChangeActiveCellValue Function
        /// <summary>
        /// 해당 Row의 IUD_Flag을 StatusMode값으로 변경한다.
        /// </summary>
        /// <param name="Rowindex">해당 Row Index</param>
        /// <param name="StatusMode">Current Status</param>
        public void ChangeRowStatusMode(int Rowindex, enumDef.RowStatusMode StatusMode)
        {
            // ChangeStatusMode is set before any flag is written. Only the NORMAL branch sets it
            // back to false; the other modes, and an unmatched mode such as None, leave it true.
            ChangeStatusMode = true;

            if (this.Rows[Rowindex] != null)
            {
                switch (StatusMode)
                {
                    case enumDef.RowStatusMode.CREATED:
                        // Writing the flag cell and then calling EndEdit on the row's DataRowView
                        // commits the pending edit into the bound DataRow. The cast throws if the
                        // row is not bound through a DataView.
                        this.Rows[Rowindex].Cells[_IUD_ColNm].Value = "C";
                        ((DataRowView)this.Rows[Rowindex].ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.UPDATED:
                        this.Rows[Rowindex].Cells[_IUD_ColNm].Value = "U";
                        ((DataRowView)this.Rows[Rowindex].ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.DELETED:
                        this.Rows[Rowindex].Cells[_IUD_ColNm].Value = "D";
                        ((DataRowView)this.Rows[Rowindex].ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.NORMAL:
                        // NORMAL clears the flag and calls AcceptChanges on the DataRow. This
                        // makes its RowState Unchanged, so the row no longer counts as a pending
                        // change.
                        this.Rows[Rowindex].Cells[_IUD_ColNm].Value = "";

                        ((DataRowView)this.Rows[Rowindex].ListObject).Row.AcceptChanges();

                        // Redraws the row image for this single row only, since the start and end
                        // index are both Rowindex.
                        redrawAllRowImage(Rowindex, Rowindex, false);
                        ChangeStatusMode = false;
                        break;
                }
            }
        }

        /// <summary>
        /// ActiveCell의 Value를 returnValue로 변경, ActiveCell의 Flag(IUD_Flag)도 "U"(UPDATED)로 변경한다.
        /// </summary>
        /// <param name="TypedColumnName">Value를 변경하려는 칼럼명</param>
        /// <param name="returnValue">Value를 변경할 Value</param>
        public void ChangeActiveCellValue(string TypedColumnName, string returnValue)
        {
            // Forwards with UPDATED, so the row is flagged "U" before the value is written.
            ChangeActiveCellValue(TypedColumnName, returnValue, enumDef.RowStatusMode.UPDATED);
        }

        /// <summary>
        /// ActiveCell의 Value를 returnValue로 변경하고, ActiveCell의 Flag(IUD_Flag)를 StatusMode값으로 변경한다.
        /// </summary>
        /// <param name="TypedColumnName">Value를 변경하려는 칼럼명</param>
        /// <param name="returnValue">Value를 변경할 Value</param>
        /// <param name="StatusMode">Flag를 변경할 ENUM</param>
        public void ChangeActiveCellValue(string TypedColumnName, string returnValue, enumDef.RowStatusMode StatusMode)
        {
            // ChangeStatusMode is set to true here for every mode, and this method never resets
            // it, including for NORMAL.
            ChangeStatusMode = true;
            // With no active row, nothing is written apart from ChangeStatusMode.
            if (this.ActiveRow != null)
            {
                switch (StatusMode)
                {
                    case enumDef.RowStatusMode.CREATED:
                        this.ActiveRow.Cells[_IUD_ColNm].Value = "C";
                        ((DataRowView)this.ActiveRow.ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.UPDATED:
                        this.ActiveRow.Cells[_IUD_ColNm].Value = "U";
                        ((DataRowView)this.ActiveRow.ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.DELETED:
                        this.ActiveRow.Cells[_IUD_ColNm].Value = "D";
                        ((DataRowView)this.ActiveRow.ListObject).EndEdit();
                        break;
                    case enumDef.RowStatusMode.NORMAL:
                        // As in ChangeRowStatusMode, NORMAL clears the flag and accepts the row's
                        // changes, but this happens before the value below is written.
                        this.ActiveRow.Cells[_IUD_ColNm].Value = "";
                        ((DataRowView)this.ActiveRow.ListObject).Row.AcceptChanges();
                        break;
                }
                // The value is written after the flag. If TypedColumnName is the flag column
                // itself, returnValue replaces the flag that was just set.
                this.ActiveRow.Cells[TypedColumnName].Value = returnValue;
            }
        }
        #endregion

        #region Merge함수 Overloading

        /// <summary>
        /// 그리드와 데이터셋을 Merge한다. Row정보중에 IUD_Flag("CRUD")의 상태가 지정한 상태와 같지 않을 경우의 Flag를 설정한다.
        /// </summary>
        /// <param name="destDt">추가하려는 Grid의 DataTable</param>
        /// <param name="sourceDt">추가하려는 DataTable</param>
        /// <param name="StatusMode">지정한 RowStatusMode(Flag)값</param>
        /// <param name="SchemaAction">Merge시킬 DataSet의 SchemaAction</param>
        public void MergeDataSet(DataTable destDt, DataTable sourceDt, enumDef.RowStatusMode StatusMode, MissingSchemaAction SchemaAction)
        {
            // A null source makes the whole call a no-op. destDt is used without a null check.
            if (sourceDt != null)
            {
                string sRowFlag = string.Empty;
                // Maps the mode to its one-letter flag. None matches no case, so sRowFlag stays
                // empty, and the check at the stamping loop skips writing flags.
                switch (StatusMode)
                {
                    case enumDef.RowStatusMode.CREATED:
                        sRowFlag = "C";
                        break;
                    case enumDef.RowStatusMode.UPDATED:
                        sRowFlag = "U";
                        break;
                    case enumDef.RowStatusMode.DELETED:
                        sRowFlag = "D";
                        break;
                    case enumDef.RowStatusMode.NORMAL:
                        sRowFlag = "";
                        break;
                }

                // The flag column is detected by Caption, and the search stops at the first match.
                bool blnCheckIUDFlag = false;
                for (int i = 0; i < sourceDt.Columns.Count; i++)
                {
                    if (sourceDt.Columns[i].Caption.Equals(_IUD_ColNm))
                    {
                        blnCheckIUDFlag = true;
                        break;
                    }
                }
                // The _Row_Num column is removed from the caller's own table, which is changed in
                // place, so it is not merged into destDt.
                for (int i = 0; i < sourceDt.Columns.Count; i++)
                {
                    if (sourceDt.Columns[i].ColumnName.Equals(_Row_Num))
                    {
                        sourceDt.Columns.Remove(_Row_Num);
                        break;
                    }
                }
               
                if (!blnCheckIUDFlag)
                {
                    // Adds a string flag column when none was found, so that the stamping loop has
                    // a target column.
                    sourceDt.Columns.Add(_IUD_ColNm, typeof(string));
                }

                // Every source row is stamped with the mode's flag. Under None, existing flag
                // values are kept, and a freshly added flag column stays DBNull.
                if (StatusMode != enumDef.RowStatusMode.None)
                {
                    for (int i = 0; i < sourceDt.Rows.Count; i++)
                    {
                        sourceDt.Rows[i][_IUD_ColNm] = sRowFlag;
                    }
                }

                // RowStatusMode(Created)일 때만 flag불러오기 처리
                if (enumDef.RowStatusMode.CREATED == StatusMode)
                {
                    // For CREATED, a copy is used so the caller's row states survive.
                    // AcceptChanges on the copy turns every remaining row into Unchanged and drops
                    // rows marked Deleted.
                    DataTable dt = sourceDt.Copy();
                    dt.AcceptChanges();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // SetAdded only accepts Unchanged rows, hence this check. After
                        // AcceptChanges every row qualifies, so all rows become Added and reach
                        // destDt counted as inserts.
                        if (dt.Rows[i].RowState == DataRowState.Unchanged)
                        {
                            dt.Rows[i].SetAdded();
                        }
                    }

                    // preserveChanges is true. When destDt has a primary key, source rows with the
                    // same key update the existing rows instead of being appended.
                    destDt.Merge(dt, true, SchemaAction);
                }
                else
                {
                    // For other modes the source is merged directly, and its rows keep whatever
                    // row states they already had.
                    destDt.Merge(sourceDt, true, SchemaAction);
                }
            }
        }

        /// <summary>
        /// 그리드와 데이터셋을 Merge한다. Row정보중에 IUD_Flag("CRUD")의 상태가 지정한 상태와 같지 않을 경우의 Flag를 설정한다.
        /// </summary>
        /// <param name="destDt">추가하려는 Grid의 DataTable</param>
        /// <param name="sourceDt">추가하려는 DataTable</param>
        /// <param name="StatusMode">지정한 RowStatusMode(Flag)값</param>
        /// <param name="SchemaAction">Merge시킬 DataSet의 SchemaAction</param>
        /// <param name="toCurrentRow">현재 Row 다음에 삽입 여부</param>
        public void MergeDataSet(DataTable destDt, DataTable sourceDt, enumDef.RowStatusMode StatusMode, MissingSchemaAction SchemaAction, bool toCurrentRow)
        {
            // Prepares the source exactly like the four-argument overload: null check, flag
            // mapping, flag column check, _Row_Num removal and stamping. Only the CREATED
            // placement differs.
            if (sourceDt != null)
            {
                string sRowFlag = string.Empty;

                switch (StatusMode)
                {
                    case enumDef.RowStatusMode.CREATED:
                        sRowFlag = "C";
                        break;
                    case enumDef.RowStatusMode.UPDATED:
                        sRowFlag = "U";
                        break;
                    case enumDef.RowStatusMode.DELETED:
                        sRowFlag = "D";
                        break;
                    case enumDef.RowStatusMode.NORMAL:
                        sRowFlag = "";
                        break;
                }

                bool blnCheckIUDFlag = false;
                for (int i = 0; i < sourceDt.Columns.Count; i++)
                {
                    if (sourceDt.Columns[i].Caption.Equals(_IUD_ColNm))
                    {
                        blnCheckIUDFlag = true;
                        break;
                    }
                }

                for (int i = 0; i < sourceDt.Columns.Count; i++)
                {
                    if (sourceDt.Columns[i].ColumnName.Equals(_Row_Num))
                    {
                        sourceDt.Columns.Remove(_Row_Num);
                        break;
                    }
                }

                if (!blnCheckIUDFlag)
                {
                    sourceDt.Columns.Add(_IUD_ColNm, typeof(string));
                }

                if (StatusMode != enumDef.RowStatusMode.None)
                {
                    for (int i = 0; i < sourceDt.Rows.Count; i++)
                    {
                        sourceDt.Rows[i][_IUD_ColNm] = sRowFlag;
                    }
                }

                if (enumDef.RowStatusMode.CREATED == StatusMode)
                {
                    DataTable dt = sourceDt.Copy();
                    dt.AcceptChanges();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].RowState == DataRowState.Unchanged)
                        {
                            dt.Rows[i].SetAdded();
                        }
                    }

                    // With toCurrentRow, CREATED rows are inserted right after the grid's current
                    // active row instead of being appended by Merge.
                    if (toCurrentRow)
                    {
                        // Cloning destDt gives an empty table with destDt's column order. Merging
                        // into it lines the source columns up by name, so the copy by position
                        // below fits destDt. For example, source columns (NAME, CODE) land as
                        // destDt's (CODE, NAME, flag).
                        DataTable d1 = destDt.Clone();
                        d1.Merge(dt, true, SchemaAction);

                        // Uses the grid row index as a DataTable position. The two agree only
                        // while the grid shows the table's rows in table order.
                        int iRowIndex = this.currentActiveRow.Index;
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            DataRow insDr = destDt.NewRow();
                            for (int c = 0; c < d1.Columns.Count; c++)
                            {
                                insDr[c] = d1.Rows[r][c];
                            }
                            // The pre-increment places the first row at the active index plus one.
                            // With an active index of 3 and two rows, they land at positions 4 and
                            // 5, in source order, as new Added rows.
                            destDt.Rows.InsertAt(insDr, ++iRowIndex);
                        }

                        // The values were already copied into destDt's new rows, so the scratch
                        // table is emptied.
                        d1.Clear();
                    }
                    else
                    {
                        // Without toCurrentRow, the prepared Added rows are merged as in the
                        // shorter overload.
                        destDt.Merge(dt, true, SchemaAction);
                    }
                }
                else
                {
                    // Non-CREATED modes merge the stamped source directly.
                    destDt.Merge(sourceDt, true, SchemaAction);
                }
            }
        }
        #endregion

        #region GridCodeName
        /// <summary>
        /// Active cell에 포함된 value의 Name을 popup window에서 조회한 값으로 name column update(text box)<br />
        /// grid의 row에 따라서 각각 다른 popup을 수행해야 하므로.
        /// </summary>
        /// <remarks>
        /// update 전 BeforePopupOpen event 발생 <br/>
        /// update 후 AfterPopupClosed 발생 <br/>
        /// BeforePopupOpen 발생시 Cancel = true로 방문하면 popup실행 되지 않음. <br/>
        /// <b>참고) InContainer파일 AppFramework 1.2.1 이전버전과는 달리 ctrl + c 기능이 지원되지 않음.</b>
        /// </remarks>
        public void UpdatePopupNameByCode()
        {
            // Does nothing when no cell is active; otherwise it works on the active cell.
            if (this.ActiveCell == null)
            {
                return;
            }
            UpdatePopupNameByCode(this.ActiveCell);
        }

        /// <summary>
        /// 지정한 activeCell에 포함된 value의 Name을 popup window에서 조회한 값으로 name column update(text box)<br />
        /// grid의 row에 따라서 각각 다른 popup을 수행해야 하므로.
        /// </summary>
        /// <param name="activeCell">Active Cell</param>
        public void UpdatePopupNameByCode(UltraGridCell activeCell)
        {
            // The given cell is made the grid's active cell first, because the private overload
            // and SilentPopup read ActiveCell and ActiveRow. The null check then reads back that
            // assignment.
            this.ActiveCell = activeCell;
            if (this.ActiveCell == null)
            {
                return;
            }

            // Upper-casing matches the keys stored by SetPopupMasterInfo. Columns with no pair are
            // ignored silently.
            string columnKey = this.ActiveCell.Column.Key.ToUpper();
            if (_CodeNamePair.ContainsKey(columnKey))
            {
                CodeNamePair cnp = _CodeNamePair[columnKey];
                UpdatePopupNameByCode(cnp);
            }
        }

        /// <summary>
        /// Looks up the name for the row's code. One matching result row fills the row. No match
        /// either opens the interactive popup or clears the name. A blank code clears the name
        /// directly.
        /// </summary>
        private void UpdatePopupNameByCode(uniGrid.CodeNamePair cnp)
        {
            if (this.ActiveCell == null)
            {
                return;
            }

            // The cell is captured before any event runs, so writes go to this row even if a
            // handler moves the grid's active cell.
            UltraGridCell activeCell = this.ActiveCell;

            // A null or empty code skips the query and goes to the final else, which clears the
            // name.
            if (this.ActiveCell.Row.Cells[cnp.CodeField].Value != null 
                && !this.ActiveCell.Row.Cells[cnp.CodeField].Value.ToString().Equals(string.Empty))
            {
                DataSet ds = new DataSet();
                // SilentPopup fills PopupResult.Data only when its query runs. When it returns
                // early, Data stays as CreateRunningInfo left it.
                PopupRunningInfo popupRunningInfo = CreateRunningInfo();
                SilentPopup(popupRunningInfo, cnp);

                ds = (DataSet)popupRunningInfo.PopupResult.Data;

                // Exactly one result row counts as a match. Zero rows, several rows or a null
                // result go to the no-match branch.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count.Equals(1))
                {   
                    // A result with two or more columns is read as code and name, and
                    // AfterPopupClosed handlers receive it before anything is written.
                    if (ds.Tables[0].Columns.Count > 1)
                    {
                        AfterPopupCloseEventHandler afterPopupCloseEventHandler = (AfterPopupCloseEventHandler)Events[EVENT_AfterPopupClosed];
                        if (afterPopupCloseEventHandler != null)
                        {
                            AfterPopupCloseEventArgs afterPopupCloseEventArgs = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);
                            afterPopupCloseEventHandler(this, afterPopupCloseEventArgs);
                        }

                        if (activeCell == null)
                        {
                            return;
                        }

                        // Code and name are written back here only when the pair has an
                        // AutoPopupID. Without one, only the event handlers see the result.
                        if (!string.IsNullOrEmpty(cnp.AutoPopupID))
                        {
                            // The code is taken from result column 0 and the name from column 1,
                            // by position rather than by column name.
                            string code = ds.Tables[0].Columns[0].ColumnName;
                            activeCell.Row.Cells[cnp.CodeField].Value = ds.Tables[0].Rows[0][code].ToString();

                            if (!string.IsNullOrEmpty(cnp.NameField))
                            {
                                // The name is written only when the NameField column exists in
                                // band 0, so an unknown NameField is skipped silently.
                                if (this.DisplayLayout.Bands[0].Columns.Exists(cnp.NameField))
                                {
                                    string name = ds.Tables[0].Columns[1].ColumnName;
                                    activeCell.Row.Cells[cnp.NameField].Value = ds.Tables[0].Rows[0][name].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single-column result is read as the name alone, and the code cell is
                        // left as typed.
                        if (this.DisplayLayout.Bands[0].Columns.Exists(cnp.NameField))
                        {
                            activeCell.Row.Cells[cnp.NameField].Value = ds.Tables[0].Rows[0][0].ToString();
                        }
                    }
                }
                else
                {
                    // On no match, AutoShowPopup "Y" opens the popup only if a BeforePopupOpen
                    // handler is registered or an AutoPopupID is set. If neither holds, the name
                    // is left as it was.
                    if (cnp.AutoShowPopup == "Y")
                    {
                        BeforePopupOpenEventHandler beforePopupOpenEventHandler = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
                        if (beforePopupOpenEventHandler != null || !string.IsNullOrEmpty(cnp.AutoPopupID))
                        {
                            // A fresh running info is created for the interactive popup, so the
                            // silent query's result is not passed on.
                            popupRunningInfo = CreateRunningInfo();

                            OpenPopup(popupRunningInfo);
                            // PopupClosed processes the running info after OpenPopup, so this
                            // order must stay.
                            PopupClosed(popupRunningInfo);
                        }
                    }
                    else
                    {
                        if (this.DisplayLayout.Bands[0].Columns.Exists(cnp.NameField))
                        {
                            // Clears the name when there is no single match and the popup is not
                            // set to show automatically.
                            activeCell.Row.Cells[cnp.NameField].Value = string.Empty;
                        }
                    }
                }
            }
            else
            {
                if (this.DisplayLayout.Bands[0].Columns.Exists(cnp.NameField))
                {
                    activeCell.Row.Cells[cnp.NameField].Value = string.Empty;
                }
            }
        }

        private void SilentPopup(PopupRunningInfo popupRunningInfo, miraVio.AppFramework.UI.Controls.uniGrid.CodeNamePair cnp)
        {
            // Handlers are invoked only when the pair has no AutoPopupID. With an AutoPopupID,
            // Cancel is read from args that no handler has seen.
            BeforePopupOpenEventHandler beforePopupOpenEventHandler = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];
            if (beforePopupOpenEventHandler != null)
            {
                BeforePopupOpenEventArgs beforePopupOpenEventArgs = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);
                if(string.IsNullOrEmpty(cnp.AutoPopupID))
                    beforePopupOpenEventHandler(this, beforePopupOpenEventArgs); // Cancel 사용전 AutoPopupID 존재시 미사용
                if (beforePopupOpenEventArgs.Cancel)
                {
                    // A cancel returns before any query, leaving PopupResult.Data untouched.
                    return;
                }
            }

            string strSQL = string.Empty;

            // When SQLFromStatements is set, the query goes through CommonPopupDataManager.
            // Otherwise it runs the pair's StatementID through GeneralDataAccessControler.
            if (popupRunningInfo.ParentData.SQLFromStatements != null)
            {
                // The returned running info replaces the local reference, and the result is later
                // stored on that returned object.
                popupRunningInfo = this._view.AddPopupPassWhere(popupRunningInfo, cnp.IgnoreSQLWhere, cnp.AddPopupPassWhere);

                // The first query passes the untrimmed code in the third argument with the "="
                // operator and an empty fourth argument.
                DataSet dataSet = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData, "=", this.ActiveRow.Cells[cnp.CodeField].Value.ToString(), string.Empty, true, ref strSQL, CommonVariable.gCharSQLSet.Equals("U"));

                // When the first query gives null or no rows, a second query passes the trimmed
                // code in the fourth argument instead. This runs only for a non-blank code.
                if (dataSet == null || dataSet.Tables[0].Rows.Count.Equals(0))
                {
                    if (!string.IsNullOrEmpty(this.ActiveRow.Cells[cnp.CodeField].Value.ToString().Trim()))
                    {
                        dataSet = CommonPopupDataManager.CPQuery(popupRunningInfo.ParentData, "=", string.Empty, this.ActiveRow.Cells[cnp.CodeField].Value.ToString().Trim(), true, ref strSQL, CommonVariable.gCharSQLSet.Equals("U"));
                    }
                }
                // The result is stored even when it is null or empty, and the caller's row-count
                // check sends those cases to the no-match branch.
                popupRunningInfo.PopupResult.Data = dataSet;
            }
            else
            {
                // Without a StatementID there is nothing to run, and no result is stored.
                if (string.IsNullOrEmpty(cnp.StatementID))
                {
                    return;
                }

                string[] dgStatements = new string[1];
                dgStatements[0] = cnp.StatementID;

                // The jagged array holds one parameter list, matching the single statement.
                string[][] userParameters = new string[1][];

                // Existing UserParameters are passed unquoted, each padded with a space on both
                // sides. Otherwise the code is quoted and any apostrophe doubled, so ab'c becomes
                // " 'ab''c' ".
                if (popupRunningInfo.ParentData.UserParameters != null) // employee popup 처럼 2개 이상의 where-condition을 이용하는 popup으로 변경시 user-parameter를 2개 이상 설정.
                {
                    userParameters[0] = new string[popupRunningInfo.ParentData.UserParameters.Length];
                    for (int j = 0; j < popupRunningInfo.ParentData.UserParameters.Length; j++)
                    {
                        userParameters[0][j] = string.Format(" {0} ", popupRunningInfo.ParentData.UserParameters[j]);
                    }
                }
                else
                {
                    userParameters[0] = new string[1];
                    userParameters[0][0] = string.Format(" '{0}' ", this.ActiveRow.Cells[cnp.CodeField].Value.ToString().Replace("'", "''"));
                }

                DataSet dSet = GeneralDataAccessControler.DBAgentQryRS(dgStatements, userParameters);
                // The result is stored only when its first table has rows. An empty result leaves
                // Data as it was.
                if (dSet != null && dSet.Tables[0].Rows.Count > 0)
                {
                    popupRunningInfo.PopupResult.Data = dSet;
                }
            }
        }

        /// <summary>
        /// code 값을 update할때 name값이 자동으로 update된다.
        /// </summary>
        [Description("Occurs when change code in the Code column.")]
        [Category("MIRAVIO")]
        public event BeforeCodeNameEventHandler BeforeCodeName
        {
            // Handlers are kept in the Events list under EVENT_BeforeCodeName, and the raising
            // code must read them from the same key.
            add
            {
                Events.AddHandler(EVENT_BeforeCodeName, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_BeforeCodeName, value);
            }
        }

        /// <summary>
        /// code 값을 update하고 난 후 name값이 자동으로 update된다.
        /// </summary>
        [Category("MIRAVIO")]
        [Description("Occurs when change code in the Code column.")]
        public event AfterCodeNameEventHandler AfterCodeName
        {
            // Stored under EVENT_AfterCodeName, separate from the BeforeCodeName handlers.
            add
            {
                Events.AddHandler(EVENT_AfterCodeName, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_AfterCodeName, value);
            }
        }

        #endregion

        public void SetColumnMasked(string colID,object MaskImage)
        {
            // One editor is shared by every cell it is attached to below.
            UltraTextEditor MaskedEditor = new UltraTextEditor();
            MaskedEditor.PasswordChar = '*';  
            // Only the top-level rows present at call time are covered; rows added later do not
            // get the masked editor.
            foreach(UltraGridRow row in this.Rows)
            {
                UltraGridCell PWCell = row.Cells[colID];
                // Cells are locked against editing as well as masked.
                PWCell.Activation = Activation.NoEdit;
                PWCell.EditorControl = MaskedEditor;
            }
        }
        /// <summary>
        /// Fills an empty date cell with the current date and time when its dropdown list closes.
        /// </summary>
        private void uniGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // column에 데이타가 없을 경우 시스탬(날짜)으로 강제로 적용
            if (e.Cell.Column.DataType == Type.GetType("System.DateTime"))
            {
                // "____" appears in the text of an unfilled mask, so a cleared mask counts as
                // empty just like a null value.
                if (e.Cell.Text.Contains("____") || e.Cell.Value == null)
                {
                    e.Cell.Value = DateTime.Now;
                }
            }
        }

        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The _htColumn reference is dropped before the components and base class are
            // disposed.
            _htColumn = null;

            // Container components are disposed only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // uniGrid
            // 
            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uniGrid_AfterCellListCloseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region SpreadSheet변환 메서드

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// Maximum는 int.MaxValue로 Minimum은 int.MinValue로 설정됩니다.(64bit precision을 표현함)
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        public void SSSetFloat(string ColumnKey, string Caption, object pFormat, enumDef.FieldType FieldType)
        {
            // Each float shorthand fills in defaults and ends at the eleven-argument overload:
            // COLUMN_WIDTH_FLOAT, right alignment, separator on, PosZero.None and the int range.
            SSSetFloat(ColumnKey, Caption, COLUMN_WIDTH_FLOAT, pFormat, FieldType, enumDef.HAlign.Right, true, enumDef.PosZero.None, int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// Maximum는 int.MaxValue로 Minimum은 int.MinValue로 설정됩니다.(64bit precision을 표현함)
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="Width">칼럼의 폭</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        public void SSSetFloat(string ColumnKey, string Caption, int Width, object pFormat, enumDef.FieldType FieldType)
        {
            // Same defaults, but with a caller-given width.
            SSSetFloat(ColumnKey, Caption, Width, pFormat, FieldType, enumDef.HAlign.Right, true, enumDef.PosZero.None, int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// Maximum는 int.MaxValue로 Minimum은 int.MinValue로 설정됩니다.(64bit precision을 표현함)
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        /// <param name="PosZero">0인 경우에 처리 여부 지정</param>
        public void SSSetFloat(string ColumnKey, string Caption, object pFormat, enumDef.FieldType FieldType, enumDef.PosZero PosZero)
        {
            // Same defaults as the shortest form, with a caller-given zero handling.
            SSSetFloat(ColumnKey, Caption, COLUMN_WIDTH_FLOAT, pFormat, FieldType, enumDef.HAlign.Right, true, PosZero, int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// 최대값과 최소값을 설정할수 있는 함수.
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        /// <param name="minValue">최소값</param>
        /// <param name="maxValue">최대값</param>
        public void SSSetFloat(string ColumnKey, string Caption, object pFormat, enumDef.FieldType FieldType, int minValue, int maxValue)
        {
            // Same defaults as the shortest form, with a caller-given range.
            SSSetFloat(ColumnKey, Caption, COLUMN_WIDTH_FLOAT, pFormat, FieldType, enumDef.HAlign.Right, true, enumDef.PosZero.None, minValue, maxValue);
        }

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// 최대값과 최소값을 설정할수 있는 함수.
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        /// <param name="HAlign">가로 정렬</param>
        /// <param name="FloatSeparator">1000단위 구분 설정</param>
        /// <param name="PosZero">0인 경우 처리 여부 지정</param>
        /// <param name="minValue">최소값</param>
        /// <param name="maxValue">최대값</param>
        public void SSSetFloat(string ColumnKey, string Caption, object pFormat, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool FloatSeparator, enumDef.PosZero PosZero, int minValue, int maxValue)
        {
            // Only the width is defaulted here.
            SSSetFloat(ColumnKey, Caption, COLUMN_WIDTH_FLOAT, pFormat, FieldType, HAlign, FloatSeparator, PosZero, minValue, maxValue);
        }

        /// <summary>
        /// 지정한 Column의 Horizontal 정렬을 우측정렬설정,20자리소수점표시,필드에 길이는변동불가,-마이너스기능표시,소수점왼쪽에 1000단위별로콤마(,) 표시.<br />
        /// 최대값과 최소값을 설정할수 있는 함수.
        /// </summary>
        /// <param name="ColumnKey">지정한 Column의 키</param>
        /// <param name="Caption">칼럼의 해더명</param>
        /// <param name="Width">칼럼의 폭</param>
        /// <param name="pFormat">Format</param>
        /// <param name="FieldType">FieldType</param>
        /// <param name="HAlign">가로 정렬</param>
        /// <param name="FloatSeparator">1000단위 구분 설정</param>
        /// <param name="PosZero">0인 경우 처리 여부 지정</param>
        /// <param name="minValue">최소값</param>
        /// <param name="maxValue">최대값</param>
        public void SSSetFloat(string ColumnKey, string Caption, int Width, object pFormat, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool FloatSeparator, enumDef.PosZero PosZero, int minValue, int maxValue)
        {
            // Every SSSetFloat shown ends here, passing false as the final argument.
            SSSetFloat(ColumnKey, Caption, Width, pFormat, FieldType, HAlign, FloatSeparator, PosZero, minValue, maxValue, false);
        }
        #endregion
    }
}
