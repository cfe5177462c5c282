/*
 * Extends the uniGrid control with helpers for cell and header merging, numeric edit masks, cell,
 * row and column colours, primary keys on the bound table, Excel export and localized grid
 * resource strings. It also provides readers that copy selected or active rows into new DataSets.
 * Hierarchical merging runs in two steps: the public overload records each column's visible
 * position, sort direction and group-by state in _dtMergeColumns, and the private overload replays
 * that table in visible-position order into band 0's sorted columns. Nested types are creation
 * filters that draw a check box in CheckBox-style column headers or stretch a cell across its
 * right-hand neighbours, plus small data holders and EventArgs types.
 */
#region Imports

using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Providers.DataProviders;
using miraVio.AppFramework.UI.Controls.uniControls;

using String = System.String;
using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;

#endregion

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// uniGrid.
    /// </summary>
    public partial class uniGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region Public Method

        /// <summary>
        /// Turns on value merging for one band-0 column. MergedCellStyle.Always merges equal
        /// adjacent values whatever the sort, and VirtualRect sizes the merged text to the whole
        /// merged block. The valign enum is cast straight to the Infragistics VAlign, so its
        /// members must line up with that enum's values.
        /// </summary>
        public void SetCellMerge(string columnName, enumDef.VAlign valign)
        {
            Infragistics.Win.UltraWinGrid.UltraGridColumn column = this.DisplayLayout.Bands[0].Columns[columnName];

              //셀의 텍스트 수직 정렬 속성
            column.MergedCellAppearance.TextVAlign = (Infragistics.Win.VAlign)valign;

              //병합 대상 셀 표시 방법 설정
            column.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;

              //병합되는 셀의 영역 설정
            column.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VirtualRect;
        }

        /// <summary>
        /// Gives several columns merging that nests by column order. Each column's sort direction
        /// and group-by state are read before being re-added as sorted columns, so the order the
        /// user already chose is kept rather than reset.
        /// </summary>
        public void SetCellHierarchyMerge(string[] mergeColumns, enumDef.VAlign valign)
        {
            // Rows and schema are both cleared, so every call rebuilds the table from scratch and
            // merge columns from an earlier call are dropped.
            _dtMergeColumns.Clear();
            _dtMergeColumns.Columns.Clear();
            _dtMergeColumns.Columns.Add("MERGE_COL", typeof(string));
            _dtMergeColumns.Columns.Add("MERGE_IDX", typeof(int));
            _dtMergeColumns.Columns.Add("SORT", typeof(string));
            _dtMergeColumns.Columns.Add("GROUP_BY", typeof(string));

            DataRow dr = null;

            //컬럼 가시 위치 가져오기
            foreach (string s in mergeColumns)
            {
                dr = _dtMergeColumns.NewRow();
                dr["MERGE_COL"] = s;
                // MERGE_IDX stores the header's visible position rather than the array order, so
                // the private overload can process columns left to right as shown on screen,
                // whatever order the caller passed.
                dr["MERGE_IDX"] = this.DisplayLayout.Bands[0].Columns[s].Header.VisiblePosition;
                // Flags are kept as the strings "true"/"false" and turned back into bools with
                // bool.Parse when replayed, so only those two spellings may ever be written here.
                dr["SORT"] = this.DisplayLayout.Bands[0].Columns[s].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending ? "true" : "false";
                dr["GROUP_BY"] = this.DisplayLayout.Bands[0].Columns[s].IsGroupByColumn ? "true" : "false";
                _dtMergeColumns.Rows.Add(dr);

                //셀의 텍스트 수직 정렬 속성
                this.DisplayLayout.Bands[0].Columns[s].MergedCellAppearance.TextVAlign = (Infragistics.Win.VAlign)valign;
            }

            // AcceptChanges marks the freshly added rows as unchanged, leaving the table as a
            // plain record of the merge setup.
            _dtMergeColumns.AcceptChanges();

            this.SetCellHierarchyMerge();
        }

        /// <summary>
        /// Reads only _dtMergeColumns, so it relies on the public overload having filled that table
        /// first; with an empty table it changes nothing and leaves _mergeSort untouched.
        /// </summary>
        private void SetCellHierarchyMerge()
        {
            // An empty filter selects every row, and the sort string orders them by visible
            // position. For example, columns at positions 5, 2 and 7 are applied in the order 2,
            // 5, 7.
            foreach (DataRow dr in _dtMergeColumns.Select("", "MERGE_IDX"))
            {
                // The flag is set inside the loop, so it only becomes true when at least one merge
                // column is recorded.
                _mergeSort = true;
                // MergeSameValue makes each column merge on its own value alone rather than on the
                // combined values of the columns to its left.
                this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].MergedCellEvaluationType = Infragistics.Win.UltraWinGrid.MergedCellEvaluationType.MergeSameValue;


                this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VirtualRect;

                  //병합이 실행되는 조건을 지정하는 속성입니다. 
                this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;


                // The three arguments are the key, descending and group-by. Adding in visible
                // order puts the leftmost merge column first in the sort, so the columns to its
                // right are sorted within its groups and their merges nest inside it.
                this.DisplayLayout.Bands[0].SortedColumns.Add(dr["MERGE_COL"].ToString(), bool.Parse(dr["SORT"].ToString()), bool.Parse(dr["GROUP_BY"].ToString()));
            }
        }

        /// <summary>
        /// Switches band 0 to row layout and places the named column at row 0 with the given span.
        /// Every column after it is laid out one cell wide to the right or beneath it. Columns
        /// before the match keep their existing layout. If no column matches, only UseRowLayout
        /// changes.
        /// </summary>
        public void SetHeaderMerge(string columnName, int SpanX, int SpanY)
        {
            ColumnsCollection cols = this.DisplayLayout.Bands[0].Columns;

            this.DisplayLayout.Bands[0].UseRowLayout = true;

            int originX = 0;
            int originY = 0;

            for (int i = 0; i < cols.Count; i++)
            {
                originX = i;

                // The match compares the column's string form with columnName, so the name passed
                // must match that text exactly, including case.
                if (cols[i].ToString().Equals(columnName))
                {
                    cols[i].RowLayoutColumnInfo.OriginX = originX;
                    cols[i].RowLayoutColumnInfo.OriginY = originY;
                    cols[i].RowLayoutColumnInfo.SpanX = SpanX;
                    cols[i].RowLayoutColumnInfo.SpanY = SpanY;

                    // With a span wider than one, the header is shown as a label only and the
                    // following columns start on row 1 under it. Example: columns A, B, C, D,
                    // target B, SpanX 2: B sits at (1,0) spanning two cells, C goes to (1,1) and D
                    // to (2,1).
                    if (SpanX > 1)
                    {
                        cols[i].RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;

                        originX = i;
                        originY = 1;
                    }
                    else
                    {
                        // With SpanX 1 the following columns continue on row 0. Example: target B
                        // at (1,0), then C at (2,0) and D at (3,0).
                        originX++;
                    }


                    for (int j = i + 1; j < cols.Count; j++)
                    {

                        cols[j].RowLayoutColumnInfo.OriginX = originX;
                        cols[j].RowLayoutColumnInfo.OriginY = originY;
                        cols[j].RowLayoutColumnInfo.SpanX = 1;
                        cols[j].RowLayoutColumnInfo.SpanY = 1;
                        originX++;
                    }

                    // Returns after the first match, so a later column with the same string form
                    // is never laid out.
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a numeric input mask from any object that has public int fields named Integeral
        /// and DecPoint. The fields are read by reflection because the object is typed only as
        /// object.
        /// </summary>
        private string SetEditMask(object maskType, bool FloatSeparator, enumDef.PosZero PosZero)
        {
            string sRet = "";

            int iIntegeral = 0;
            int iDecpoint = 0;

            // GetField reflection fails if maskType has no field by that exact name, and the cast
            // to int needs the field to hold an int.
            iIntegeral = (int)maskType.GetType().InvokeMember("Integeral", System.Reflection.BindingFlags.GetField, null, maskType, null);
            iDecpoint = (int)maskType.GetType().InvokeMember("DecPoint", System.Reflection.BindingFlags.GetField, null, maskType, null);

            sRet = SetMaskInput(iIntegeral, iDecpoint, FloatSeparator);

            // Only ceMIN changes the mask, by putting a leading minus sign in front; every other
            // PosZero value returns the mask unchanged.
            switch (PosZero)
            {
                case enumDef.PosZero.ceMIN:
                    sRet = "-" + sRet;
                    break;
            }


            return sRet;
        }

        /// <summary>
        /// Builds the integer digits right to left: the units digit is "0" so at least one digit
        /// always shows, and higher digits are "#" so they may stay blank. A group separator is
        /// inserted before every third digit when comma is true.
        /// </summary>
        private string SetMaskInput(int IntegeralPart, int point, bool comma)
        {
            int i = IntegeralPart;
            string sRet = "";
            int k = 0;

            for (k = 0; k < i; k++)
            {
                // Example: IntegeralPart 5, comma true. The steps give "0", "#0", "##0", then the
                // separator goes in front at k=3, then "#" and "##" before it, ending as ## +
                // gComNum1000 + ##0.
                if (comma && ((k) % 3 == 0) && (k != 0))
                {
                    //소수점 1000단위 표시자 넣기
                    sRet = miraVio.AppFramework.UI.Variables.CommonVariable.gComNum1000 + sRet;
                }

                // With IntegeralPart 0 the loop does not run and the integer part stays empty.
                if (k == 0)
                {
                    sRet = "0" + sRet;
                }
                else
                {
                    sRet = "#" + sRet;
                }
            }

            // Example: point 2 appends gComNumDec and then "00", so both decimal places always
            // show. With point 0 or less no separator is added.
            if (point > 0)
            {
                //소수점 표시
                sRet += miraVio.AppFramework.UI.Variables.CommonVariable.gComNumDec;

                for (k = point - 1; k >= 0; k--)
                {
                    sRet += "0";
                }
            }

            return sRet;
        }

        /// <summary>
        /// These per-cell colour helpers index the grid's top-level Rows collection, so rowIndex is
        /// a position within that collection, not within a child band.
        /// </summary>
        public void SetCellForeColor(int rowIndex, int colIndex, Color color)
        {
            this.Rows[rowIndex].Cells[colIndex].Appearance.ForeColor = color;
        }

        public void SetCellBackColor(int rowIndex, int colIndex, Color color)
        {
            this.Rows[rowIndex].Cells[colIndex].Appearance.BackColor = color;
        }

        public void SetCellForeColor(int rowIndex, string columnName, Color color)
        {
            this.Rows[rowIndex].Cells[columnName].Appearance.ForeColor = color;
        }

        public void SetCellBackColor(int rowIndex, string columnName, Color color)
        {
            this.Rows[rowIndex].Cells[columnName].Appearance.BackColor = color;
        }

        /// <summary>
        /// Sets the colour on every cell's own Appearance one by one. Because of that, the colour
        /// stays with those cells and is separate from any row-level appearance.
        /// </summary>
        public void SetRowForeColor(int rowIndex, Color color)
        {
            foreach (UltraGridCell cell in this.Rows[rowIndex].Cells)
            {
                cell.Appearance.ForeColor = color;
            }
        }

        public void SetRowForeColor(UltraGridRow row, Color color)
        {
            foreach (UltraGridCell cell in row.Cells)
            {
                cell.Appearance.ForeColor = color;
            }
        }

        public void SetRowBackColor(int rowIndex, Color color)
        {
            foreach (UltraGridCell cell in this.Rows[rowIndex].Cells)
            {
                cell.Appearance.BackColor = color;
            }
        }

        public void SetRowBackColor(UltraGridRow row, Color color)
        {
            foreach (UltraGridCell cell in row.Cells)
            {
                cell.Appearance.BackColor = color;
            }
        }

        /// <summary>
        /// Applies the single-key overload to each key in order, so keys are handled exactly as in
        /// single calls.
        /// </summary>
        public void SetColumnBackColor(string[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetColumnBackColor(keys[i]);
            }
        }

        /// <summary>
        /// Uses a fixed light green built from ARGB values, with no parameter to choose another
        /// colour.
        /// </summary>
        public void SetColumnBackColor(string key)
        {
            this.DisplayLayout.Bands[0].Columns[key].CellAppearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
        }

        public void SetColumnHeaderCaptionBold(string[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                SetColumnHeaderCaptionBold(keys[i]);
            }
        }

        /// <summary>
        /// Bolds only the header caption font. The column's cell text is left as it is.
        /// </summary>
        public void SetColumnHeaderCaptionBold(string key)
        {
            this.DisplayLayout.Bands[0].Columns[key].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
        }


        /// <summary>
        /// Replaces the bound table's primary key with the named columns, in the order of the keys
        /// array. The table is obtained through GetDataSourceAsDataTable from the current
        /// DataSource.
        /// </summary>
        public void SetPrimaryKey(string[] keys)
        {
            DataTable dt = GetDataSourceAsDataTable(this.DataSource);

            DataColumn[] PK = new DataColumn[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                // A name that is not in the table gives a null entry in the array before it is
                // assigned.
                PK[i] = dt.Columns[keys[i]];
            }

            dt.PrimaryKey = PK;
        }


        /// <summary>
        /// Single-column form of the overload above; it likewise replaces any existing key.
        /// </summary>
        public void SetPrimaryKey(string key)
        {
            DataTable dt = GetDataSourceAsDataTable(this.DataSource);

            DataColumn[] PK = new DataColumn[] { dt.Columns[key]};
            dt.PrimaryKey = PK;
        }

        /// <summary>
        /// Creates a new exporter on every call and writes the whole grid to the given file path.
        /// </summary>
        public void ExportToExcel(string path)
        {
            UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
                    excelExporter.Export(this, path);
        }

        /// <summary>
        /// Loads grid UI strings from a table with a STRING_NAME column and one DD_ column per
        /// language. A null or empty table leaves the strings unchanged.
        /// </summary>
        public void SetLocalize(DataTable dtLocal)
        {
            // Upper-casing the current language code lets it be compared with the LangCode enum
            // names whatever its original case.
            string sCode = miraVio.AppFramework.UI.Variables.CommonVariable.gLang.ToUpper();

            Infragistics.Shared.ResourceCustomizer _oResourceCustomizer;
            // Customizer is reached through the Resources type rather than this instance, so the
            // customized strings are not tied to this grid.
            _oResourceCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;

            if (dtLocal != null && dtLocal.Rows.Count > 0)
            {
                string sKey = "";
                string sVal = "";

                foreach (DataRow dr in dtLocal.Rows)
                {
                    sKey = dr["STRING_NAME"].ToString();
                    // Each language code selects its own column. For example, "ko" becomes "KO"
                    // and reads DD_KO.
                    if (sCode == enumDef.LangCode.CN.ToString())
                    {
                        sVal = dr["DD_CN"].ToString();
                    }
                    else if (sCode == enumDef.LangCode.EN.ToString())
                    {
                        sVal = dr["DD_EN"].ToString();
                    }
                    else if (sCode == enumDef.LangCode.KO.ToString())
                    {
                        sVal = dr["DD_KO"].ToString();
                    }
                    else if (sCode == enumDef.LangCode.JP.ToString())
                    {
                        sVal = dr["DD_JP"].ToString();
                    }
                    else if (sCode == enumDef.LangCode.VN.ToString())
                    {
                        sVal = dr["DD_VN"].ToString();
                    }
                    else
                    {
                        // Any code not listed falls back to the English column, so the table needs
                        // a DD_EN column.
                        sVal = dr["DD_EN"].ToString();
                    }

                    // Duplicate STRING_NAME rows are each applied in turn, so the last one in the
                    // table wins.
                    _oResourceCustomizer.SetCustomizedString(sKey, sVal);
                }
            }
        }

        /// <summary>
        /// Only stores the two strings in fields; nothing else happens here.
        /// </summary>
        public void flagInformation(string cud_char, string row_num)
        {
            _IUD_ColNm = cud_char;
            _Row_Num = row_num;
        }

        #endregion

        #region overide

        /// <summary>
        /// While _rowInserting is true every row-region scroll is cancelled and the base method is
        /// skipped, so the viewport stays where the insert started.
        /// </summary>
        protected override void OnBeforeRowRegionScroll(BeforeRowRegionScrollEventArgs e)
        {
            if (_rowInserting)
            {
                //스크롤 락시키기
                e.Cancel = true;
                return;
            }

            base.OnBeforeRowRegionScroll(e);
        }

        /// <summary>
        /// Copies the selected rows into a new table shaped like pDataTable. Returns null when
        /// nothing is selected, or a DataSet holding one table.
        /// </summary>
        public DataSet GetGridSelectedRows(System.Data.DataTable pDataTable)
        {
            DataSet results = new DataSet();

            Infragistics.Win.UltraWinGrid.SelectedRowsCollection arrSelectedRow = this.Selected.Rows;

            if (arrSelectedRow.Count < 1)
            {
                return null;
            }

            // Clone copies the schema only, so the result holds only the copied selected rows.
            DataTable dt = pDataTable.Clone();

            // Foreach
            for (int i = 0; i < arrSelectedRow.Count; i++)
            {
                UltraGridRow dr = (UltraGridRow)arrSelectedRow[i];

                // Group-by rows carry no data cells to copy and are skipped. If only group-by rows
                // are selected, the result holds an empty table, not null.
                if (dr.IsGroupByRow == false)
                {
                    DataRow drNew = dt.NewRow();

                    foreach (System.Data.DataColumn dtCol in pDataTable.Columns)
                    {
                        // Every pDataTable column name must also exist as a cell key in the grid
                        // row, and each value must fit that column's type.
                        drNew[dtCol.ColumnName] = dr.Cells[dtCol.ColumnName].Value;
                    }

                    dt.Rows.Add(drNew);
                }
            }
            // Foreach

            results.Tables.Add(dt);

            return results;
        }

        /// <summary>
        /// Copies the active row into a one-row table shaped like pDataTable. Returns null if the
        /// grid has no rows or no row is active.
        /// </summary>
        public DataSet GetGridActiveRow(System.Data.DataTable pDataTable)
        {
            DataSet results = new DataSet();

            if (this.Rows.Count < 1)
            {
                return null;
            }

            DataTable dtBefore = pDataTable.Clone();
            DataRow drBefore = dtBefore.NewRow();

            // With rows present but none active, null is returned as well, so callers cannot tell
            // the two null cases apart.
            if (this.ActiveRow != null)
            {
                foreach (System.Data.DataColumn dtCol in pDataTable.Columns)
                {
                    drBefore[dtCol.ColumnName] = this.ActiveRow.Cells[dtCol.ColumnName].Value;
                }

                dtBefore.Rows.Add(drBefore);

                results.Tables.Add(dtBefore);
            }
            else
            {
                return null;
            }

            return results;
        }
        
        /// <summary>
        /// Looks up a ColumnHelper by its _Key, walking _htColumn with integer keys from 1 up to
        /// the key count, so entries are expected under the keys 1 through n.
        /// </summary>
        public ColumnHelper GetColumnType(string columnName)
        {
            for (int i = 1; i <= _htColumn.Keys.Count ; i++)
            {
                ColumnHelper column = (ColumnHelper)_htColumn[i];

                if (column._Key == columnName)
                {
                    return column;
                }
            }

            // Throws rather than returning null, so callers must pass a column that was
            // registered.
            throw new InvalidOperationException(string.Format("{0} column not found.", columnName));
        }

        #endregion

        #region IUniControl Members

        /// <summary>
        /// Explicit interface member that returns the control's own Name.
        /// </summary>
        string IUniControl.Name
        {
            get { return this.Name; }
        }

        #endregion

        #region Create_CheckBoxOnHeader_CreationFilter
        /// <summary>
        /// Creation filter that draws a check box in the header of each CheckBox-style column and
        /// keeps its state in the header's Tag. Clicking it raises _CLICKED with the header, new
        /// state and rows. The built-in handler then writes _checkMinorCd or _uncheckMinorCd into
        /// every enabled cell of that column.
        /// </summary>
        public class CheckBoxOnHeader_CreationFilter : Infragistics.Win.IUIElementCreationFilter
        {
            /// <summary>
            /// HeaderUIElement CheckBox
            /// </summary>
            public class HeaderCheckBoxEventArgs : System.EventArgs
            {
                private ColumnHeader mvarColumnHeader;
                private System.Windows.Forms.CheckState mvarCheckState;
                private RowsCollection mvarRowsCollection;

                /// <summary>
                /// Carries the clicked header, its check state and the rows collection taken from
                /// the header element.
                /// </summary>
                public HeaderCheckBoxEventArgs(ColumnHeader hdrColumnHeader, System.Windows.Forms.CheckState chkCheckState, RowsCollection Rows)
                {
                    mvarColumnHeader = hdrColumnHeader;
                    mvarCheckState = chkCheckState;
                    mvarRowsCollection = Rows;
                }

                public RowsCollection Rows
                {
                    get { return this.mvarRowsCollection; }
                }

                public ColumnHeader Header
                {
                    get { return this.mvarColumnHeader; }
                }

                /// <summary>
                /// This is the only settable member, so a handler can change the state that later
                /// handlers see.
                /// </summary>
                public System.Windows.Forms.CheckState CurrentCheckState
                {
                    get { return this.mvarCheckState; }
                    set { this.mvarCheckState = value; }
                }
            }

            /// <summary>
            /// Delegate type of the _CLICKED event, which receives the filter as sender.
            /// </summary>
            public delegate void HeaderCheckBoxClickedHandler(object sender, HeaderCheckBoxEventArgs e);

            HeaderCheckBoxClickedHandler _headerCheckBoxClicked;

            /// <summary>
            /// Custom accessors forward to the private delegate, which already holds the
            /// constructor's own handler, so outside handlers run after it.
            /// </summary>
            public event HeaderCheckBoxClickedHandler _CLICKED
            {
                add
                {
                    _headerCheckBoxClicked += value;
                }

                remove
                {
                    _headerCheckBoxClicked -= value;
                }
            }

            /// <summary>
            /// Becomes true once the header check box has written to at least one cell. It is never
            /// reset in this class.
            /// </summary>
            public bool Select_Header = false;
            private bool _headerChecked = false;

            // Individual elements.
            private CheckBoxUIElement _aCheckBoxUIElement = null;

            /// <summary>
            /// Subscribes the built-in handler first, so clicking the header updates cells even
            /// when no outside code listens.
            /// </summary>
            public CheckBoxOnHeader_CreationFilter()
            {
                _headerCheckBoxClicked += new HeaderCheckBoxClickedHandler(aCheckBoxOnHeader_CreationFilter_HeaderCheckBoxClicked);
            }

            /// <summary>
            /// Acts only on CheckBox-style, non-read-only columns and skips cells whose Activation
            /// is Disabled.
            /// </summary>
            private void aCheckBoxOnHeader_CreationFilter_HeaderCheckBoxClicked(object sender, HeaderCheckBoxEventArgs e)
            {
                if (e.Header.Column.Style == ColumnStyle.CheckBox)
                {
                    if (e.Header.Column.IsReadOnly == false)
                    {
                        foreach (UltraGridRow dr in e.Rows)
                        {
                            // The cast needs rows bound to a DataView, since ListObject must be a
                            // DataRowView here.
                            DataRowView drv = (DataRowView)dr.ListObject;

                            if (dr.Cells[e.Header.Column.Index].Activation != Activation.Disabled)
                            {
                                Select_Header = true;

                                if (e.CurrentCheckState == System.Windows.Forms.CheckState.Checked)
                                {
                                    _headerChecked = true;
                                    // The column holds code strings ("Y"/"N" by default) rather
                                    // than bools, so both public fields must match the bound
                                    // column's values.
                                    dr.Cells[e.Header.Column.Index].Value = _checkMinorCd;
                                }
                                else
                                {
                                    _headerChecked = false;
                                    dr.Cells[e.Header.Column.Index].Value = _uncheckMinorCd;
                                }
                                // EndEdit commits each row's change to the underlying DataRow
                                // right away instead of leaving it pending.
                                drv.EndEdit();
                            }
                        }
                    }
                }
            }
            public string _checkMinorCd = "Y";
            public string _uncheckMinorCd = "N";

            /// <summary>
            /// The setter also stores the new state in the Tag of the last check box element's
            /// header, so the next redraw shows it. If no element has been created yet, only the
            /// flag changes.
            /// </summary>
            public bool HeaderChecked
            {
                get
                {
                    return _headerChecked;
                }
                set
                {
                    if (_aCheckBoxUIElement != null)
                    {
                        ColumnHeader h = (ColumnHeader)_aCheckBoxUIElement.GetAncestor(typeof(HeaderUIElement)).GetContext(typeof(ColumnHeader));
                        h.Tag = value ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    }
                    _headerChecked = value;
                }
            }

            /// <summary>
            /// Saves the new state in the header's Tag before raising the event, because header
            /// elements are rebuilt and read their state back from Tag.
            /// </summary>
            private void aCheckBoxUIElement_ElementClick(object sender, Infragistics.Win.UIElementEventArgs e)
            {
                CheckBoxUIElement chkBox = (CheckBoxUIElement)e.Element;
                _aCheckBoxUIElement = chkBox;
                ColumnHeader h = (ColumnHeader)chkBox.GetAncestor(typeof(HeaderUIElement)).GetContext(typeof(ColumnHeader));
                h.Tag = chkBox.CheckState;

                HeaderUIElement hdrUIElement = chkBox.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                RowsCollection aRows = hdrUIElement.GetContext(typeof(RowsCollection)) as RowsCollection;

                // If the user registered to event, fire an event.
                if ((_headerCheckBoxClicked != null))
                {
                    // The sender is this filter, not the grid.
                    _headerCheckBoxClicked(this, new HeaderCheckBoxEventArgs(h, chkBox.CheckState, aRows));
                }
            }

            /// <summary>
            /// Returning false lets the grid create the header's default children; the check box is
            /// added afterwards.
            /// </summary>
            public bool BeforeCreateChildElements(UIElement parent)
            {
                return false;
            }

            /// <summary>
            /// Adds or reuses a check box in each header of a CheckBox-style column and restores
            /// its state from the header Tag. For any other header it removes a leftover check box.
            /// </summary>
            public void AfterCreateChildElements(UIElement parent)
            {
                if (parent is HeaderUIElement)
                {
                    HeaderBase header = ((HeaderUIElement)parent).Header;
                    if (header.Column != null && header.Column.Style == ColumnStyle.CheckBox)
                    {
                        CheckBoxUIElement childElement = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));
                        // An existing check box is reused when found, so repeated layout passes do
                        // not stack several boxes in one header.
                        if (childElement == null) childElement = new CheckBoxUIElement(parent);
                        _aCheckBoxUIElement = childElement;

                        TextUIElement childTextElement = (TextUIElement)parent.GetDescendant(typeof(TextUIElement));

                        // Without a caption element there is nothing to lay out around, so the
                        // header is left without a check box.
                        if (childTextElement == null)
                        {
                            return;
                        }

                        ColumnHeader h = (ColumnHeader)childElement.GetAncestor(typeof(HeaderUIElement)).GetContext(typeof(ColumnHeader));

                        // The first time a header is seen, Tag holds no state and is set to
                        // Unchecked; later passes copy the stored state back onto the element.
                        if (h == null || h.Tag == null)
                        {
                            h.Tag = System.Windows.Forms.CheckState.Unchecked;
                        }
                        else
                        {
                            childElement.CheckState = (System.Windows.Forms.CheckState)h.Tag;
                        }

                        // The handler is attached on each pass, with no check for an earlier
                        // attachment to the same element.
                        childElement.ElementClick += new Infragistics.Win.UIElementEventHandler(this.aCheckBoxUIElement_ElementClick);

                        parent.ChildElements.Add(childElement);

                        // An empty caption centres the box. Example: header X 100, width 80, box
                        // 13x13 gives box X 100 + 67/2 = 133, then text at 149 with width 80 - 46
                        // - 15 = 19.
                        if (childTextElement.Text == "")
                        {
                            childElement.Rect = new Rectangle(
                                parent.Rect.X + (parent.Rect.Width - childElement.CheckSize.Width) / 2, 
                                parent.Rect.Y + (parent.Rect.Height - childElement.CheckSize.Height) / 2,
                                childElement.CheckSize.Width,
                                childElement.CheckSize.Height);

                            childTextElement.Rect = new Rectangle(
                                childElement.Rect.Right + 3, 
                                childTextElement.Rect.Y,
                                parent.Rect.Width - (childElement.Rect.Right - parent.Rect.X) - 15,
                                childTextElement.Rect.Height);
                        }
                        else
                        {
                            // With a caption, the box sits 3 pixels from the left edge. Example:
                            // header X 100, width 80 gives box X 103, right edge 116, and the text
                            // at 119 with width 80 - 16 - 15 = 49.
                            childElement.Rect = new Rectangle(
                                parent.Rect.X + 3, 
                                parent.Rect.Y + (parent.Rect.Height - childElement.CheckSize.Height) / 2,
                                childElement.CheckSize.Width,
                                childElement.CheckSize.Height);

                            childTextElement.Rect = new Rectangle(
                                childElement.Rect.Right + 3,
                                childTextElement.Rect.Y,
                                parent.Rect.Width - (childElement.Rect.Right - parent.Rect.X) - 15,
                                childTextElement.Rect.Height);
                        }
                    }
                    else
                    {
                        //AfterCreateChildElements가 여러 번 호출될 수 있으므로 기존 체크박스 UI 요소가 있으면 제거
                        CheckBoxUIElement childElement = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));

                        if (childElement != null)
                        {
                            parent.ChildElements.Remove(childElement);
                            childElement.Dispose();
                        }
                    }
                }
            }
        }
        #endregion

        #region Create_uniGridSpan
        /// <summary>
        /// One span request: the cell at RowIndex and ColumnIndex is widened over ColumnSpan
        /// columns in total, counting itself.
        /// </summary>
        public class uniGridSpanItem
        {
            public int ColumnIndex;
            public int RowIndex;
            public int ColumnSpan;

            public uniGridSpanItem(int RowIndex, int ColumnIndex, int ColumnSpan)
            {
                this.RowIndex = RowIndex;
                this.ColumnIndex = ColumnIndex;
                this.ColumnSpan = ColumnSpan;
            }

            /// <summary>
            /// The two-argument form spans two columns, the cell plus its right neighbour.
            /// </summary>
            public uniGridSpanItem(int RowIndex, int ColumnIndex)
            {
                this.RowIndex = RowIndex;
                this.ColumnIndex = ColumnIndex;
                this.ColumnSpan = 2;
            }
        }

        /// <summary>
        /// Creation filter that makes listed cells span several columns by widening the first cell
        /// and collapsing the cells it covers to zero size.
        /// </summary>
        public class uniGridSpan : Infragistics.Win.IUIElementCreationFilter
        {
            /// <summary>
            /// Holds uniGridSpanItem entries. Items are checked in the order added and the first
            /// one that matches a cell decides its layout.
            /// </summary>
            ArrayList _al = new ArrayList();

            public void SetColSpan(uniGridSpanItem item)
            {
                _al.Add(item);
            }

            public void AfterCreateChildElements(UIElement parent)
            {

            }

            /// <summary>
            /// Only cell elements are handled. True means the grid skips building that cell's
            /// children; false means it builds them as usual.
            /// </summary>
            public bool BeforeCreateChildElements(UIElement parent)
            {
                bool res = false;

                if (parent is CellUIElement)
                {
                    CellUIElement sub = (CellUIElement)parent;
                    UltraGridCell cell = (UltraGridCell)sub.GetContext(typeof(UltraGridCell));
                    res = CellRect(sub, cell);
                }

                return res;
            }

            /// <summary>
            /// Matching uses Column.Index and Row.Index, so spans follow column creation order and
            /// row index, not visible position.
            /// </summary>
            private bool CellRect(CellUIElement objCellUIElement,UltraGridCell objCell)
            {
                for (int i = 0; i < this._al.Count; i++)
                {
                    uniGridSpanItem item = (uniGridSpanItem)this._al[i];

                    int width = 0;

                    // Example: item row 2, column 1, span 3. Cell (2,1) is widened to the summed
                    // width of cells 1, 2 and 3 and still draws its content.
                    if (objCell.Column.Index == item.ColumnIndex && objCell.Row.Index == item.RowIndex)
                    {
                        width = GetSpanColumnWidth(objCell, item.ColumnSpan);
                        objCellUIElement.Rect = new Rectangle(objCellUIElement.Rect.X, objCellUIElement.Rect.Y, width, objCellUIElement.Rect.Height);

                        return false;
                    }

                    // In the same example, cells (2,2) and (2,3) get an empty rectangle and return
                    // true, so nothing of them is drawn and the widened cell shows through.
                    for (int j = 1; j < item.ColumnSpan; j++)
                    {
                        if (objCell.Column.Index == item.ColumnIndex + j && objCell.Row.Index == item.RowIndex)
                        {
                            objCellUIElement.Rect = new Rectangle(objCellUIElement.Rect.X, objCellUIElement.Rect.Y, 0, 0);
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Sums the widths of SpanNum cells starting at the given cell's column index, skipping
            /// any index past the last cell. Example: span 3 from column 4 in a 6-cell row adds
            /// only columns 4 and 5.
            /// </summary>
            private int GetSpanColumnWidth(UltraGridCell objCell, int SpanNum)
            {
                int width = 0;

                // For zero or negative spans the loop does not run, so the cell keeps its own
                // width.
                if ((SpanNum < 1))
                {
                    width = objCell.Row.Cells[objCell.Column.Index].Width;
                }

                for (int i = 0; i < SpanNum; i++)
                {
                    if ((objCell.Column.Index + i) < objCell.Row.Cells.Count)
                    {
                        width = width + objCell.Row.Cells[objCell.Column.Index + i].Width;
                    }
                }

                return width;
            }

            public void SetColSpan(int RowIndex, int ColumnIndex, int ColumnSpan)
            {
                uniGridSpanItem item = new uniGridSpanItem(RowIndex, ColumnIndex, ColumnSpan);
                _al.Add(item);
            }

            public void SetColSpan(int RowIndex, int ColumnIndex)
            {
                uniGridSpanItem item = new uniGridSpanItem(RowIndex, ColumnIndex);
                _al.Add(item);
            }
        }
        #endregion

        #region class:PairsColumnInformation
        /// <summary>
        /// Holds a key string with a side flag and a stored position. The constructor starts them
        /// at true and 0.
        /// </summary>
        public class PairsColumnInformation
        {
            public PairsColumnInformation(string key)
            {
                PairsKey = key;
                AtRightSide = true;
                OldPosition = 0;
            }

            public string PairsKey;

            public bool AtRightSide;

            public int OldPosition;
        }        
        #endregion

        #region class:RelationInfo
        /// <summary>
        /// Holds a related uniGrid with two key strings; it is only visible inside this assembly.
        /// </summary>
        internal class RelationInfo
        {
            internal uniGrid RelativeGrid;
            internal string MasterKeys;
            internal string DetailKeys;
        }
        #endregion

        #region EventArgs Classes

        /// <summary>
        /// A unique object instance whose identity is all it carries.
        /// </summary>
        public static readonly object EVENT_HeaderCheckBox = new object();

        [Serializable, System.Runtime.InteropServices.ComVisible(true)]
        public class DirtyCheckEventArgs : EventArgs
        {
            /// <summary>
            /// Nullable, so null stands for "not set", separate from an explicit true or false.
            /// </summary>
            private bool? _isDirty = null;

            public bool? IsDirty
            {
                get { return _isDirty; }
                set { _isDirty = value; }
            }

            private bool _changed = false;
            /// <summary>
            /// Only code in this assembly can set Changed; handlers can only read it.
            /// </summary>
            public bool Changed
            {
                get { return _changed; }
                internal set { _changed = value; }
            }
        }

        /// <summary>
        /// Setters are internal, so handlers get a read-only view of the detail view, master cells
        /// and master key values.
        /// </summary>
        [Serializable]
        public class DetailBindingEventArgs : EventArgs
        {
            private DataView _detailDataView;
            public DataView DetailDataView
            {
                get { return _detailDataView; }
                internal set { _detailDataView = value; }
            }

            private CellsCollection _masterRowCells;
            public CellsCollection MasterRowCells
            {
                get { return _masterRowCells; }
                internal set { _masterRowCells = value; }
            }

            private object[] _masterKeyValues;
            public object[] MasterKeyValues
            {
                get { return _masterKeyValues; }
                internal set { _masterKeyValues = value; }
            }
        }

        /// <summary>
        /// Setters are internal; handlers read whether the insert is a copy and can read both the
        /// new and the source cells.
        /// </summary>
        [Serializable]
        public class InsertRowEventArgs : EventArgs
        {
            private bool _copyMode;
            public bool CopyMode
            {
                get { return _copyMode; }
                internal set { _copyMode = value; }
            }

            private CellsCollection _newCells;
            public CellsCollection NewCells
            {
                get { return _newCells; }
                internal set { _newCells = value; }
            }

            private CellsCollection _sourceCells;
            public CellsCollection SourceCells
            {
                get { return _sourceCells; }
                internal set { _sourceCells = value; }
            }
        }
        #endregion
    }
}
