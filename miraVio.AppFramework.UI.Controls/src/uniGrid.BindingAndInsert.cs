/*
 * Binds DataTables or views to the grid, tracks each row's create, update or delete flag in a
 * hidden IUD column, links a master grid to a detail grid, and inserts new rows with per-column
 * lock and color rules. Binding adds the IUD and row-number columns, clears the cached table and
 * view, and marks the grid as bound. RegisterDetailGrid needs that bound state on the detail grid
 * and stores comma-joined key lists on both grids. Activating a master row in search style filters
 * the detail view by the master key values, and inserting into a detail grid copies those values
 * into the new row and locks them. GetDataSourceAsDataTable and GetDataSourceAsDataView keep
 * returning their first cached result until a binding call clears it.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using miraVio.AppFramework.UI.Controls.uniControls;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Providers;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        /// <summary>
        /// 그리드 데이터 확정 체크
        /// </summary>
        /// <param name="pOptDelChk"> 삭제된 데이터건에 대한 체크 여부 </param>
        /// <param name="rowIdx">검증하고자 하는 마지막 Row index</param>
        /// <param name="colIdx">검증하고자 하는 마지막 Column index</param>
        /// <returns> 검증 성공시 True, 실패시 False 를 반환한다</returns>
        /// <remarks>
        /// 셀의 BackColor를 RequiredColor 상수와 비교하여 RequiredColor인 셀들의 값을 체크한다.<br/>
        /// RequiredColor는 LockedColor, DefaultColor와 다른 별도의 상수 값이다.
        /// </remarks>
        public bool SSDefaultCheck(bool pOptDelChk, ref int rowIdx, ref int colIdx)
        {
            // Scans rows in grid order and cells in column order, and stops at the first required
            // cell with empty text; rowIdx and colIdx are written only on failure, so on success
            // they keep the caller's values.
            bool checkFlag = true;

            foreach (UltraGridRow row in this.Rows)
            {
                // Only rows flagged C or U take part, plus D rows when pOptDelChk is true; rows
                // with an empty or any other flag are skipped.
                if (row.Cells[this._IUD_ColNm].Value.ToString() == "C" || row.Cells[this._IUD_ColNm].Value.ToString() == "U" || (row.Cells[this._IUD_ColNm].Value.ToString() == "D" && pOptDelChk != false))
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        // A cell counts as required when its own back color is the required color,
                        // or when it has no back color of its own and its column's cell appearance
                        // uses the required color; any other explicit color on the cell overrides
                        // the column.
                        if (cell.Appearance.BackColor == uniControlConst.requiredColor || (cell.Appearance.BackColor == System.Drawing.Color.Empty && cell.Column.CellAppearance.BackColor == uniControlConst.requiredColor))
                        {
                            // Emptiness is judged by the displayed text, not by the underlying
                            // value.
                            if (cell.Text.Length == 0)
                            {
                                checkFlag = false;
                                rowIdx = row.Index;
                                colIdx = cell.Column.Index;
                                return checkFlag;
                            }
                        }
                    }
                }
            }
            return checkFlag;
        }
        /// <summary>
        /// 그리드 화면상의 모든 DATA를 삭제하는 함수
        /// 실제 DB에 삭제 처리되는 것은 아님
        /// </summary>
        public void clearSpreadData()
        {
            // An empty grid returns at once and no source lookup is made.
            if (this.Rows.Count == 0) return;

            // Starts from the cached table, which the branches below may replace with the table
            // behind the current DataSource.
            DataTable dtSource = GetDataSourceAsDataTable(this.DataSource);

            // The type is compared by its simple name, so a DataView resolves to its underlying
            // table; any other source that is not a DataTable falls back to the cached lookup.
            if (this.DataSource.GetType().Name == "DataView")
            {
                dtSource = (this.DataSource as DataView).Table;
            }
            else
            {
                dtSource = this.DataSource as DataTable ?? dtSource;
            }

            if (dtSource == null) return;
            // DataRowCollection.Clear removes the rows outright instead of marking them Deleted,
            // so a later GetChanges reports none of them.
            dtSource.Rows.Clear();
        }
        /**
          * GetRowIndexByRowNum: 그리드 로우 중 WTR_RowNum이 일치하는 row의 row index를 반환한다
          */
        public int GetRowIndexByRowNum(int pRowNum)
		{
			// The method returns 0 when no row matches.
			for(int idx = 0; idx < this.Rows.Count; idx++)
			{
				// Each row's hidden row-number cell is parsed as an integer; the value returned is
				// the grid position of the row, not the row number.
				if (Int32.Parse(this.Rows[idx].Cells[this._Row_Num].Value.ToString()) == pRowNum)
				{
					return idx;
				}
			}
            return 0;
		}
        /// <summary>
        /// Search-style grids refresh their linked detail grid on every row activation, and dynamic
        /// formatting is rerun before the base event is raised.
        /// </summary>
        protected override void OnAfterRowActivate()
        {
            if (this.GridStyle == enumDef.GridStyle.gsSearch)
                this.DetailBindingEvent();

            if (m_UseDynamicFormat)
            {
                _view.RunDynamicFormatService(this);
            }

            base.OnAfterRowActivate();
        }

        public void DetailBindingEvent()
        {
            // Without a registered detail grid this method does nothing.
            if (MasterRelation != null)
            {
                DetailBindingEventHandler eventHandler = null;
                DetailBindingEventArgs args = new DetailBindingEventArgs();

                // Handlers sit in the component's event list, placed there by the DetailBinding
                // accessor further below.
                eventHandler = (DetailBindingEventHandler)Events[EVENT_DetailBinding];

                args.MasterRowCells = this.ActiveRow.Cells;

                // The detail view comes from the detail grid's own cache, so the filter set below
                // applies to the view that cache returns.
                args.DetailDataView = MasterRelation.RelativeGrid.GetDataSourceAsDataView(MasterRelation.RelativeGrid.DataSource);
    
                // For a group-by row the key cells are not read; each key value becomes the same
                // literal string, and the resulting filter matches only detail rows whose key
                // holds that literal.
                bool isGroupBy =  this.ActiveRow.IsGroupByRow;
    
                string[] masterKey = MasterRelation.MasterKeys.Split(',');
                object[] masterKeyValues = new object[masterKey.Length];

                for (int i = 0; i < masterKey.Length; i++)
                {
                    if (isGroupBy == true)
                    {
                        masterKeyValues[i] = "~!@#$%^&*()";
                    }
                    else
                    {
                        masterKeyValues[i] = this.ActiveRow.Cells[masterKey[i]].Value;
                    }
                }
                args.MasterKeyValues = masterKeyValues;
    
                // Detail keys are paired with master key values by position, so the i-th detail
                // column is compared with the i-th master value; the array overload of
                // RegisterDetailGrid makes both lists the same length.
                string[] detailKey = MasterRelation.DetailKeys.Split(',');
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < detailKey.Length; i++)
                {
                    if(sb.Length == 0)
                    {
                        // Single quotes are doubled for RowFilter syntax; for example, keys CODE
                        // and SEQ with values A'1 and 7 give [CODE]='A''1' and [SEQ]='7', and
                        // every value is compared as a quoted string.
                        sb.AppendFormat("[{0}]='{1}'", detailKey[i], Convert.ToString(masterKeyValues[i]).Replace("'", "''"));
                    }
                    else
                    {
                        sb.AppendFormat(" and [{0}]='{1}'", detailKey[i], Convert.ToString(masterKeyValues[i]).Replace("'", "''"));
                    }
                }

                // In search style the detail view is filtered, its status images are redrawn and
                // then the handlers run; in input style no filter is applied.
                if (this.GridStyle == enumDef.GridStyle.gsSearch)
                {
                    args.DetailDataView.RowFilter = sb.ToString();
                    MasterRelation.RelativeGrid.redrawAllRowImage();

                    if (eventHandler != null)
                    {
                        eventHandler(this, args);
                    }
                }
                else if (this.GridStyle == enumDef.GridStyle.gsInput)
                {
                    // Search here is this master grid's state; when it is isD, the detail table's
                    // rows are cleared before the handlers run.
                    if (Search == enumDef.IsSearch.isD)
                    {
                        //Detail Data 삭제후 Master Data가 변경되면 Grid를 refresh 한다
                        DataTable tbl = MasterRelation.RelativeGrid.GetDataSourceAsDataTable(MasterRelation.RelativeGrid.DataSource);
                        tbl.Clear();
                    }

                    if (eventHandler != null)
                    {
                        eventHandler(this, args);
                    }
                }
            }
        }

        public void redrawAllRowImage()
        {
            // On an empty grid the range is 0 to -1, so nothing is redrawn.
            redrawAllRowImage(0, this.Rows.Count - 1);
        }
        public void redrawAllRowImage(int Row)
        {
            redrawAllRowImage(Row, Row);
        }
        public void redrawAllRowImage(int Row1, int Row2)
        {
            redrawAllRowImage(Row1, Row2, true);
        }
        public void redrawAllRowImage(int Row1, int Row2, bool redrawAll)
        {
            // 조회중 인경우
            if (_Search == enumDef.IsSearch.isSearch) return;

            string strIudFlag = string.Empty;

            // Both bounds are inclusive; with redrawAll the lock and color rules are applied again
            // before the status image is set from the row's IUD text.
            for (int row = Row1; row <= Row2; row++)
            {
                if(redrawAll)
                {
                    ReLockRowSetup(row);
                }
                
                strIudFlag = this.Rows[row].Cells[this._IUD_ColNm].Text;
                SetStatusImage(row, strIudFlag);
            }
        }

        #region RegisterDetailGrid

        /// <summary>
        /// Links this grid as master and detailGrid as detail. This grid's MasterRelation points to
        /// the detail grid, the detail grid's DetailRelation points back, and both hold the same
        /// key names. The detail grid must already be bound, because its table is read to validate
        /// the key column.
        /// </summary>
        public void RegisterDetailGrid(uniGrid detailGrid, string masterKey, string detailKey)
        {
            if (detailGrid == null)
                throw new InvalidOperationException("detailGrid 인자는 null일 수 없습니다.");

            if (detailGrid.DataBound != true)
                throw new InvalidOperationException("RegisterDetailGrid를 호출하기 전에 Detail Grid를 먼저 바인딩 해야합니다.");

            if (string.IsNullOrEmpty(masterKey))
                throw new InvalidOperationException("masterKey 인자는 null이나 빈문자열일 수 없습니다.");

            if (string.IsNullOrEmpty(detailKey))
                throw new InvalidOperationException("detailKey 인자는 null이나 빈문자열일 수 없습니다.");

            DataTable dtSource = detailGrid.GetDataSourceAsDataTable(detailGrid.DataSource);

            // The whole detailKey string is checked as one column name, so this overload takes
            // exactly one key pair.
            if (dtSource.Columns.Contains(detailKey) == false)
                throw new InvalidOperationException("detailKey의 값으로 지정된 " + detailKey + "라는 이름을 가진 컬럼을 찿을수 없습니다");

            dtSource = this.GetDataSourceAsDataTable(this.DataSource);

            if (dtSource.Columns.Contains(masterKey) == false)
                throw new InvalidOperationException("masterKey의 값으로 지정된 " + masterKey + "라는 이름을 가진 컬럼을 찿을수 없습니다");

            // Both relation objects are created fresh, replacing any earlier ones on these two
            // grids.
            MasterRelation = new RelationInfo();
            detailGrid.DetailRelation = new RelationInfo();

            MasterRelation.RelativeGrid = detailGrid;
            MasterRelation.MasterKeys = masterKey;
            MasterRelation.DetailKeys = detailKey;

            detailGrid.DetailRelation.RelativeGrid = this;
            detailGrid.DetailRelation.MasterKeys = masterKey;
            detailGrid.DetailRelation.DetailKeys = detailKey;
        }

        /// <summary>
        /// Multi-column form: the key arrays are paired by position and must have equal, non-zero
        /// length.
        /// </summary>
        public void RegisterDetailGrid(uniGrid detailGrid, string[] masterKeys, string[] detailKeys)
        {
            if (detailGrid == null)
                throw new InvalidOperationException("detailGrid 인자는 null일 수 없습니다.");

            if (detailGrid.DataBound != true)
                throw new InvalidOperationException("RegisterDetailGrid를 호출하기 전에 Detail Grid를 먼저 바인딩 해야합니다.");

            if (masterKeys == null || masterKeys.Length == 0)
                throw new InvalidOperationException("masterKeys 인자는 null이나 빈 배열일 수 없습니다.");

            if (detailKeys == null || detailKeys.Length == 0)
                throw new InvalidOperationException("detailKeys 인자는 null이나 빈 배열일 수 없습니다.");

            if (masterKeys.Length != detailKeys.Length)
                throw new InvalidOperationException("masterKeys와 detailKeys의 배열 크기가 다릅니다.");

            DataTable dtSource = detailGrid.GetDataSourceAsDataTable(detailGrid.DataSource);

            foreach (string key in detailKeys)
            {
                if (dtSource.Columns.Contains(key) == false)
                    throw new InvalidOperationException("detailKeys에 지정된 " + key + "라는 이름을 가진 컬럼을 찿을수 없습니다");
            }

            dtSource = this.GetDataSourceAsDataTable(this.DataSource);

            foreach (string key in masterKeys)
            {
                if (dtSource.Columns.Contains(key) == false)
                    throw new InvalidOperationException("masterKeys에 지정된 " + key + "라는 이름을 가진 컬럼을 찿을수 없습니다");
            }

            MasterRelation = new RelationInfo();
            detailGrid.DetailRelation = new RelationInfo();

            MasterRelation.RelativeGrid = detailGrid;
            // Keys are stored comma-joined and are split at commas again by DetailBindingEvent,
            // insertRow, ReLockRowSetup and InsertedRowSetup.
            MasterRelation.MasterKeys = String.Join(",", masterKeys);
            MasterRelation.DetailKeys = String.Join(",", detailKeys);

            detailGrid.DetailRelation.RelativeGrid = this;
            detailGrid.DetailRelation.MasterKeys = String.Join(",", masterKeys);
            detailGrid.DetailRelation.DetailKeys = String.Join(",", detailKeys);
        }

        #endregion

        #region Event

        /// <summary>
        /// The add and remove accessors keep handlers in the component's Events list under
        /// EVENT_DetailBinding, which DetailBindingEvent reads to raise the event.
        /// </summary>
        [Category("uniControl"), Description("DetailBinding")]
        public event DetailBindingEventHandler DetailBinding
        {
            add { Events.AddHandler(EVENT_DetailBinding, value); }
            remove { Events.RemoveHandler(EVENT_DetailBinding, value); }
        }

        /// <summary>
        /// Raised from InsertedRowSetup, and only when this grid is a registered detail grid.
        /// </summary>
        [Category("uniControl"), Description("InsertRow")]
        public event InsertRowEventHandler InsertRow
        {
            add { Events.AddHandler(EVENT_InsertRow, value); }
            remove { Events.RemoveHandler(EVENT_InsertRow, value); }
        }

        #endregion

        #region uniGridSetDataBinding

        /// <summary>
        /// The DataColumnCollection name indexer also matches a column whose name differs only in
        /// case, and it returns null when nothing matches; renaming each found column to the grid
        /// column's key makes the two names identical.
        /// </summary>
        private void SyncDataSourceColumnName(DataTable dataTable)
        {
            ColumnsCollection columns = this.DisplayLayout.Bands[0].Columns;

            foreach (UltraGridColumn column in columns)
            {
                DataColumn dataColumn = dataTable.Columns[column.Key];
                if (dataColumn != null)
                {
                    dataColumn.ColumnName = column.Key;
                }
            }
        }

        /// <summary>
        /// uniGrid 데이터 바인딩 함수 dataTable Type 전용
        /// </summary>
        /// <param name="dtSource">dataTable</param>
        public void uniGridSetDataBinding(DataTable dtSource)
        {
            // The IUD column holds each row's C, U or D state; the row-number column is an
            // auto-increment Int32 that GetRowIndexByRowNum reads.
            if (dtSource.Columns.Contains(_IUD_ColNm) == false)
            {
                dtSource.Columns.Add(new DataColumn(_IUD_ColNm));
            }

            if (dtSource.Columns.Contains(_Row_Num) == false)
            {
                DataColumn dtColumn = new DataColumn();

                dtColumn.ColumnName = _Row_Num;
                dtColumn.DataType = Type.GetType("System.Int32");
                dtColumn.AutoIncrement = true;

                dtSource.Columns.Add(dtColumn);
            }
            // 클릭시 comboType Column이 보여졌다 숨겨졌다 하는것을 방지
            else if (dtSource.Columns[_Row_Num].AutoIncrement == false)
            {
                // An existing row-number column that does not auto-increment is switched to Int32
                // with no default value, so new rows get generated numbers.
                dtSource.Columns[_Row_Num].DataType = Type.GetType("System.Int32");
                dtSource.Columns[_Row_Num].DefaultValue = DBNull.Value;
                dtSource.Columns[_Row_Num].AutoIncrement = true; // 그리드 btn이 새로 만들어지는지 클릭시 취약함
            }

            // The cached table and view are cleared so that lookups resolve the new source instead
            // of the previous one.
            _internalDataTable = null;
            _internalDataView = null;

            // Column names are aligned before binding so that the grid's column keys find their
            // table columns.
            SyncDataSourceColumnName(dtSource);

            this.SetDataBinding(dtSource, "", true);
            this.SSSetColHidden(this._Row_Num); // 히든인 행 번호 칼럼 숨김


            // Accepting changes after binding makes every loaded row Unchanged, so GetChanges
            // later reports only the user's edits and inserts.
            dtSource.AcceptChanges();

            this.DataBound = true; //DetailGrid를 연결하기 위해 Grid 자체를 완전히 DataBind했는지를 체크할 필요가 있다.

            // Hidden columns are kept out of the column chooser; visible columns are listed there
            // under their header caption.
            foreach (UltraGridColumn c in this.DisplayLayout.Bands[0].Columns)
            {
                if (c.Hidden)
                {
                    c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
                else
                {
                    c.ColumnChooserCaption = c.Header.Caption;
                }
            }

            // 동적포맷의 경우 재생성
            if (UseDynamicFormat)
            {
                ResetSummaryFormat();
            }
        }

        /// <summary>
        /// uniGrid 데이터 바인딩 함수 dataTable Type 전용
        /// 조회조건상 Not IN 처리를 위한 오버로드 메소드
        /// ReversedCondition 인자는 조회시 생성된 datatable의 RowFilter 인자에 대한 Not 처리를 해줌
        /// 
        /// 예 ---
        /// string ReversedCondition = sToDate + " < TRACK_DATE OR TRACK_DATE < " + sFromDate;
        /// ueGridAreaList.uniGridSetDataBinding(dtSource, ReversedCondition); 
        /// </summary>
        /// <param name="dtSource">dataTable</param>
        /// <param name="ReversedCondition">조회 조건 반대</param>
        public void uniGridSetDataBinding(DataTable dtSource, string ReversedCondition) // DataTable형식의 barindingsource 생성
        {
            // Rows that match the reversed condition are deleted and the deletions accepted, so
            // they leave the table entirely before binding and never show up as pending deletes.
            DataRow[] dRows = dtSource.Select(ReversedCondition);
            foreach (DataRow dRow in dRows)
            {
                dRow.Delete();
            }
            dtSource.AcceptChanges();

            this.uniGridSetDataBinding(dtSource);
        }
        /// <summary>
        /// uniGridSetDataBindingWithObject
        /// </summary>
        /// <param name="dataSource"></param>
        public void uniGridSetDataBindingWithObject(object dataSource)
        {
            // Unlike the DataTable overload, the object is bound first and the IUD and row-number
            // columns are added to the resolved table afterwards; here the row-number column is
            // also unique and non-null.
            _internalDataTable = null;
            _internalDataView = null;
            // The table is resolved through the cache that was just cleared, so it reflects this
            // source.
            DataTable dtSource = GetDataSourceAsDataTable(dataSource);
            SyncDataSourceColumnName(dtSource);
            this.SetDataBinding(dataSource, "", true);

            SetupDataColumn(dtSource);

            dtSource.AcceptChanges();
            this.DataBound = true;	//DetailGrid를 연결하기 위해 Grid 자체를 완전히 DataBind했는지를 체크할 필요가 있다.

            foreach (UltraGridColumn c in this.DisplayLayout.Bands[0].Columns)
            {
                if (c.Hidden)
                {
                    c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
                else
                {
                    c.ColumnChooserCaption = c.Header.Caption;
                }
            }
        }

        /// <summary>
        /// Used by uniGridSetDataBindingWithObject; the row-number column is hidden only when this
        /// method creates it.
        /// </summary>
        private void SetupDataColumn(DataTable dtSource)
        {
            if (dtSource.Columns.Contains(_IUD_ColNm) == false)
            {
                dtSource.Columns.Add(new DataColumn(_IUD_ColNm));
            }

            if (dtSource.Columns.Contains(_Row_Num) == false)
            {
                DataColumn dtColumn = new DataColumn();

                dtColumn.ColumnName = _Row_Num;
                dtColumn.DataType = Type.GetType("System.Int32");
                dtColumn.AutoIncrement = true;
                dtColumn.AllowDBNull = false;
                dtColumn.Unique = true;

                dtSource.Columns.Add(dtColumn);

                this.SSSetColHidden(this._Row_Num); // 히든인 행 번호 칼럼 숨김
            }
            // 클릭시 comboType Column이 보여졌다 숨겨졌다 하는것을 방지
            else if (dtSource.Columns[_Row_Num].AutoIncrement == false)
            {
                dtSource.Columns[_Row_Num].DataType = Type.GetType("System.Int32");
                dtSource.Columns[_Row_Num].AutoIncrement = true; // 그리드 btn이 새로 만들어지는지 클릭시 취약함
                dtSource.Columns[_Row_Num].AllowDBNull = false;
                dtSource.Columns[_Row_Num].Unique = true;
            }
        }

        /// <summary>
        /// Returns the cached table whenever one is set, whatever dataSource is passed, and only
        /// the binding methods clear that cache. A DataTable, or a DataView's table, is cached; a
        /// BindingSource is unwrapped recursively; any other type returns null without caching.
        /// </summary>
        internal DataTable GetDataSourceAsDataTable(object dataSource)
        {
            if (_internalDataTable != null) return _internalDataTable;
            if (dataSource == null) return null;

            DataTable dtSource = dataSource as DataTable;
            if (dtSource != null)
            {
                _internalDataTable = dtSource;
                return dtSource;
            }

            DataView dvSource = dataSource as DataView;
            if (dvSource != null)
            {
                _internalDataTable = dvSource.Table;
                return dvSource.Table;
            }

            BindingSource bindngSource = dataSource as BindingSource;
            if (bindngSource != null)
            {
                return GetDataSourceAsDataTable(bindngSource.DataSource);
            }

            return null;
        }

        /// <summary>
        /// Views follow the same caching rule: a DataView is cached as it is, a DataTable
        /// contributes its DefaultView, and a BindingSource is unwrapped. A null source returns
        /// null, and any other type throws.
        /// </summary>
        internal DataView GetDataSourceAsDataView(object dataSource)
        {
            if (_internalDataView != null) return _internalDataView;
            if (dataSource == null) return null;

            DataView dvSource = dataSource as DataView;
            if (dvSource != null)
            {
                _internalDataView = dvSource;
                return dvSource;
            }

            DataTable dtSource = dataSource as DataTable;
            if (dtSource != null)
            {
                _internalDataView = dtSource.DefaultView;
                return dtSource.DefaultView;
            }

            BindingSource bindngSource = dataSource as BindingSource;
            if (bindngSource != null)
            {
                return GetDataSourceAsDataView(bindngSource.DataSource);
            }

            throw new InvalidOperationException(dataSource.GetType() + " 형식은 데이터 소스로 사용할 수 없습니다.");
        }

        #endregion

        #region uniGridGetDataChanges

        /// <summary>
        /// UniGrid 데이터 프로바이더 반환 DataTable GetChanges 함수
        /// </summary>
        public DataTable uniGridGetDataChanges()
        {
            // GetChanges returns null when no row is added, modified or deleted.
            return this.GetDataSourceAsDataTable(this.DataSource).GetChanges();
        }

        /// <summary>
        /// UniGrid 데이터 프로바이더 반환 DataTable GetChanges 함수
        /// --> 뷰 화면의 로우 순서대로 출력
        /// </summary>
        public DataTable uniGridGetDataChangesByView()
        {
            // Collects the changed rows in the order they appear in the grid, using a temporary
            // sort column on the source table.
            DataTable dtBack = this.GetDataSourceAsDataTable(this.DataSource);
            if (dtBack.GetChanges() == null)
            {
                return null;
            }

            string pRowSelectorNumber = "RowSelectorNumber";
            string pColNm = string.Empty;

            int i = 0;

            // Picks the first free temporary name: RowSelectorNumber1, or RowSelectorNumber2 if
            // that one exists, and so on.
            do
            {
                i++;
                pColNm = pRowSelectorNumber + i.ToString();
            }
            while (dtBack.Columns.Contains(pColNm));

            dtBack.Columns.Add(pColNm, typeof(double));

            foreach (UltraGridRow row in this.Rows)
            {
                // Only rows with a non-empty IUD flag get a sort value; the others keep null.
                if (string.IsNullOrEmpty(row.Cells[this._IUD_ColNm].Value.ToString()) == false)
                    row.Cells[pColNm].Value = row.RowSelectorNumber;
            }

            // UpdateData pushes pending grid edits into the table, so the sort values and any cell
            // still being edited appear in GetChanges.
            this.UpdateData();
            DataTable dt = dtBack.GetChanges();
            // Sorting the change copy's default view and calling ToTable gives a new table in grid
            // order. That view shows current rows only, so Deleted rows are not carried into the
            // result. The temporary column stays in the returned copy and is removed only from the
            // source table.
            dt.DefaultView.Sort = pColNm;
            dt = dt.DefaultView.ToTable();

            dtBack.Columns.Remove(pColNm);

            return dt;
        }
        #endregion

        #region insertRow

        /// <summary>
        /// InsertRowButton 클릭시 호출되는 메소드<br/>
        /// ActiveRow za null 이면 첫번째 인덱스에 row가 추가되며 ActiveRow가 null이 아니면 ActiveRow다음에 row가 추가된다<br/>
        /// 새 row가 추가된 후 DataView의 AddNew() 메소드를 활용하여 DataTable에 row를 추가한다<br/>
        /// 이 과정에서 DataTable의 OnColumnChanged 메소드에 등록된 delegate 메소드가 호출되며 OnRowChanged 메소드도 호출된다<br/>
        /// OnRowChanged에서는 AutoIncrement 칼럼과 OnGetDefaultValueEvent가 설정된 칼럼의 값을 계산한다
        /// OnColumnChanged에서는 Default DTP 이벤트등이 처리 된다.
        /// 이후 InsertedRowSetup() 메소드를 호출하여 새로운 row에 대하여 Image, Lock, Attribution, UserMethod 구성등을 한다<br/>
        /// </summary>
        /// <returns></returns>
        public bool insertRow()
        {
            // No rows can be added while the grid is searching.
            if (Search == enumDef.IsSearch.isSearch)
            {
                return false;
            }

            // Inserts after the active row, or relative to index 0 when no row is active.
            int row = 0;
            if (this.ActiveRow != null)
            {
                row = this.ActiveRow.Index;
            }
            return insertRow(row, 1);
        }

        /// <summary>
        /// InsertRowButton 클릭시 호출되는 메소드<br/>
        /// ActiveRow za null 이면 첫번째 인덱스에 row가 추가되며 ActiveRow가 null이 아니면 ActiveRow다음에 row가 추가된다<br/>
        /// 새 row가 추가된 후 DataView의 AddNew() 메소드를 활용하여 DataTable에 row를 추가한다<br/>
        /// 이 과정에서 DataTable의 OnColumnChanged 메소드에 등록된 delegate 메소드가 호출되며 OnRowChanged 메소드도 호출된다<br/>
        /// OnRowChanged에서는 AutoIncrement 칼럼과 OnGetDefaultValueEvent가 설정된 칼럼의 값을 계산한다
        /// OnColumnChanged에서는 Default DTP 이벤트등이 처리 된다.
        /// 이후 InsertedRowSetup() 메소드를 호출하여 새로운 row에 대하여 Image, Lock, Attribution, UserMethod 구성등을 한다<br/>
        /// </summary>
        /// <param name="rowCnt">추가하고자 하는 row 갯수</param>
        /// <returns>성공여부</returns>
        public bool insertRow(int rowCnt)
        {
            if (Search == enumDef.IsSearch.isSearch)
            {
                return false;
            }

            int row = 0;
            if (this.ActiveRow != null)
            {
                row = this.ActiveRow.Index;
            }
            return insertRow(row, rowCnt);
        }

        /// <summary>
        /// InsertRowButton 클릭시 호출되는 메소드<br/>
        /// row 인덱스가 -1이면 첫번째 인덱스에 row가 추가되며 Row가 -1이 아니면 Row다음에 row가 추가된다<br/>
        /// 새 row가 추가된 후 DataView의 AddNew() 메소드를 활용하여 DataTable에 row를 추가한다<br/>
        /// 이 과정에서 DataTable의 OnColumnChanged 메소드에 등록된 delegate 메소드가 호출되며 OnRowChanged 메소드도 호출된다<br/>
        /// OnRowChanged에서는 AutoIncrement 칼럼과 OnGetDefaultValueEvent가 설정된 칼럼의 값을 계산한다
        /// OnColumnChanged에서는 Default DTP 이벤트등이 처리 된다.
        /// 이후 InsertedRowSetup() 메소드를 호출하여 새로운 row에 대하여 Image, Lock, Attribution, UserMethod 구성등을 한다<br/>
        /// DetailGrid 인경우 DetailGrid에서 새로운 row가 생성될 경우 MasterGrid에 Active인 row와 커플링된 컬럼에 대해 값을 설정하고 해당 셀을 Lock 한다<br/>
        /// </summary>
        /// <param name="row">컨트롤 인덱스  -1 은 첫번째 인덱스 임</param>
        /// <param name="rowCnt">추가할 row 갯수</param>
        /// <returns>성공여부</returns>
        public bool insertRow(int row, int rowCnt)
        {
            if (Search == enumDef.IsSearch.isSearch)
            {
                return false;
            }
            // Plain insert; the source index -1 is not used when copy is false.
            return insertRow(row, rowCnt, false, -1);
        }

        /// <param name="row">컨트롤 인덱스  -1 은 첫번째 인덱스 임</param>
        /// <param name="rowCnt">추가할 row 갯수</param>
        /// <param name="copy">복사모드</param>
        /// <param name="sourceIndex">원본 row 인덱스</param>
        /// <returns>성공여부</returns>
        private bool insertRow(int row, int rowCnt, bool copy, int sourceIndex)
        {
            if (Search == enumDef.IsSearch.isSearch)
            {
                return false;
            }

            // The flag marks the insert as in progress until it is cleared after the loop, or at
            // each refusal below.
            this._rowInserting = true;

            this.Selected.Rows.Clear(); //ROW가 추가되면 기존에 선택한 셀들을 해제한다

            DataView dv = GetDataSourceAsDataView(this.DataSource);

            int newIndex = -1;

            // For a detail grid, the master grid must have an active row before anything is added.
            if (this.DetailRelation != null)
            {
                if (this.DetailRelation.RelativeGrid.ActiveRow == null)
                {
                    this._view.DisplayMsgBox("800489", MessageBoxButtons.OK, "Master Grid");
                    this._rowInserting = false;
                    return false;
                }

                //Detail Grid에 Row를 추가하려면 Master Grid에 row가 존재해야 한다.
                //단, Master Row가 신규 row 인경우엔 Master Row의 컬럼이 Not-NUll이 아닌것이 있다면 Insert가 안되므로
                //적절한 메세지를 던져준다

                if (((DataRowView)this.DetailRelation.RelativeGrid.ActiveRow.ListObject).Row.RowState.Equals(DataRowState.Added))
                {
                    // When the master row is itself new, all its keys must be filled and must be
                    // unique among the master rows before detail rows are added under it.
                    string[] keys = DetailRelation.MasterKeys.Split(',');
                    object[] values = new object[keys.Length];

                    string filterString = string.Empty;

                    for (int i = 0; i < keys.Length; i++)
                    {
                        values[i] = DetailRelation.RelativeGrid.ActiveRow.Cells[keys[i]].Value;

                        // An empty key stops the insert, and the message names that master column.
                        if ((values[i] == null) || string.IsNullOrEmpty(values[i].ToString()))
                        {
                            this._view.DisplayMsgBox("800489", MessageBoxButtons.OK, DetailRelation.RelativeGrid.getColumnHeader(keys[i]));
                            this._rowInserting = false;
                            return false;
                        }

                        if (filterString.Length == 0)
                        {
                            filterString = string.Format("[{0}]='{1}'", keys[i], values[i].ToString().Replace("'", "''"));
                        }
                        else
                        {
                            filterString += string.Format(" and [{0}]='{1}'", keys[i], values[i].ToString().Replace("'", "''"));
                        }
                    }

                    DataTable dt = DetailRelation.RelativeGrid.GetDataSourceAsDataTable(DetailRelation.RelativeGrid.DataSource);

                    // More than one master row with the same key values means the new master
                    // duplicates an existing one, so the insert is refused.
                    if (dt.Select(filterString).Length > 1)
                    {
                        this._view.DisplayMsgBox("970002", MessageBoxButtons.OK, "Master Data");
                        this._rowInserting = false;
                        return false;
                    }

                    // Once the checks pass, the master row's key cells are locked on that row
                    // only.
                    foreach (string key in keys)
                    {
                        DetailRelation.RelativeGrid.SpreadLock(key, DetailRelation.RelativeGrid.ActiveRow.Index, DetailRelation.RelativeGrid.ActiveRow.Index);
                    }
                }
            }

            for (int i = 0; i < rowCnt; i++)
            {
                // AddNew appends at the end of the view, which is why the new row's index is
                // dv.Count - 1 until the grid moves it.
                dv.AddNew();
                newIndex = dv.Count - 1; //새로 추가된 Row Index는 Count 보다 1적다

                // Setup runs while the new row is still last, which GetMaxValue relies on to leave
                // that row out of its scan.
                this.InsertedRowSetup(newIndex, copy, sourceIndex);
                // The row is then moved. With row 3 and rowCnt 2, the new rows land at 4 and 5;
                // with row 0, each new row goes to index 1, so the last one added ends up directly
                // after index 0. A grid holding a single row is not moved.
                this.Rows[newIndex].Activate(); //Row를 추가하면 사용자가 추가된 Row를 확인할수 있도록 자동으로 위치를 이동시킨다

                //ROW를 추가하면 사용자는 클릭한 Row의 다음 줄에 Row를 추가하기를 기대한다.
                //따라서 Activated 된 ROW, 즉 방금 추가된 ROW를 Focus 시키기 전에 클릭한 Row로 이동시켜 준다
                if (this.Rows.Count > 1)
                    this.Rows.Move(this.Rows[newIndex], row > 0 ? row + i + 1 : row + 1);
            }

            foreach (UltraGridCell cell in this.Selected.Cells) //row추가하면 기존에 선택된 Cell들을 모두 해제해 준다
            {
                cell.Selected = false;
            }

            // The flag is cleared only after every new row is placed.
            this._rowInserting = false;

            // Clearing and then restoring ActiveRow activates the last inserted row again after
            // the moves.
            UltraGridRow backUp = this.ActiveRow;

            this.ActiveRow = null;
            this.ActiveRow = backUp;

            return true;
        }

        /// <summary>
        /// Applies the field-type lock and color rules again to one existing row, as
        /// redrawAllRowImage does for ranges. It walks _htColumn with integer keys from 1 to Count,
        /// so the helpers must be stored under consecutive keys starting at 1.
        /// </summary>
        public void ReLockRowSetup(int newIndex)
        {
            CellsCollection _cells = this.Rows[newIndex].Cells;
            String _iudFlag = _cells[this._IUD_ColNm].Text; //X set호출로 인해 IUD 컬럼값의 의미를 훼손할수 있으므로 미리 값을 뽑아 놓는다

            try
            {
                for (int i = 1; i <= this._htColumn.Keys.Count; i++)
                {
                    ColumnHelper columnHelper = (ColumnHelper)this._htColumn[i];

                    try
                    {
                        // Helpers whose column is missing from this row are skipped, as are those
                        // whose lookup throws ArgumentOutOfRangeException.
                        if (_cells.HasCell(columnHelper._Key) == false)
                        {
                            continue;
                        }
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        continue;
                    }

                    UltraGridCell cell = _cells[columnHelper._Key];
                    // IgnoreRowColActivation makes the cell's own Activation take effect instead
                    // of the row's or the column's.
                    cell.IgnoreRowColActivation = true;

                    switch (columnHelper._FieldType)
                    {
                        case enumDef.FieldType.ftNullAvailable:
                            cell.Appearance.BackColor = uniControlConst.defaultColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        case enumDef.FieldType.ftNullProhibit:
                            cell.Appearance.BackColor = uniControlConst.defaultColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        // Null-differ columns are editable and required only on new rows (flag C);
                        // on saved rows they are locked like fixed columns.
                        case enumDef.FieldType.ftNullDiffer:
                            if (_iudFlag == "C")
                            {
                                cell.Appearance.BackColor = uniControlConst.requiredColor;
                                cell.Activation = Activation.AllowEdit;
                            }
                            else
                            {
                                cell.Appearance.BackColor = uniControlConst.lockedColor;
                                cell.Activation = Activation.Disabled;
                            }
                            break;
                        case enumDef.FieldType.ftEssential:
                            cell.Appearance.BackColor = uniControlConst.requiredColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        case enumDef.FieldType.ftImpossible:
                            cell.Appearance.BackColor = uniControlConst.lockedColor;
                            cell.Activation = Activation.Disabled;
                            break;
                        case enumDef.FieldType.ftFix:
                            cell.Appearance.BackColor = uniControlConst.lockedColor;
                            cell.Activation = Activation.Disabled;
                            break;
                        // Unknown field types leave the cell unchanged.
                        default:
                            break;
                    }
                }

                // For a new detail row, accepting and then marking it Added makes its current
                // values the only version while still counting it as an insert; SetAdded needs an
                // Unchanged row, hence AcceptChanges first. The coupled key cells are then locked
                // again.
                if (this.DetailRelation != null && _iudFlag == "C")
                {
                    ((DataRowView)this.Rows[newIndex].ListObject).Row.AcceptChanges();

                    (this.Rows[newIndex].ListObject as DataRowView).Row.SetAdded();

                    string[] keys = this.DetailRelation.DetailKeys.Split(',');

                    foreach (string key in keys)
                    {
                        _cells[key].Appearance.BackColor = uniControlConst.lockedColor;
                        _cells[key].Activation = Activation.Disabled;
                    }
                }
            }
            catch (Exception err)
            {
                // The error is shown and then rethrown, so callers such as redrawAllRowImage stop
                // at the failing row.
                MessageBox.Show(err.Message);
                throw;
            }
        }

        /// <summary>
        /// Prepares a freshly added row. It marks the row C, sets its status image, applies the
        /// lock and color rules and seeds numeric cells. In copy mode it copies the source row, and
        /// for a detail grid it fills and locks the coupling keys before raising InsertRow.
        /// </summary>
        private void InsertedRowSetup(int newIndex, bool copy, int sourceIndex)
        {
            CellsCollection _cells = this.Rows[newIndex].Cells;

            _cells[this._IUD_ColNm].Value = "C";    //추가된 Row의 IUD 컬럼값은 'C' 즉 Create이다.

            this.SetStatusImage(newIndex, "C");

            try
            {
                for (int i = 1; i <= this._htColumn.Keys.Count; i++)
                {
                    ColumnHelper columnHelper = (ColumnHelper)this._htColumn[i];
                    // Unlike ReLockRowSetup, no lookup check is made here; a missing column
                    // throws, and the outer handler shows the message and skips the remaining
                    // columns.
                    UltraGridCell cell = _cells[columnHelper._Key];

                    cell.IgnoreRowColActivation = true;

                    switch (columnHelper._FieldType)
                    {

                        case enumDef.FieldType.ftNullAvailable:
                            cell.Appearance.BackColor = uniControlConst.defaultColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        case enumDef.FieldType.ftNullProhibit:
                            cell.Appearance.BackColor = uniControlConst.defaultColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        // On a new row, null-differ columns are always required and editable.
                        case enumDef.FieldType.ftNullDiffer:
                            cell.Appearance.BackColor = uniControlConst.requiredColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        case enumDef.FieldType.ftEssential:
                            cell.Appearance.BackColor = uniControlConst.requiredColor;
                            cell.Activation = Activation.AllowEdit;
                            break;
                        case enumDef.FieldType.ftImpossible:
                            cell.Appearance.BackColor = uniControlConst.lockedColor;
                            cell.Activation = Activation.Disabled;
                            break;
                        case enumDef.FieldType.ftFix:
                            cell.Appearance.BackColor = uniControlConst.lockedColor;
                            cell.Activation = Activation.Disabled;
                            break;
                    }

                    // Numeric columns start at 0, or at one more than the column's current maximum
                    // when marked by SetAutoIncrementColumn; a failure here is ignored and leaves
                    // the cell as AddNew set it.
                    if (columnHelper._Style == enumDef.Styles.Numeric)
                    {
                        try
                        {
                            if (columnHelper._AutoIncrementColumn)
                            {
                                cell.Value = GetMaxValue(columnHelper._Key);
                            }
                            else
                            {
                                cell.Value = 0;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception err)
            {
                // Setup errors are only shown, not rethrown, so the insert goes on with copying
                // and detail coupling.
                MessageBox.Show(err.Message);
            }

            if (copy)
            {
                copyAndPaste(sourceIndex, _cells);
            }

            if (this.DetailRelation != null)
            {
                //Detail Grid에서 새로운 row가 생성될 경우, 마스터 그리드의 컬럼과 coupling할 컬럼의 
                //값을 설정한 후 Lock시킨다
                string[] masterKeys = DetailRelation.MasterKeys.Split(',');
                // The master row's edit is ended before the key cells are read, so any pending
                // change to them is committed first.
                string[] detailKeys = DetailRelation.DetailKeys.Split(',');
                ((DataRowView)this.DetailRelation.RelativeGrid.ActiveRow.ListObject).EndEdit();

                string value;
                for (int i = 0; i < masterKeys.Length; i++)
                {
                    // Master values are copied as strings by position into the paired detail key
                    // cells and locked on this row only; for example, a master key holding 10 puts
                    // the text "10" into its paired detail key cell.
                    value = this.DetailRelation.RelativeGrid.ActiveRow.Cells[masterKeys[i]].Value.ToString();
                    _cells[detailKeys[i]].Value = value;
                    SpreadLock(detailKeys[i], newIndex, newIndex);
                }

                ((DataRowView)this.Rows[newIndex].ListObject).EndEdit();

                if (this.Rows.Count.Equals(0))
                {
                    this.DetailRelation.RelativeGrid.DetailBindingEvent();
                }

                InsertRowEventHandler eventHandler = null;
                InsertRowEventArgs args = new InsertRowEventArgs();

                // The handler is read from Events. The args carry the new row's cells and, in copy
                // mode, a cell collection built from the source row.
                eventHandler = (InsertRowEventHandler)Events[EVENT_InsertRow];

                args.NewCells = _cells;
                args.CopyMode = copy;
                if (copy)
                {
                    CellsCollection caFtr = new CellsCollection(Rows[sourceIndex]);
                    args.SourceCells = caFtr;
                }
                else
                {
                    args.SourceCells = null;
                }

                if (eventHandler != null)
                {
                    eventHandler(this, args);
                }
            }
        }

        /// <summary>
        /// Returns one more than the largest integer in the column, counting null and DBNull as 0.
        /// The loop stops before the last row, which during an insert is the new row itself. With
        /// values 3, null and 7 in the rows above the new row the result is 8; with no other rows
        /// it is 1.
        /// </summary>
        private int GetMaxValue(string columnName)
        {
            int temp = 0;
            int tempMax = 0;
            for (int i = 0, iLoopCount = this.Rows.Count - 1; i < iLoopCount; i++)
            {
                if (this.Rows[i].Cells[columnName].Value == DBNull.Value || this.Rows[i].Cells[columnName].Value == null)
                {
                    temp = 0;
                }
                else
                {
                    // Non-null values are parsed from their text; a value that is not an integer
                    // throws, and InsertedRowSetup's empty catch then leaves the cell as it was.
                    temp = int.Parse(this.Rows[i].Cells[columnName].Value.ToString());
                }

                if (temp > tempMax)
                {
                    tempMax = temp;
                }
            }

            return tempMax + 1;
        }

        /// <summary>
        /// Flags the named column so that InsertedRowSetup gives each new row the next number; the
        /// updated helper is written back into the same slot. An unknown name changes nothing.
        /// </summary>
        public void SetAutoIncrementColumn(string columnName)
        {
            for (int i = 1; i <= this._htColumn.Keys.Count; i++)
            {
                ColumnHelper columnHelper = (ColumnHelper)this._htColumn[i];
                if (columnHelper._Key == columnName)
                {
                    columnHelper._AutoIncrementColumn = true;
                    this._htColumn[i] = columnHelper;
                    return;
                }
            }
        }
        #endregion
    }
}
