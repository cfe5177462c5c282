using System;
using System.Data;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : Infragistics.Win.UltraWinGrid.UltraGrid, Controls.uniControls.IUniInputControl, uniControls.IUniControl, uniControls.IJumpLabel, uniControls.IDrillDownDataContainer, uniControls.IOpenPopup{

        #region Grid용 Function

        public Boolean deleteRow()
        {
            // 조회에서는 사용 불가
            if (Search == Variables.enumDef.IsSearch.Yes)
                return false;

            if (this.ActiveRow == null)
                return false;
            SelectedRowsCollection oSelRows = this.Selected.Rows;
            int liTmpIndex = -1;
            if (oSelRows.Count > 0)
            {
                // Walks the selection backwards. Physically removing a "C" row then does not shift
                // the index of the selected rows still to be processed.
                for (int i = oSelRows.Count - 1; i > -1; i--)
                {
                    UltraGridRow ugSelRow = oSelRows[i];
                    // Activating each row before processing keeps ActiveRow on the row being
                    // deleted. After a "C" row is deleted, ActiveRow can become null, which the
                    // fallback below handles.
                    ugSelRow.Activate();
                    liTmpIndex = ugSelRow.Index;

                    ProcessDeleteOneRow(ugSelRow);
                }
            }
            else
            {

                liTmpIndex = ActiveRow.Index;

                ProcessDeleteOneRow(ActiveRow);

            }

            // This restores a selection after deletion. It keeps the active row if one survives.
            // Otherwise it selects the row above the last one processed, or the first row when
            // index 0 was processed. liTmpIndex holds the lowest processed index because the loop
            // runs downward.
            if (ActiveRow != null)
            {

                ActiveRow.Selected = true;
            }
            else if (liTmpIndex > 0 && liTmpIndex <= Rows.Count)
            {
                ActiveRow = Rows[liTmpIndex - 1];
                ActiveRow.Selected = true;
            }
            else if (liTmpIndex.Equals(0) && this.Rows.Count > 0)
            {
                ActiveRow = this.Rows[0];
                ActiveRow.Selected = true;
            }

            //Grid삭제후 관계 Master가 변한경우.
            if (DetailRelation != null && DetailRelation.RelativeGrid.ActiveRow != null)
            {
                // When this detail grid has become empty and its master row is still unsaved
                // (Added), the master key cells are made editable again. Each key cell is set to
                // required, locked or unlocked according to its field type.
                if (Rows.Count.Equals(0) && (DetailRelation.RelativeGrid.ActiveRow.ListObject as DataRowView).Row.RowState.Equals(DataRowState.Added))
                {
                    string[] MasterKeys = DetailRelation.MasterKeys.Split(',');
                    foreach (string key in MasterKeys)
                    {
                        switch (DetailRelation.RelativeGrid.GetColumnType(key)._FieldType)
                        {
                            case Variables.enumDef.FieldType.QueryFieldType: DetailRelation.RelativeGrid.SSSetRequired(key, DetailRelation.RelativeGrid.ActiveRow.Index, DetailRelation.RelativeGrid.ActiveRow.Index); break;
                            case Variables.enumDef.FieldType.MustFieldType: DetailRelation.RelativeGrid.SSSetRequired(key, DetailRelation.RelativeGrid.ActiveRow.Index, DetailRelation.RelativeGrid.ActiveRow.Index); break;
                            case Variables.enumDef.FieldType.NoEdit: DetailRelation.RelativeGrid.SpreadLock(key, DetailRelation.RelativeGrid.ActiveRow.Index, DetailRelation.RelativeGrid.ActiveRow.Index); break;
                            default: DetailRelation.RelativeGrid.SpreadUnLock(key, DetailRelation.RelativeGrid.ActiveRow.Index, DetailRelation.RelativeGrid.ActiveRow.Index); break;
                        }
                    }
                }
            }

            return true;
        }

        private void ProcessDeleteOneRow(UltraGridRow ugRow)
        {
            UltraGridCell U_Cell = ugRow.Cells[_IUD_ColNm];

            // The IUD flag in _IUD_ColNm drives the action. "C" (newly created) rows are removed
            // outright along with their related detail rows. "" and "U" rows are only marked "D"
            // so the delete is sent on save. A row already "D" is left as it is.
            if (U_Cell.Value.ToString() == "C")
            {
                UndoRelationRow(ugRow);

                ugRow.Delete();
            }
            else if (U_Cell.Value.ToString() == "")
            {
                U_Cell.Value = "D";

                SetStatusImage(ugRow.Index, "D");
            }
            else if (U_Cell.Value.ToString() == "U")
            {
                U_Cell.Value = "D";

                SetStatusImage(ugRow.Index, "D");
            }
        }

        public Boolean deleteRow(int row1, int row2)
        {
            if (Search == Variables.enumDef.IsSearch.Yes)
                return false;

            int itemp = 0;
            // Rows may be given in either order. They are swapped so that row1 <= row2.
            if (row1 > row2)
            {
                itemp = row1;
                row1 = row2;
                row2 = itemp;
            }
            int liTmpIndex = -1;
            // Processes from the higher index down so that removing "C" rows does not renumber
            // rows not yet visited. It stops with false at the first index past the end. Rows
            // above that index may already have been changed by then.
            for (int i = row2; i > row1 - 1; i--)
            {
                if (i >= Rows.Count)
                    return false;
                liTmpIndex = i;
                ProcessDeleteOneRow(Rows[i]);
            }

            if (ActiveRow != null)
            {
                ActiveRow.Selected = true;
            }
            else if (liTmpIndex > 0 && liTmpIndex <= Rows.Count)
            {
                ActiveRow = Rows[liTmpIndex - 1];
                ActiveRow.Selected = true;
            }
            else if (liTmpIndex.Equals(0) && this.Rows.Count > 0)
            {
                ActiveRow = this.Rows[0];
                ActiveRow.Selected = true;
            }
            return true;
        }

        private void UndoOneRow(UltraGridRow udRow)
        {
            DataRowView dr = (DataRowView)udRow.ListObject;
            DataRow tdr = dr.Row;
            tdr.RejectChanges();
        }


        private void UndoRelationRow(UltraGridRow udRow)
        {
            if (MasterRelation == null)
            {
              return;
            }

            UltraGrid detailGrid = MasterRelation.RelativeGrid;

            if (detailGrid == null)
                return;

            //Detail Grid Obj
            String tableType = detailGrid.DataSource.GetType().Name;

            DataTable detailDataTable;

            // The detail grid may be bound to a BindingSource wrapping a DataTable or to the
            // DataTable itself. Any other source fails the cast.
            if (tableType == "BindingSource")
            {
                detailDataTable = (DataTable)((BindingSource)detailGrid.DataSource).DataSource;
            }
            else
            {
                detailDataTable = (DataTable)detailGrid.DataSource;
            }

            //Delete Relation Rows
            List<DataRow> deletedRows = new List<DataRow>();
            string[] DetailKeys = MasterRelation.DetailKeys.Split(',');
            string[] MasterKeys = MasterRelation.MasterKeys.Split(',');

            // Deleting inside the foreach over Rows changes the collection only at the
            // AcceptChanges calls after it, because Delete() on an accepted row only marks its state.
            foreach (DataRow detailRow in detailDataTable.Rows)
            {
                // masterRowView is the master row being removed. It is the same on every pass, so its
                // key text could be built once.
                DataRowView masterRowView = (DataRowView)udRow.ListObject;
                String masterKeyText = "";
                String detailKeyText = "";
                // Keys are compared by joining their string values with no separator. "1"+"23" and
                // "12"+"3" therefore both match "123". DetailKeys and MasterKeys must be listed in
                // matching order.
                for (int i = 0; i < DetailKeys.Length; i++)
                {
                    detailKeyText += detailRow[DetailKeys[i]].ToString();
                }

                for (int i = 0; i < MasterKeys.Length; i++)
                {
                    masterKeyText += masterRowView[MasterKeys[i]].ToString();
                }

                if (detailKeyText == masterKeyText)
                {
                    // A pending change is accepted first so that Delete() marks the row Deleted
                    // and does not just revert an Added row. The AcceptChanges calls after the loop
                    // then remove the deleted rows from the detail table for good.
                    if (detailRow.RowState != DataRowState.Unchanged)
                    {
                        detailRow.AcceptChanges();

                    }
                    detailRow.Delete();
                    deletedRows.Add(detailRow);
                }
            }
            foreach (DataRow deletedRow in deletedRows)
            {
                deletedRow.AcceptChanges();
            }
        }

        private DataRow GetMachedDataRow(UltraGridRow udRow)
        {
            // Resetting ActiveRow to null and back appears to push pending cell edits into the
            // bound row before it is read.
            if (udRow == this.ActiveRow)
            {
                this.ActiveRow = null;
                this.ActiveRow = udRow;
            }


            object rowValue = udRow.Cells[_Row_Num].Value;
            if (rowValue == null)
            {
                return null;
            }

            DataTable obj = GetDataSourceAsDataTable(this.DataSource);

            // Builds a DataTable.Select filter by appending the raw value. The value must be
            // numeric or already formatted as a filter literal. Only the first match is returned.
            DataRow[] arrDataRow = obj.Select(_Row_Num + "=" + rowValue);
            if (arrDataRow.Length > 0)
            {
                return arrDataRow[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 행에 대한 삭제, 수정, 입력 처리
        /// </summary>
        /// <param name="utRow"></param> 변경대상 row
        private void ProcessUndoOneRow(UltraGridRow utRow)
        {
            // For a created row, its related detail rows are dropped and then RejectChanges is
            // called, which detaches an Added DataRow. Other rows are reverted to their original
            // values and their status icon is cleared.
            if (utRow.Cells[_IUD_ColNm].Value.ToString() == "C")
            {
                UndoRelationRow(utRow);

                UndoOneRow(utRow);
            }
            else
            {
                UndoOneRow(utRow);
                SetStatusImage(utRow.Index, "");
            }
        }

        /// <summary>
        /// 스프레드 상에서 UNDO 명령시 실행될 함수
        /// </summary>
        /// <returns></returns>
        public Boolean editUndo()
        {
            //조회 시에는 이 함수를 실행하지 않는다.
            if (Search == Variables.enumDef.IsSearch.Yes)
                return false;

            if (ActiveRow == null)
                return false;

            SelectedRowsCollection oSelRows = Selected.Rows;
            UltraGridRow ug = null;
            int liTmpIndex = -1;

            if (oSelRows.Count > 0)
            {
                // Backward order for the same reason as deleteRow. Undoing a "C" row removes it
                // from the grid.
                for (int i = oSelRows.Count - 1; i > -1; i--)
                {                
                    ug = oSelRows[i];
                    liTmpIndex = ug.Index;
                    ProcessUndoOneRow(ug);                
                }
            }
            else
            {
               ug = ActiveRow;
               liTmpIndex = ug.Index;
               ProcessUndoOneRow(ug);
            }

            if (ActiveRow != null)
            {
                ActiveRow.Selected = true;
            }
            else if (liTmpIndex > 0 && ActiveRow == null && liTmpIndex <= Rows.Count)
            {
                ActiveRow = Rows[liTmpIndex - 1];
                ActiveRow.Selected = true;
            }
            else if(liTmpIndex.Equals(0) && this.Rows.Count > 0)
            {
                ActiveRow = this.Rows[0];
                ActiveRow.Selected = true;
            }
            return true;
        }

        public Boolean editUndo(int row1, int row2)
        {
            if (Search == Variables.enumDef.IsSearch.Yes)
                return false;

            int itemp = 0;
            if (row1 > row2)
            {
                itemp = row1;
                row1 = row2;
                row2 = itemp;
            }

            // This range undo does not restore the active row or selection afterward, unlike the
            // parameterless overload.
            for (int i = row2; i > row1 - 1; i--)
            {
                if (i >= Rows.Count)
                    return false;

                ProcessUndoOneRow(Rows[i]);
            }

            return true;
        }

        /// <summary>
        /// 삭제플래그 처리를 적용한다.
        /// </summary>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <returns></returns>
        public Boolean SSDeleteFlag(int row1, int row2)
        {
            int itemp = 0;
            if (row1 > row2)
            {
                itemp = row1;
                row1 = row2;
                row2 = itemp;
            }

            // Unlike deleteRow, this sets "D" on every row in the range whatever its current flag,
            // including "C" rows. It does not remove them or their relations.
            for (int i = row1; i < row2 + 1; i++)
            {
                if (i >= Rows.Count)
                    return false;

                UltraGridRow U_Cell = Rows[i];
                U_Cell.Cells[_IUD_ColNm].Value = "D";

                SetStatusImage(i, "D");
            }
            return true;
        }

        /// <summary>
        /// 에러가 난 지정한 행에 대해 포커스를 유지시킨다.
        /// </summary>
        /// <param name="row">포커스를 유지시킬 행</param>
        public void SSErrorCol(int row, int col)
        {
            Selected.Rows.Clear();

            this.Rows[row].Activate();        
            this.Rows[row].Selected = true;
        
            this.Rows[row].Cells[col].Activate();
            this.Rows[row].Cells[col].Selected = true;
        }

        /// <summary>
        /// 지정한 열 좌우 고정
        /// </summary>
        /// <param name="columnName"></param>
        public void SSSetSplit(string columnName)
        {
            // Fixed headers must be enabled on the layout, or setting Header.Fixed has no visible
            // effect.
            this.DisplayLayout.UseFixedHeaders = true;
            this.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            this.DisplayLayout.Bands[0].Columns[columnName].Header.Fixed = true;
        }

        /// <summary>
        /// 지정한 열 좌우 고정
        /// </summary>
        /// <param name="columnIdx">열 인덱스</param>
        public void SSSetSplit(int columnIdx)
        {
            this.DisplayLayout.UseFixedHeaders = true;
            this.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            this.DisplayLayout.Bands[0].Columns[columnIdx].Header.Fixed = true;
        }

        /// <summary>
        /// 자동으로 모든열의 넓이를 조정한다.
        /// </summary>
        public void SSAutoColWidth()
        {
            foreach (UltraGridColumn tmpCol in DisplayLayout.Bands[0].Columns)
            {
                tmpCol.PerformAutoResize();
            }
        }
        /// <summary>
        /// 지정된 열 넓이를 조정한다.
        /// </summary>
        /// <param name="colIdx"></param> 조정할열
        public void SSAutoColWidth(int colIdx)
        {
            DisplayLayout.Bands[0].Columns[colIdx].PerformAutoResize();
        }

        /// <summary>
        /// 지정된 행의 플래그값을 알려준다.
        /// </summary>
        /// <param name="rowIdx"></param> 조회할 행
        /// <returns></returns> 플래그
        public Variables.enumDef.RowStatusFlag SSCheckFlag(int rowIdx)
        {
            string IUD_Text = Rows[rowIdx].Cells[_IUD_ColNm].Value.ToString();
            switch (IUD_Text)
            {
                case "": return Variables.enumDef.RowStatusFlag.NormalFlag;
                case "C": return Variables.enumDef.RowStatusFlag.CreateFlag;
                case "U": return Variables.enumDef.RowStatusFlag.UpdateFlag;
                case "D": return Variables.enumDef.RowStatusFlag.DeleteFlag;
                default: break;
            }

            // Any unrecognised flag is reported as NormalFlag.
            return Variables.enumDef.RowStatusFlag.NormalFlag;
        }

        /// <summary>
        /// 현재위치의 Header Index 정보를 얻는다
        /// </summary>
        /// <returns></returns>
        public int CurrentColHeader()
        {
            int rtnCol = 0;
            // Returns -1 when no cell is active.
            rtnCol = this.ActiveCell == null ? -1 : this.ActiveCell.Column.Index;
            return rtnCol;
        }

        /// <summary>
        /// 별도 언어 변경/ 최대 콜수보다 이하로 데이터를 가져와 컬럼명 변경인 경우에 사용
        /// </summary>
        /// <param name="colIdx">열인덱스</param>
        /// <param name="colName">바뀔열명</param>
        public void SSSetReNameHeader(int colIdx, string colName)
        {
            this.DisplayLayout.Bands[0].Columns[colIdx].Header.Caption = colName;
        }

        /// <summary>
        /// 스프레드 상에서 현재 셀만 특정 포맷을 설정한다.
        /// </summary>
        /// <param name="col">열인덱스</param>
        /// <param name="row">행인덱스</param>
        /// <param name="formatString">포맷형식</param>
        public void SSSetFloatByCellOfCur(int col, int row, string formatString)
        {
            UltraNumericEditor numCol = new UltraNumericEditor();
            numCol.NumericType = NumericType.Double;
            // MinValue is lowered to double.MinValue so negative numbers can be entered.
            numCol.MinValue = double.MinValue;
            numCol.FormatString = formatString;
            // The input mask is made from the display format by turning each '#' and '0' into 'n'
            // (a digit placeholder). "#,##0.00" becomes "n,nnn.nn". Separators stay as they are.
            numCol.MaskInput = formatString.Replace('#', 'n').Replace('0', 'n');
            this.Rows[row].Cells[col].EditorControl = numCol;
        }

        /// <summary>
        /// 스프레드 상에서 특정 셀만 특정 포맷을 설정한다.
        /// </summary>
        /// <param name="col">열인덱스</param>
        /// <param name="row">행인덱스</param>
        /// <param name="formatString">포맷형식</param>
        public void SSSetFloatByCell(string col, int row, string formatString)
        {
            UltraNumericEditor numCol = new UltraNumericEditor();
            numCol.NumericType = NumericType.Double;
            numCol.MinValue = double.MinValue;
            numCol.FormatString = formatString;
            numCol.MaskInput = formatString.Replace('#', 'n').Replace('0', 'n');
            this.Rows[row].Cells[col].EditorControl = numCol;
        }

        /// <summary>
        /// 스프레드에 컬럼묶음에 대한 Info 작성
        /// </summary>
        /// <param name="Col1">시작 컬럼</param>
        /// <param name="Col2">끝 컬럼</param>
        public void MakePairsColumn(int Col1, int Col2)
        {
            int TmpKey = 0;
            int itmp = 0;
            // The new pair key is one above the largest existing pairKey, or 1 when the table is
            // empty. Convert.ToInt16 caps keys at 32767.
            foreach (DataRow tmpRow in _pairsColInfDT.Rows)
            {
                itmp = Convert.ToInt16(tmpRow["pairKey"].ToString());
                if (TmpKey < itmp)
                {
                    TmpKey = itmp;
                }
            }

            TmpKey++;

            int t;
            if (Col1 > Col2)
            {
                t = Col1;
                Col1 = Col2;
                Col2 = t;
            }

            //Temp Seq
            int TmpSeq = 0;

            for (int i = Col1; i < Col2 + 1; i++)
            {
                // Adds one row per column index in the range, in the order key, sequence from 0,
                // column index.
                _pairsColInfDT.Rows.Add(new object[] { TmpKey, TmpSeq, i });
                TmpSeq++;
            }
        }

        /// <summary>
        /// 스프레드내 지정된 열의 헤더값을 갖고온다.
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        /// <returns>헤더명</returns>
        public String getColumnHeader(string columnName)
        {
            return base.DisplayLayout.Bands[0].Columns[columnName].Header.Caption;
        }
        /// <summary>
        /// 스프레드내 지정된 열의 헤더값을 갖고온다.
        /// </summary>
        /// <param name="colIndex">열인덱스</param>
        /// <returns>헤더명</returns>
        public String getColumnHeader(int colIndex)
        {
            return base.DisplayLayout.Bands[0].Columns[colIndex].Header.Caption;
        }
        /// <summary>
        /// 스프레드내 지정된 열의 헤더값을 지정한다
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        /// <param name="caption">바뀔명칭</param>
        public void setColumnHeader(string columnName, string caption)
        {
            base.DisplayLayout.Bands[0].Columns[columnName].Header.Caption = caption;
        }
        /// <summary>
        /// 스프레드내 지정된 열의 헤더값을 지정한다
        /// </summary>
        /// <param name="colIndex">열인덱스</param>
        /// <param name="caption">바뀔명칭</param>
        public void setColumnHeader(int colIndex, String caption)
        {
            base.DisplayLayout.Bands[0].Columns[colIndex].Header.Caption = caption;
        }

        /// <summary>
        /// 그리드의 지정된 셀에 포커스를 지정한다.
        /// </summary>
        /// <param name="col">열</param>
        /// <param name="row">행</param>
        public void setFocusCell(int col, int row)
        {
            this.Rows[row].Cells[col].Activate();
        }
        /// <summary>
        /// 그리드의 지정된 셀에 포커스를 지정한다.
        /// </summary>
        /// <param name="columnName">열</param>
        /// <param name="row">행</param>
        public void setFocusCell(string columnName, int row)
        {
            this.Rows[row].Cells[columnName].Activate();
        }

        /// <summary>
        /// 다국어환경에 맞는 스프레드 헤더를 맞춰준다.
        /// </summary>
        /// <param name="header">다국어컬럼</param>
        public void setMulLanHeader(Dictionary<String, DataRow> header)
        {
            // Captions are always read from the DD_KO column of each dictionary row, whatever the
            // current language.
            string dic_cd = "DD_KO";

            foreach (KeyValuePair<string, DataRow> h in header)
            {
                DataRow dr = h.Value;
                base.DisplayLayout.Bands[0].Columns[h.Key].Header.Caption = dr[dic_cd].ToString();
            }
        }


        /// <summary>
        /// 스프레드 합계 설정시에 사용하는 함수로 다중 컬럼을 지정하면 지정된 열마다 합계행이 생기게 된다.
        /// </summary>
        /// <param name="keys">열명</param>
        public void SetSummary(string[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetSummary(keys[i], enumSummaryTypes.Sum, enumSummaryDisplayAreas.Bottom);
            }
        }

        /// <summary>
        /// 스프레드 합계 설정시에 사용하는 함수로 다중 컬럼을 지정하면 지정된 열마다 합계행이 생기게 된다.
        /// </summary>
        /// <param name="keys">열명</param>
        public void SetSummary(string keys, string types)
        {
            string[] key = keys.Split(',');
            string[] type = types.Split(',');
            for (int i = 0; i < key.Length; i++)
            {
                // type must have at least as many comma-separated entries as keys. Names that
                // match no enumSummaryTypes value are skipped.
                if (type[i] == enumSummaryTypes.Sum.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.Sum, enumSummaryDisplayAreas.Bottom);
                }
                else if (type[i] == enumSummaryTypes.Average.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.Average, enumSummaryDisplayAreas.Bottom);
                }
                else if (type[i] == enumSummaryTypes.Count.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.Count, enumSummaryDisplayAreas.Bottom);
                }
                else if (type[i] == enumSummaryTypes.Maximum.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.Maximum, enumSummaryDisplayAreas.Bottom);
                }
                else if (type[i] == enumSummaryTypes.Minimum.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.Minimum, enumSummaryDisplayAreas.Bottom);
                }
                else if (type[i] == enumSummaryTypes.User.ToString())
                {
                    this.SetSummary(key[i], enumSummaryTypes.User, enumSummaryDisplayAreas.Bottom);
                }
            }
        }

        /// <summary>
        /// 스프레드 합계 설정시에 사용하는 함수로 다중 컬럼을 지정하면 지정된 열마다 합계행이 생기게 된다.
        /// </summary>
        /// <param name="keys">열명</param>
        /// <param name="types">통계유형</param>
        public void SetSummary(string[] keys, enumSummaryTypes[] types)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetSummary(keys[i], types[i], enumSummaryDisplayAreas.Bottom);
            }
        }

        /// <summary>
        /// 스프레드 합계 설정시에 사용하는 함수로 다중 컬럼을 지정하면 지정된 열마다 합계행이 생기게 된다.
        /// </summary>
        /// <param name="key">열명</param>
        /// <param name="type">통계유형</param>
        public void SetSummary(string key, enumSummaryTypes type)
        {
            SetSummary(key, type, enumSummaryDisplayAreas.Bottom);
        }

        /// <summary>
        /// 스프레드 합계(Summary) 설정시에 사용되는 함수로 다중컬럼을 지정하면 지정된 열 마주으로 합계행이 생기게 된다.
        /// </summary>
        /// <param name="key">열명</param>
        /// <param name="type">통계유형</param>
        /// <param name="DisplayArea">합계행 표시영역</param>
        public void SetSummary(string key, enumSummaryTypes type, enumSummaryDisplayAreas DisplayArea)
        {
            // Any failure, such as an unknown column key, is swallowed, so no summary is added and
            // no error is reported.
            try
            {
                // An existing summary with this key is left unchanged. Only SetSummaryUser
                // replaces or updates one.
                if (this.DisplayLayout.Bands[0].Summaries.Exists(key) == true)
                    return;

                SummarySettings summary = null;


                switch (type)
                {
                    case enumSummaryTypes.Sum: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Sum, new uniCalculatorSum(), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    case enumSummaryTypes.Average: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Average, new uniCalculatorAvg(), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    case enumSummaryTypes.Count: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Count, new uniCalculatorCnt(), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    case enumSummaryTypes.Maximum: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Maximum, new uniCalculatorMax(), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    case enumSummaryTypes.Minimum: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Minimum, new uniCalculatorMin(), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    case enumSummaryTypes.User: summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Custom, new uniCalculatorUsr(string.Empty), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null); break;
                    default: break;
                }

                string _Format = "";

                // The format comes from the column's numeric editor if there is one, otherwise
                // from the column Format, which may be empty.
                if ((UltraNumericEditor)this.DisplayLayout.Bands[0].Columns[key].EditorControl != null)
                {
                    UltraNumericEditor n = (UltraNumericEditor)this.DisplayLayout.Bands[0].Columns[key].EditorControl;
                    _Format = n.FormatString;
                }
                else
                {
                    _Format = this.DisplayLayout.Bands[0].Columns[key].Format;
                }

                if (type.Equals(enumSummaryTypes.User))
                {
                    // User summaries show with the currency format specifier.
                    summary.DisplayFormat = "{0:C}";
                }
                else
                {
                    summary.DisplayFormat = "{0:" + _Format + "}";
                }

                summary.Appearance.TextHAlign = HAlign.Right;

                /*텍스트 집계설정 DisplayArea */
                switch (DisplayArea)
                {
                    case enumSummaryDisplayAreas.Top:
                        summary.SummaryDisplayArea = SummaryDisplayAreas.Top | SummaryDisplayAreas.InGroupByRows;
                        break;
                    case enumSummaryDisplayAreas.Bottom:
                        summary.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed | SummaryDisplayAreas.InGroupByRows;
                        break;
                    default: break;
                }

                this.DisplayLayout.Bands[0].Override.BorderStyleSummaryValue = UIElementBorderStyle.None;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 다중 라인 읽기, 다중컬럼 인경우 호출용
        /// </summary>
        /// <param name="keys">열명</param>
        public void SetSummaryUser(string[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetSummaryUser(keys[i], string.Empty, HAlign.Right);
            }
        }

        /// <summary>
        /// 다중 라인 읽기, 다중컬럼 인경우 호출용
        /// </summary>
        /// <param name="keys">열명</param>
        /// <param name="arrSumText">열별 합계의 텍스트를 구성할 배열</param>
        public void SetSummaryUser(string[] keys, string[] arrSumText)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetSummaryUser(keys[i], arrSumText[i], HAlign.Right);
            }
        }

        /// <summary>
        /// 다중 라인 읽기, 다중컬럼 인경우 호출용
        /// </summary>
        /// <param name="keys">열명</param>
        /// <param name="arrSumText">열별 합계의 텍스트를 구성할 배열</param>
        /// <param name="arrAlign">열별 배열의 위치</param>
        public void SetSummaryUser(string[] keys, string[] arrSumText, HAlign[] arrAlign)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetSummaryUser(keys[i], arrSumText[i], arrAlign[i]);
            }
        }

        /// <summary>
        /// 사용자지정의 한라인 형식으로 출력되는 합계를 지정한다.
        /// </summary>
        /// <param name="key">합계를 지정할 컬럼명</param>
        public void SetSummaryUser(string key)
        {
            SetSummaryUser(key, string.Empty, HAlign.Right);
        }

        /// <summary>
        /// 사용자지정의 한라인 형식으로 출력되는 합계를 지정한다.
        /// </summary>
        /// <param name="key">합계를 지정할 컬럼명</param>
        /// <param name="sumText">출력될 텍스트, 포멧은 {0} 데이타는 적용된 셀의 합계 값</param>
        public void SetSummaryUser(string key, string sumText)
        {
            SetSummaryUser(key, sumText, HAlign.Right);
        }

        /// <summary>
        /// 사용자지정의 한라인 형식으로 출력되는 합계를 지정한다.
        /// </summary>
        /// <param name="key">합계를 지정할 컬럼명</param>
        /// <param name="sumText">출력될 텍스트, 포멧은 {0} 데이타는 적용된 셀의 합계 값</param>
        /// <param name="align">출력시 정렬 방향</param>
        public void SetSummaryUser(string key, string sumText, HAlign align)
        {
            try
            {
                if (this.DisplayLayout.Bands[0].Summaries.Exists(key) == true)
                {
                    // If a custom calculator is already present, only its text and alignment are
                    // updated. A summary of another kind under the same key is removed and rebuilt
                    // as a custom one.
                    uniCalculatorUsr custSumCalc = this.DisplayLayout.Bands[0].Summaries[key].CustomSummaryCalculator as uniCalculatorUsr;
                    if (custSumCalc != null)
                    {
                        custSumCalc.summaryText = sumText;
                        this.DisplayLayout.Bands[0].Summaries[key].Appearance.TextHAlign = align;

                        return;
                    }
                    else
                    {
                        this.DisplayLayout.Bands[0].Summaries.Remove(this.DisplayLayout.Bands[0].Summaries[key]);
                    }
                }

                SummarySettings summary = null;
                summary = this.DisplayLayout.Bands[0].Summaries.Add(key, SummaryType.Custom, new uniCalculatorUsr(sumText), this.DisplayLayout.Bands[0].Columns[key], SummaryPosition.UseSummaryPositionColumn, null);
                summary.DisplayFormat = "{0:C}";
                summary.Appearance.TextHAlign = align;
                summary.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed | SummaryDisplayAreas.InGroupByRows;

                this.DisplayLayout.Bands[0].Override.BorderStyleSummaryValue = UIElementBorderStyle.None;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 명시적으로 지정된 컬럼들만 소숫점 변경된 필드를 체크하여 합계설정 포멧을 변경하는
        /// </summary>
        /// <param name="key">포맷을 다시 잡을 컬럼</param>
        public void ResetSummaryFormat(string key)
        {
            // Only Double-style columns get a summary format from row decimals. Other styles keep
            // whatever format they have.
            if (this.DisplayLayout.Bands[0].Columns[key].Style != ColumnStyle.Double)
                return;

            string strFormat = string.Empty;

            if ((UltraNumericEditor)this.DisplayLayout.Bands[0].Columns[key].EditorControl != null)
            {
                UltraNumericEditor unum = (UltraNumericEditor)this.DisplayLayout.Bands[0].Columns[key].EditorControl;
                strFormat = unum.FormatString;
            }
            else
            {
                strFormat = this.DisplayLayout.Bands[0].Columns[key].Format;
            }

            // With no rows there is nothing to scan, so the summary just takes the column-level
            // format.
            if (this.Rows.Count.Equals(0))
            {
                this.DisplayLayout.Bands[0].Summaries[key].DisplayFormat = "{0:" + strFormat + "}";
                return;
            }

            Dictionary<string, SortIndicator> dicTmp = new Dictionary<string,SortIndicator>();

            // Group-by columns are saved with their sort direction before the grouping is cleared.
            // The loop below needs this.Rows to be data rows, not group-by rows. The grouping is
            // restored after the format is set.
            if (this.Rows[0].IsGroupByRow == true)
            {
                foreach (UltraGridColumn ugCol in this.DisplayLayout.Bands[0].SortedColumns)
                {
                    if (ugCol.IsGroupByColumn)
                    {
                        dicTmp.Add(ugCol.Key, ugCol.SortIndicator);
                    }
                }
            }

            // This clears grouping even when the first row was not a group-by row. In that case
            // dicTmp is empty and nothing is restored later.
            this.DisplayLayout.ClearGroupByColumns();

            UltraNumericEditor numEdit;
            string tmpFormatString = string.Empty;
            int i = 0;

            foreach (UltraGridRow ugRow in this.Rows)
            {
                if (ugRow.HiddenResolved == true || ugRow.Cells == null)
                    continue;

                numEdit = (UltraNumericEditor)ugRow.Cells[key].EditorControl;
                tmpFormatString = string.Empty;

                if (numEdit != null)
                {
                    tmpFormatString = numEdit.FormatString;
                }
                else
                {
                    tmpFormatString = this.DisplayLayout.Bands[0].Columns[key].Format;
                }

                if (string.IsNullOrEmpty(tmpFormatString))
                {
                    // Falls back to the column Tag when neither the cell editor nor the column has
                    // a format. A null Tag throws here.
                    tmpFormatString = this.DisplayLayout.Bands[0].Columns[key].Tag.ToString();
                }

                // Scans visible rows for the widest decimal part. Decimals are counted as the
                // characters after the gComNumDec separator, so "#,##0.000" gives 9 - 5 - 1 = 3.
                // The summary format becomes the format of the row with the most decimals, so it
                // shows every row's precision. Only a strictly larger count replaces it, so the
                // first row with that count wins.
                if ((tmpFormatString.IndexOf(miraVio.AppFramework.UI.Variables.CommonVariable.gComNumDec) > -1)
                    && (i < (tmpFormatString.Length - tmpFormatString.IndexOf(miraVio.AppFramework.UI.Variables.CommonVariable.gComNumDec) - 1)))
                {
                    i = tmpFormatString.Length - tmpFormatString.IndexOf(miraVio.AppFramework.UI.Variables.CommonVariable.gComNumDec) - 1;
                    strFormat = tmpFormatString;
                }
            }

            this.DisplayLayout.Bands[0].Summaries[key].DisplayFormat = "{0:" + strFormat + "}";

            foreach (KeyValuePair<string, SortIndicator> tmpKeyValue in dicTmp)
            {
                // Re-adds each saved column as a group-by column (last argument true), keeping its
                // descending or ascending direction.
                this.DisplayLayout.Bands[0].SortedColumns.Add(tmpKeyValue.Key, tmpKeyValue.Value == SortIndicator.Descending, true);
            }

            return;
        }
        /// <summary>
        /// 다중 컬럼으로 표시되어진 합계들을 소숫점 설정 형태로 설정한다/
        /// </summary>
        /// <param name="keys">다중 컬럼</param>
        public void ResetSummaryFormat(string[] keys)
        {
            foreach (string tmpKey in keys)
            {
                this.ResetSummaryFormat(tmpKey);
            }
        }
        /// <summary>
        /// 설정된 모든 합계들에 대해 소숫점 설정을 변경/적용 한다.
        /// </summary>
        public void ResetSummaryFormat()
        {
            foreach (SummarySettings summary in DisplayLayout.Bands[0].Summaries)
            {
                ResetSummaryFormat(summary.Key);
            }
        }

        /// <summary>
        /// 스프레드 셀 통합설정시에 사용되는 함수
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        /// <param name="x">가로위치</param>
        /// <param name="y">세로위치</param>
        /// <param name="SpanX">가로길이</param>
        /// <param name="SpanY">세로길이</param>
        public void SetMerge(string columnName, int x, int y, int SpanX, int SpanY)
        {
            ColumnsCollection cols = DisplayLayout.Bands[0].Columns;

            // Turning on row layout changes how the whole band is laid out, not just this column.
            // Origins and spans are in layout grid cells.
            DisplayLayout.Bands[0].UseRowLayout = true;
            cols[columnName].RowLayoutColumnInfo.OriginX = x;
            cols[columnName].RowLayoutColumnInfo.OriginY = y;
            cols[columnName].RowLayoutColumnInfo.SpanX = SpanX;
            cols[columnName].RowLayoutColumnInfo.SpanY = SpanY;
        }

        #endregion


    }
}
