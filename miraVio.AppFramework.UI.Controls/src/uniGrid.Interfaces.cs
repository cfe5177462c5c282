/*
 * Extends the grid with column-pairing, merge refresh, input-control registration, drill-down jump
 * labels and cell popups. Column moves and sorts refresh the pair and merge bookkeeping.
 * OnBeforeColPosChanged saves _beforeColPosition and each pair's old positions, and
 * OnAfterColPosChanged reads and resets them, so the two must run as a pair. After a move or sort,
 * the rows in _dtMergeColumns are refreshed from the layout before SetCellHierarchyMerge runs. A
 * popup runs as CreateRunningInfo, then OpenPopup, then PopupClosed, all keyed on the cell that
 * was active when it started. uni_Init must run before uni_Load and the jump or popup members,
 * because they use the _view it stores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data;
using System.ComponentModel;
using System.Linq;



using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Controls.Popup;



using miraVio.AppFramework.UI.DataAccessHelper;
using miraVio.AppFramework.ScriptService;
using miraVio.AppFramework.UI.DataAuthentication.Sp;
   
using miraVio.AppFramework.UI.Providers.GridExporter;
using miraVio.AppFramework.UI.Variables;
using Infragistics.Documents.Excel;
using miraVio.AppFramework.UI.Providers;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    // uniGrid
    /// </summary>
    public partial class uniGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IUniInputControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region Grid Layout

        /// <summary>
        /// Saves the first dragged column's current position from band 0 for OnAfterColPosChanged.
        /// The event's headers carry the proposed position, while the band's column header still
        /// holds the current one, so their difference (gap) tells the direction: moving from 5 to 2
        /// gives gap -3 (left), from 2 to 5 gives +3 (right).
        /// </summary>
        protected override void OnBeforeColPosChanged(BeforeColPosChangedEventArgs e)
        {
            _beforeColPosition = DisplayLayout.Bands[0].Columns[e.ColumnHeaders[0].Column.Key].Header.VisiblePosition;

            base.OnBeforeColPosChanged(e);

            foreach (Infragistics.Win.UltraWinGrid.ColumnHeader chr in e.ColumnHeaders)
            {
                // When the moved column has a registered pair present in the band, each side
                // records the other's current position as OldPosition. The second line assumes the
                // partner also has a PairsColumns entry.
                if (PairsColumns.ContainsKey(chr.Column.Key) && chr.Column.Band.Columns.Exists(PairsColumns[chr.Column.Key].PairsKey))
                {
                    UltraGridColumn pairCol = chr.Column.Band.Columns[PairsColumns[chr.Column.Key].PairsKey];

                    PairsColumns[chr.Column.Key].OldPosition = pairCol.Header.VisiblePosition;
                    PairsColumns[pairCol.Key].OldPosition = chr.Column.Band.Columns[chr.Column.Key].Header.VisiblePosition;
                }

                foreach (UltraGridColumn col in chr.Column.Band.Columns)
                {
                    int gap = chr.VisiblePosition - chr.Column.Band.Columns[chr.Column.Key].Header.VisiblePosition;

                    // Moving left is cancelled when the column already at the target slot is a
                    // pair member with AtRightSide false. Moving right checks the slot one past
                    // the target instead, e.g. a drop at 5 tests the column at 6. The return stops
                    // checking any remaining dragged headers.
                    if (gap < 0)
                    {
                        if (col.Header.VisiblePosition == chr.VisiblePosition && PairsColumns.ContainsKey(col.Key) && !PairsColumns[col.Key].AtRightSide)
                        {
                            e.Cancel = true; return;
                        }
                    }
                    else
                    {
                        if (col.Header.VisiblePosition - 1 == chr.VisiblePosition && PairsColumns.ContainsKey(col.Key) && !PairsColumns[col.Key].AtRightSide)
                        {
                            e.Cancel = true; return;
                        }
                    }
                }
            }

        }
        protected override void OnAfterColPosChanged(AfterColPosChangedEventArgs e)
        {
            // Pair groups live in _pairsColInfDT. The first moved column's index finds its
            // pairKey, and the second Select fetches every member of that group ordered by
            // pairOdrSeq.
            DataRow[] pairInfos = _pairsColInfDT.Select(String.Format("colIdx = {0}", e.ColumnHeaders[0].Column.Index.ToString()));

            if (pairInfos.Length > 0)
            {
                pairInfos = _pairsColInfDT.Select(String.Format("pairKey = {0}", pairInfos[0]["pairKey"].ToString()), "pairOdrSeq");

                int visiblePosition = e.ColumnHeaders[0].VisiblePosition;
                int min = 0;
                int max = 0;
                int temp = 0;
                bool posFlag = false;

                // The user's drop is undone first by restoring the saved position. The group is
                // then placed as a unit, and posFlag remembers whether the drop was to the left.
                e.ColumnHeaders[0].VisiblePosition = _beforeColPosition;

                if (visiblePosition < _beforeColPosition)
                {
                    posFlag = true;
                }
                // Reset here, so a later move needs a fresh OnBeforeColPosChanged to supply the
                // position.
                _beforeColPosition = 0;

                ColumnsCollection cols = DisplayLayout.Bands[0].Columns;

                // Finds the span the group currently occupies. With members at 3 and 4, min is 3
                // and max is 4.
                min = cols[Convert.ToInt16(pairInfos[0]["colIdx"])].Header.VisiblePosition;
                max = min;

                foreach (DataRow dr in pairInfos)
                {
                    temp = cols[Convert.ToInt16(dr["colIdx"])].Header.VisiblePosition;

                    if (min > temp)
                        min = temp;
                    else if (max < temp)
                        max = temp;
                }

                // A drop inside the group's own span keeps the restored layout. This return also
                // skips the base call and the merge refresh below.
                if (min <= visiblePosition && visiblePosition <= max)
                    return;

                // Every member is assigned the drop position in pairOdrSeq order. On a left move
                // the position rises by one each time, so a group at 3 and 4 dropped at 0 lands at
                // 0 and 1. On a right move every member gets the same target position.
                foreach (DataRow dr in pairInfos)
                {
                    cols[Convert.ToInt16(dr["colIdx"])].Header.VisiblePosition = visiblePosition;

                    if (posFlag)
                        visiblePosition++;
                }
            }

            base.OnAfterColPosChanged(e);

            foreach (Infragistics.Win.UltraWinGrid.ColumnHeader chr in e.ColumnHeaders)
            {
                if (PairsColumns.ContainsKey(chr.Column.Key) && chr.Column.Band.Columns.Exists(PairsColumns[chr.Column.Key].PairsKey))
                {
                    UltraGridColumn pairCol = chr.Column.Band.Columns[PairsColumns[chr.Column.Key].PairsKey];
                    // curPos is the partner's saved position moved one step: minus one when
                    // AtRightSide, plus one otherwise. With OldPosition 4 and AtRightSide false,
                    // curPos is 5, so a drop at 8 puts the partner at 7, and a drop at 2 puts it
                    // at 2.
                    int curPos = PairsColumns[chr.Column.Key].OldPosition +
                        (PairsColumns[chr.Column.Key].AtRightSide ? -1 : 1);

                    if (chr.VisiblePosition > curPos)
                    {
                        if (PairsColumns[chr.Column.Key].AtRightSide)
                            pairCol.Header.VisiblePosition = chr.VisiblePosition;
                        else
                            pairCol.Header.VisiblePosition = chr.VisiblePosition - 1;
                    }
                    else
                    {
                        if (PairsColumns[chr.Column.Key].AtRightSide)
                            pairCol.Header.VisiblePosition = chr.VisiblePosition + 1;
                        else
                            pairCol.Header.VisiblePosition = chr.VisiblePosition;
                    }
                }
            }

            // Merge settings are kept per column in _dtMergeColumns. Each row's position,
            // ascending-sort flag and group-by flag are refreshed from the layout, stored as the
            // strings "true" or "false". Descending and unsorted both give "false".
            if (_dtMergeColumns.Rows.Count.Equals(0)) return;

            foreach (DataRow dr in _dtMergeColumns.Rows)
            {
                dr["MERGE_IDX"] = this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].Header.VisiblePosition;
                dr["SORT"] = (this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending) ? "true" : "false";
                dr["GROUP_BY"] = (this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].IsGroupByColumn) ? "true" : "false";
            }

            // Accepting the changes keeps these bookkeeping edits from showing as pending row
            // changes before the merge is rebuilt.
            _dtMergeColumns.AcceptChanges();

            SetCellHierarchyMerge();
        }

        protected override void OnAfterSortChange(BandEventArgs e)
        {
            base.OnAfterSortChange(e);

            // When there are no merge rows the method returns before the _mergeSort check, so a
            // set flag stays set.
            if (_dtMergeColumns.Rows.Count.Equals(0)) return;

            // SetCellHierarchyMerge에서 Sort를 변경시키는 경우 무한루프에 빠짐
            // (OnAfterSortChange(), SetCellHierarchyMerge())
            if (_mergeSort) 
            {
                // The flag is cleared after one skipped pass, so the next sort change the user
                // makes is processed normally.
                _mergeSort = false;
                return;
            }

            foreach (DataRow dr in _dtMergeColumns.Rows)
            {
                dr["MERGE_IDX"] = this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].Header.VisiblePosition;
                dr["SORT"] = (this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending) ? "true" : "false";
                dr["GROUP_BY"] = (this.DisplayLayout.Bands[0].Columns[dr["MERGE_COL"].ToString()].IsGroupByColumn) ? "true" : "false";
            }

            _dtMergeColumns.AcceptChanges();

            SetCellHierarchyMerge();
        }
        #endregion

        /// <summary>
        /// Keeps drop-down rows readable at the grid's font: a 12-pixel font gives 16-pixel items.
        /// </summary>
        private void uniGridComboValueList_ListChanged(object sender, ValueListChangedEventArgs e)
        {
            if ((e.ValueListItem != null) && (e.ValueListItem.ValueList != null))
            {
                e.ValueListItem.ValueList.ItemHeight = this.FontHeight + 4;
            }
        }

        #region IUniInputControl 멤버
        #region 초기화
        /// <summary>
        /// Registers the grid with the view and copies the first Tab key mapping to Enter, with the
        /// same action, state and modifier-key conditions, so Enter navigates the same way.
        /// </summary>
        public void uni_Init(IUniViewControl view)
        {
            _view = view;
            _view.AllControls.Add(this);
            _view.AllDataInputControls.Add(this);
            foreach (GridKeyActionMapping mapping in this.KeyActionMappings)
            {
                if (mapping.KeyCode == Keys.Tab)
                {
                    GridKeyActionMapping returnMapping = new GridKeyActionMapping(Keys.Enter, mapping.ActionCode,
                        mapping.StateDisallowed, mapping.StateRequired, mapping.SpecialKeysDisallowed, mapping.SpecialKeysRequired);
                    this.KeyActionMappings.Add(returnMapping);
                    // Leaving the loop right after the Add stops the enumeration from continuing
                    // over the collection it just changed, and means only the first Tab mapping is
                    // copied.
                    break;
                }
            }
        }
        #endregion

        #region 로드
        public void uni_Load()
        {
            // Only a non-search grid with no operation bits set yet joins dirty checking. A grid
            // given bits earlier keeps them and is not added.
            if (Search == miraVio.AppFramework.UI.Variables.enumDef.IsSearch.False && _operationBits == 0)
            {
                uni_AddOperation(ParticipateBits.DIRTY_CHECK);
                _view.DirtyCheckControls.Add(this);
            }
            SetupContextMenu();
            SetHotkey();
        }
        #endregion

        #region Operation Bits flags
        public bool uni_ParticipateIn(int bits)
        {
            // True when any requested bit is set. With bits 0b0101 set, asking for 0b0100 gives
            // true and asking for 0b0010 gives false.
            return (_operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            _operationBits |= bits;
        }
        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits and leaves the others as they are.
            _operationBits &= ~bits;
        }
        #endregion

        #region IsDirty, TakeVirgin
        [System.ComponentModel.Description("Occurs when IsDirty property is Checked.")]
        [System.ComponentModel.Category("MIRAVIO")]
        public event DirtyCheckEventHandler DirtyCheck
        {
            add { Events.AddHandler(EVENT_DirtyCheck, value); }
            remove { Events.RemoveHandler(EVENT_DirtyCheck, value); }
        }
        public bool uni_IsDirty
        {
            get
            {
                // Computes the change state, then lets DirtyCheck subscribers override it. A
                // handler that sets IsDirty decides the result; if IsDirty is left null, the
                // computed value is returned.
                bool changed = SSCheckChange();

                DirtyCheckEventHandler handler = (DirtyCheckEventHandler)Events[EVENT_DirtyCheck];
                DirtyCheckEventArgs e = new DirtyCheckEventArgs();
                e.Changed = changed;
                if (handler != null) handler(this, e);
                if (e.IsDirty != null) return (bool)e.IsDirty;
                return changed;
            }
        }
        public void uni_TakeVirgin()
        {
            // Marks the current data as the clean baseline, so later dirty checks compare against
            // it.
            GetDataSourceAsDataTable(DataSource).AcceptChanges();
        }
        #endregion

        #region GetControlType
        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.InputSingle;
        }
        #endregion

        #region Grid 내 IValueEntry 얻기
        public IValueEntry uni_GetValueEntry()
        {
            return null;
        }
        #endregion

        #endregion

        #region 테이블에 공통 dd정보 가져와 set하기
        /// <summary>
        /// Fills the global dictionary CommonVariable.gCommDD with five language captions per
        /// objectid. If an objectid repeats, the first row wins and later ones are ignored. A
        /// DBNull cell passes the null test and becomes an empty string. Any exception, such as a
        /// missing column, is shown in a message box, and entries added before it stay in the
        /// dictionary.
        /// </summary>
        public void SetGridCommonDD(DataTable dt)
        {
            try
            {
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        CommonVariable.CommonDictionary commonDD = new CommonVariable.CommonDictionary();
                        commonDD.DD_CN = (row["dd_cn"] != null) ? row["dd_cn"].ToString() : String.Empty;
                        commonDD.DD_KO = (row["dd_ko"] != null) ? row["dd_ko"].ToString() : String.Empty;
                        commonDD.DD_JP = (row["dd_jp"] != null) ? row["dd_jp"].ToString() : String.Empty;
                        commonDD.DD_VN = (row["dd_vn"] != null) ? row["dd_vn"].ToString() : String.Empty;
                        commonDD.DD_EN = (row["dd_en"] != null) ? row["dd_en"].ToString() : String.Empty;

                        if (!CommonVariable.gCommDD.ContainsKey(row["objectid"].ToString()))
                        {
                            CommonVariable.gCommDD.Add(row["objectid"].ToString(), commonDD);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 테이블에 그리드 레이아웃정보 가져와 set하기
        public void SetGridLayoutInfo(DataTable dt)
        {
            // Keeps a reference to the table for later layout use; nothing is read from it here.
            _dtGridLayoutXML = dt;
        }
        #endregion

        #region IJumpLabel 멤버
        string IJumpLabel.Name
        {
            get { return this.Name; }
        }
        bool IJumpLabel.IsJumpLabel
        {
            get
            {
                return _isJumpLabel;
            }
            set
            {
                _isJumpLabel = value;
            }
        }
        IDrillDownDataContainer IJumpLabel.GetDataContainer()
        {
            return this;
        }
        event JumpToEventHandler IJumpLabel.JumpTo
        {
            add
            {
                // Only the first handler ever added is registered. Later adds are ignored, and
                // remove does not reset JumpEventExists.
                if (!JumpEventExists)
                {
                    Events.AddHandler(EVENT_JumpTo, value);
                    JumpEventExists = true;
                }
            }
            remove
            {
                Events.RemoveHandler(EVENT_JumpTo, value);
            }
        }
        string IJumpLabel.ProgramID
        {
            get
            {
                // A grid hosted in a popup reports the popup's ID; otherwise it reports the menu
                // ID of the hosting view.
                if (_view.IsPopup)
                    return _view.ExecPopupID;
                else return _view.GetMenuID();
            }
        }



        IDrillDownView IJumpLabel.View
        {
            // Null when the view does not implement IDrillDownView.
            get { return _view as IDrillDownView; }
        }
        void IJumpLabel.SetJumpMenuControler(JumpMenuControler controler)
        {
            _jmControler = controler;
        }

        /// <summary>
        /// Groups menu buttons by JumpControlID, creating the dictionary on first use. The header
        /// image is set only when an ID is first seen, and only for IDs of the form "grid.column",
        /// whose second part names the column.
        /// </summary>
        void IJumpLabel.AddMenuButton(MenuKeyInfo keyInfo, string caption)
        {
            if (_menuInfos == null)
            {
                _menuInfos = new Dictionary<string, List<KeyValuePair<MenuKeyInfo, string>>>();
            }
            List<KeyValuePair<MenuKeyInfo, string>> list;
            if (_menuInfos.ContainsKey(keyInfo.JumpControlID))
            {
                list = _menuInfos[keyInfo.JumpControlID];
            }
            else
            {
                list = new List<KeyValuePair<MenuKeyInfo, string>>();
                _menuInfos.Add(keyInfo.JumpControlID, list);
                string[] controlNames = keyInfo.JumpControlID.Split('.');
                if (controlNames.Length == 2)
                {
                    SetJumpColumnHeaderImage(controlNames[1]);
                }
            }
            list.Add(new KeyValuePair<MenuKeyInfo, string>(keyInfo, caption));
        }
        /// <summary>
        /// Reapplies header images for every registered jump ID. This covers columns that did not
        /// exist when AddMenuButton ran, because the private overload skips missing columns.
        /// </summary>
        public void SetJumpColumnHeaderImage()
        {
            if (_menuInfos == null)
                return;

            foreach (KeyValuePair<string, List<KeyValuePair<MenuKeyInfo, string>>> pair in _menuInfos)
            {
                string[] controlNames = pair.Key.Split('.');

                if (controlNames.Length == 2)
                {
                    SetJumpColumnHeaderImage(controlNames[1]);
                }
            }
        }

        /// <summary>
        /// Looks only at band 0. An unknown column name is skipped without error.
        /// </summary>
        private void SetJumpColumnHeaderImage(string columnName)
        {
            if (this.DisplayLayout.Bands[0].Columns.Exists(columnName))
            {
                this.DisplayLayout.Bands[0].Columns[columnName].Header.Appearance.Image = Properties.Resources.drill_down;
                this.DisplayLayout.Bands[0].Columns[columnName].CellAppearance.Cursor = Cursors.Hand; // Grid 내부에서 커서 모양 변경
            }
        }

        protected override void OnDoubleClickCell(Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            base.OnDoubleClickCell(e);
        }

        string IDrillDownDataContainer.GetValue(string controlName)
        {
            // Reads from the active row only; without one there is nothing to return.
            if (this.ActiveRow == null) return null;
            return this.ActiveRow.Cells[controlName].Value.ToString();
        }
        bool IDrillDownDataContainer.SetValue(string controlName, object val)
        {
            if (this.ActiveRow == null) return false;
            this.ActiveRow.Cells[controlName].Value = val;
            return true;
        }
        string IDrillDownDataContainer.InvokerName
        {
            get
            {
                // Produces "gridName.columnKey" for the active cell, the same shape that
                // AddMenuButton splits on '.'. It needs an active cell.
                string rtnValue = this.Name + ".";
                return rtnValue + this.ActiveCell.Column.Key;
            }

        }
        #endregion


        #region Popup
        /// <summary>
        /// uniGrid 셀 내용 변경에 따른 Popup Open Event 처리를 위한 Event
        /// </summary>
        [System.ComponentModel.Description("BeforePopupOpen")]
        [System.ComponentModel.Category("MIRAVIO")]
        public event BeforePopupOpenEventHandler BeforePopupOpen
        {
            add { Events.AddHandler(EVENT_BeforePopupOpen, value); }
            remove { Events.RemoveHandler(EVENT_BeforePopupOpen, value); }
        }

        /// <summary>
        /// uniGrid 셀 내용 변경에 따른 Popup Close Event 처리를 위한 Event
        /// </summary>
        [System.ComponentModel.Description("AfterPopupClosed")]
        [System.ComponentModel.Category("MIRAVIO")]
        public event AfterPopupCloseEventHandler AfterPopupClosed
        {
            add { Events.AddHandler(EVENT_AfterPopupClosed, value); }
            remove { Events.RemoveHandler(EVENT_AfterPopupClosed, value); }
        }

        /// <summary>
        /// Builds the popup context from the active cell, so an active cell is required.
        /// _CodeNamePair is looked up by the upper-cased column key. When that column has an
        /// AutoPopupID, the view fills the running info by ref from the setting and the cell's
        /// current text.
        /// </summary>
        private PopupRunningInfo CreateRunningInfo()
        {
            PopupRunningInfo rtnValue = new PopupRunningInfo();
            rtnValue.PopupControlName = this.Name;
            rtnValue.ParentColumnID = this.ActiveCell.Column.Key;
            rtnValue.ParentIsGrid = true;
            rtnValue.ReturnPopup = this;
            rtnValue.ParentView = _view;

            if (_CodeNamePair.ContainsKey(this.ActiveCell.Column.Key.ToUpper()))
            {
                CodeNamePair cn = _CodeNamePair[this.ActiveCell.Column.Key.ToUpper()];

                if (!string.IsNullOrEmpty(cn.AutoPopupID))
                {
                    cn.AutoPopupID = _view.SetAutoCommonPopup(ref rtnValue, cn.AutoPopupID, this.ActiveCell.Value.ToString());
                }
            }
            return rtnValue;
        }

        /// <summary>
        /// The popup proceeds only if there is a BeforePopupOpen subscriber or the column has an
        /// auto-popup ID. A column without a _CodeNamePair entry gets a new default CodeNamePair.
        /// </summary>
        private void OpenPopup(PopupRunningInfo popupRunningInfo)
        {
            BeforePopupOpenEventHandler handler = (BeforePopupOpenEventHandler)Events[EVENT_BeforePopupOpen];


            CodeNamePair cn = new CodeNamePair();
            if (_CodeNamePair.ContainsKey(this.ActiveCell.Column.Key.ToUpper()))
            {
                cn = _CodeNamePair[this.ActiveCell.Column.Key.ToUpper()];
            }

            if (handler != null || !string.IsNullOrEmpty(cn.AutoPopupID))
            {
                BeforePopupOpenEventArgs ars = new BeforePopupOpenEventArgs(popupRunningInfo.ParentData);

                // Cancel is preset from the cell's editability. Because && binds tighter than ||,
                // the test reads (not locked colour and not empty colour) or CanEnterEditMode, so
                // a locked-colour cell that cannot enter edit mode starts cancelled.
                if (this.ActiveCell.Appearance.BackColor != uniControlConst.lockedColor &&
                    this.ActiveCell.Appearance.BackColor != System.Drawing.Color.Empty ||
                    this.ActiveCell.CanEnterEditMode)
                {
                    ars.Cancel = false;
                }
                else
                {
                    ars.Cancel = true;
                }

                // The user handler runs only for columns without an auto popup. Reaching here with
                // no AutoPopupID means the handler was non-null by the entry test, so it is never
                // called when null. It may change Cancel.
                if (string.IsNullOrEmpty(cn.AutoPopupID))
                {
                    handler(this, ars);
                }

                // The view adds its pass-through where-clause only when SQL from-statements are
                // present, and does so after the handler has run.
                if (popupRunningInfo.ParentData.SQLFromStatements != null)
                {
                    popupRunningInfo = _view.AddPopupPassWhere(popupRunningInfo, cn.IgnoreSQLWhere, cn.AddPopupPassWhere);
                }

                if (this.ActiveCell.Appearance.BackColor != uniControlConst.lockedColor &&
                    this.ActiveCell.Appearance.BackColor != System.Drawing.Color.Empty ||
                    this.ActiveCell.CanEnterEditMode)
                {
                    if (!ars.Cancel) _view.OpenPopupView(popupRunningInfo);
                }
                else
                {
                    if (!ars.Cancel) _view.OpenPopupView(popupRunningInfo);
                }
            }
           
        }
        /// <summary>
        /// Does nothing unless the popup reported OK. The active cell is captured before the
        /// AfterPopupClosed handler runs, so the auto-popup write-back goes to the cell that opened
        /// the popup even if the handler moves focus.
        /// </summary>
        private void PopupClosed(PopupRunningInfo popupRunningInfo)
        {
            if (!popupRunningInfo.PopupOK) return;

            UltraGridCell previousCell = this.ActiveCell;

            AfterPopupCloseEventHandler handler = (AfterPopupCloseEventHandler)Events[EVENT_AfterPopupClosed];

            if (handler != null)
            {
                AfterPopupCloseEventArgs ars = new AfterPopupCloseEventArgs(popupRunningInfo.PopupResult);

                handler(this, ars);
            }

            if (previousCell == null) return;

            if (this._CodeNamePair.ContainsKey(previousCell.Column.Key.ToUpper()) && !string.IsNullOrEmpty(this._CodeNamePair[previousCell.Column.Key.ToUpper()].AutoPopupID))
            {
                CodeNamePair cn = _CodeNamePair[previousCell.Column.Key.ToUpper()];

                if (String.IsNullOrEmpty(cn.AutoPopupID) || popupRunningInfo.PopupResult.Data == null) { return; }
                                                
                // For auto popups the result is read as a DataSet, and only the first row of the
                // first table is used. With columns (CODE, NAME) and row ("A01", "Alpha"), the
                // CodeField cell gets "A01" and the NameField cell gets "Alpha".
                DataSet ds = (DataSet)popupRunningInfo.PopupResult.Data;

                if (ds != null)
                {
                    if (!ds.Tables.Count.Equals(0))
                    {
                        if (!ds.Tables[0].Rows.Count.Equals(0))
                        {
                            string codeColName = ds.Tables[0].Columns[0].ColumnName;

                            previousCell.Row.Cells[cn.CodeField].Value = ds.Tables[0].Rows[0][codeColName].ToString();

                            if (!String.IsNullOrEmpty(cn.NameField))
                            {
                                // The name is written only when a NameField is configured and
                                // exists in band 0. It is read from the result's second column, so
                                // that column must exist.
                                if (this.DisplayLayout.Bands[0].Columns.Exists(cn.NameField))
                                {
                                    string nameColName = ds.Tables[0].Columns[1].ColumnName;
                                    previousCell.Row.Cells[cn.NameField].Value = ds.Tables[0].Rows[0][nameColName].ToString();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same open-and-close sequence as a cell button click. PopupClosed reads the
        /// result right after OpenPopup returns, so the sequence relies on the view's OpenPopupView
        /// having finished the popup by then.
        /// </summary>
        public void BeforePopupOpenEvent()
        {
            PopupRunningInfo runningInfo = CreateRunningInfo();

            OpenPopup(runningInfo);

            PopupClosed(runningInfo);
        }

        protected override void OnClickCellButton(CellEventArgs e)
        {
            base.OnClickCellButton(e);

            PopupRunningInfo runningInfo = CreateRunningInfo();

            OpenPopup(runningInfo);

            PopupClosed(runningInfo);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // For DropDownValidate columns the cell is put into edit mode first, so the drop-down
            // can be toggled and forced open. Other editable cells only toggle into edit mode.
            if (this.ActiveCell != null && this.ActiveCell.Column.Style == ColumnStyle.DropDownValidate)
            {
                if (!this.ActiveCell.IsInEditMode)
                    this.PerformAction(UltraGridAction.EnterEditMode);

                this.PerformAction(UltraGridAction.ToggleDropdown);

                this.ActiveCell.DroppedDown = true;
            }
            else if (this.ActiveCell != null && !this.ActiveCell.IsInEditMode && this.ActiveCell.CanEnterEditMode)
            {
                this.PerformAction(UltraGridAction.ToggleEditMode);
            }
        }

        /// <summary>
        /// Gives every popup-target column an edit button, so a click reaches OnClickCellButton and
        /// opens its popup. Keys have the form "grid.column", and a column missing from band 0
        /// raises InvalidOperationException.
        /// </summary>
        private void SetupOpenPopupColumn()
        {
            if (_entControls == null) return;

            foreach (string key in _entControls.Keys)
            {
                string[] additionals = key.Split('.');

                if (!this.DisplayLayout.Bands[0].Columns.Contains(additionals[1]))
                {
                    throw new System.InvalidOperationException("grid column for popup not found.");
                }
                this.DisplayLayout.Bands[0].Columns[additionals[1]].Style = ColumnStyle.EditButton;
            }
        }

        #region IOpenPopup 멤버
        /// <summary>
        /// Keeps only entries whose key is "thisGridName.column". The collection is created on the
        /// first match, with the EntProgram it came from.
        /// </summary>
        void IOpenPopup.SetEntProgram(EntProgram entProgram)
        {
            string[] additionals;

            foreach (string each in entProgram.EntControls.Keys)
            {
                additionals = each.Split('.');

                if (additionals.Length == 2 && additionals[0].Equals(this.Name))
                {
                    if (_entControls == null) _entControls = new EntControlCollection(entProgram);
                    _entControls.Add(entProgram.EntControls[each]);
                }
            }
        }
        #endregion

        #endregion

    }
}
