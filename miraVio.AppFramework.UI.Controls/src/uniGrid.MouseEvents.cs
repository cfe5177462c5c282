/*
 * Extends the grid with layout persistence, clipboard paste modes, row status images and
 * overridden mouse, scroll and error handlers. LoadGridLayoutXML applies a saved XML layout only
 * when its band-0 columns match the live grid. It keeps each column's editor control, max length
 * and summaries across the load. The paste helpers read tab- and line-separated clipboard text and
 * write it into cells starting at the active row or cell. OnMouseClick sets
 * _mouseClickEventProcess so OnAfterSelectChange holds back its base event during a click, and the
 * select and scroll overrides set IsSelectChange, which OnMouseClick reads and clears. A
 * right-button OnMouseDown rebuilds and shows the context menu _menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.Properties;
namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : UltraGrid, miraVio.AppFramework.UI.Controls.uniControls.IUniInputControl, miraVio.AppFramework.UI.Controls.uniControls.IUniControl, miraVio.AppFramework.UI.Controls.uniControls.IJumpLabel, miraVio.AppFramework.UI.Controls.uniControls.IDrillDownDataContainer, miraVio.AppFramework.UI.Controls.uniControls.IOpenPopup
    {
        /// <summary>
        /// Applies a saved XML layout to band 0 only when the file still fits the grid's columns;
        /// otherwise it calls DeleteGridLayoutXml and applies nothing.
        /// </summary>
        public void LoadGridLayoutXML(string fileName)
        {
            // The file is first loaded into a separate layout object so its columns can be
            // compared before anything on the live grid changes.
            Infragistics.Win.UltraWinGrid.UltraGridLayout UL = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
            UL.LoadFromXml(fileName, Infragistics.Win.UltraWinGrid.PropertyCategories.All);

            // Only the band-0 column counts are compared here; the per-key check below catches a
            // file with the same count but different keys.
            if (UL.Bands[0].Columns.Count.Equals(base.DisplayLayout.Bands[0].Columns.Count))
            {
                // Editor controls and max lengths are saved by column key, so they can be assigned
                // again after the file's column settings are applied.
                Dictionary<string, Control> dicLayoutEditControlInfo = new Dictionary<string, Control>();
                Dictionary<string, int> dicLayoutEditMaxTextInfo = new Dictionary<string, int>();

                bool needDel = false;
                // Each column is recorded before its key is checked. On the first key that the
                // file lacks, the loop breaks and the layout is rejected.
                foreach (UltraGridColumn UC in base.DisplayLayout.Bands[0].Columns)
                {
                    dicLayoutEditControlInfo.Add(UC.Key, UC.EditorControl);
                    dicLayoutEditMaxTextInfo.Add(UC.Key, UC.MaxLength);

                    if (!UL.Bands[0].Columns.Exists(UC.Key))
                    {
                        needDel = true;
                        break;
                    }
                }

                // A stale file is handed to DeleteGridLayoutXml and the method returns before the
                // live layout is touched.
                if (needDel)
                {
                    DeleteGridLayoutXml();
                    return;
                }

                //서머리를 일단 백업해 놓는다
                string[] summaryKey = new string[base.DisplayLayout.Bands[0].Summaries.Count];
                // Summaries are saved as key plus the framework's own enum, so SetSummary can
                // rebuild them after the load. Summary types without a case below keep the array's
                // default value.
                enumSummaryTypes[] summaryType = new enumSummaryTypes[summaryKey.Length];

                for (int i = 0; i < summaryKey.Length; i++)
                {
                    summaryKey[i] = base.DisplayLayout.Bands[0].Summaries[i].Key;

                    switch (base.DisplayLayout.Bands[0].Summaries[i].SummaryType)
                    {
                        case Infragistics.Win.UltraWinGrid.SummaryType.Average:
                            summaryType[i] = enumSummaryTypes.Average;
                            break;
                        case Infragistics.Win.UltraWinGrid.SummaryType.Count:
                            summaryType[i] = enumSummaryTypes.Count;
                            break;
                        case Infragistics.Win.UltraWinGrid.SummaryType.Formula:
                            summaryType[i] = enumSummaryTypes.Formula;
                            break;
                        case Infragistics.Win.UltraWinGrid.SummaryType.Maximum:
                            summaryType[i] = enumSummaryTypes.Maximum;
                            break;
                        case Infragistics.Win.UltraWinGrid.SummaryType.Minimum:
                            summaryType[i] = enumSummaryTypes.Minimum;
                            break;
                        case Infragistics.Win.UltraWinGrid.SummaryType.Sum:
                            summaryType[i] = enumSummaryTypes.Sum;
                            break;
                    }
                }

                // Only the Columns and Override categories are taken from the file, not the whole
                // layout that was read into the comparison object.
                base.DisplayLayout.LoadFromXml(fileName, PropertyCategories.Columns | PropertyCategories.Override);
                foreach (KeyValuePair<string, Control> item in dicLayoutEditControlInfo)
                {
                    // Puts back the editor control held before the load, keyed by column; this
                    // works because every saved key was confirmed to exist in the file.
                    base.DisplayLayout.Bands[0].Columns[item.Key].EditorControl = item.Value;
                    //MaxText 가 0이면 지정안함. 옵션에서 지우기 했을때 가장 긴값으로 잡혀서...
                    if (dicLayoutEditMaxTextInfo[item.Key] > 0)
                    {
                        // Example: a saved MaxLength of 20 is written back, while a saved 0 leaves
                        // whatever the file set.
                        base.DisplayLayout.Bands[0].Columns[item.Key].MaxLength = dicLayoutEditMaxTextInfo[item.Key];
                    }
                }

                //기존 서머리를 없앤다
                base.DisplayLayout.Bands[0].Summaries.Clear();

                //다시 서머리를 뿌린다
                SetSummary(summaryKey, summaryType);
            }
            else
            {
                // Reached when the column counts differ, for example 12 columns in the file
                // against 13 on the grid.
                DeleteGridLayoutXml();
            }
        }

        /// <summary>
        /// Writes the whole layout in the grid's binary format with all property categories;
        /// LoadGridLayoutXML reads only the XML form written by SaveGridLayOutXML.
        /// </summary>
        public void SaveGridLayOut(string fileName)
        {
            base.DisplayLayout.Save(fileName, PropertyCategories.All);
        }

        /// <summary>
        /// Saves all property categories as XML, the format LoadGridLayoutXML reads back; that
        /// method applies only the column and override settings from it.
        /// </summary>
        public void SaveGridLayOutXML(string fileName)
        {
            base.DisplayLayout.SaveAsXml(fileName, PropertyCategories.All);
        }

        #region method

        /// <summary>
        /// Pastes clipboard text row by row starting at the active row, adding new rows as it goes.
        /// Line feeds are removed and carriage returns split lines, so CRLF text yields one element
        /// per line.
        /// </summary>
        private void PasteAddNew()
        {
            string clipboard = System.Windows.Forms.Clipboard.GetText();
            clipboard = clipboard.Replace("\n", "");
            string[] splitSentence = clipboard.Split('\r');
            // Layout is suspended for the whole paste and resumed at the end, after Update commits
            // the edits.
            this.SuspendLayout();
            string[] splitWord;

            // One-line case: values go into the active row from column 0 onward, empty strings are
            // written as-is rather than as DBNull, and a new row is added afterwards.
            if (splitSentence.Length == 1)
            {
                splitWord = splitSentence[0].Split('\t');

                for (int i = 0; i < splitWord.Length; i++)
                {
                    this.ActiveRow.Cells[i].Value = splitWord[i];
                }

                this.Rows.Band.AddNew();
            }
            else
            {
                // Multi-line case: the first line fills the current active row, and each later
                // line first calls AddNew and then writes into ActiveRow, so it relies on the
                // added row becoming active.
                for (int j = 0; j < splitSentence.Length; j++)
                {
                    if (j > 0)
                        this.Rows.Band.AddNew();

                    splitWord = splitSentence[j].Split('\t');

                    for (int i = 0; i < splitWord.Length; i++)
                    {
                        // Empty fields become DBNull. Example: "a\t\tc" sets columns 0 and 2 to
                        // text and column 1 to DBNull.
                        if (splitWord[i] != "")
                        {
                            this.ActiveRow.Cells[i].Value = splitWord[i];
                        }
                        else
                        {
                            this.ActiveRow.Cells[i].Value = System.DBNull.Value;
                        }
                    }
                }
            }
            this.Update();
            this.ResumeLayout();
        }

        /// <summary>
        /// Inserts clipboard lines at the active row by adding rows at the end and shifting
        /// existing rows down by the number of lines. The pasted rows are then selected.
        /// </summary>
        private void PasteInsert()
        {
            string clipboard = System.Windows.Forms.Clipboard.GetText();
            clipboard = clipboard.Replace("\n", "");
            string[] splitSentence = clipboard.Split('\r');

            string[] splitWord;
            // InitRowIndex keeps the paste start, because RowIndex is advanced while writing and
            // reset to it afterwards.
            int InitRowIndex = this.ActiveRow.Index;
            int RowIndex = InitRowIndex;
            this.SuspendLayout();

            //붙여넣기 할 데이터 만큼 행을 추가 한다
            for (int i = 0; i <= splitSentence.Length; i++)
            {
                // The loop uses <=, so one more row than the number of lines is added. Example: 10
                // rows and 2 lines give 13 rows.
                this.Rows.Band.AddNew();
            }

            //기존 데이터들을 Clipboard내용 만큼 밑으로 이동 시킨다.(데이터가 밀림)
            for (int i = this.Rows.Count - 2; i >= RowIndex + splitSentence.Length; i--)
            {
                // The copy runs from the bottom upward so each source row is read before it is
                // overwritten. Example: 13 rows, active row 3 and 2 lines copy row 9 into row 11,
                // down to row 3 into row 5.
                for (int j = 0; j < this.Rows[i - splitSentence.Length].Cells.Count; j++)
                {
                    this.Rows[i].Cells[j].Value = this.Rows[i - splitSentence.Length].Cells[j].Value;
                }
                this.Rows[i].Update();
            }

            // Rows from InitRowIndex onward now hold duplicated old data and are overwritten here
            // with one clipboard line each, with empty fields as DBNull.
            RowIndex = InitRowIndex; //초기 위치로...
            //추가된 행에 Clipboard 내용을 하나씩 추가해 나간다.
            for (int i = 0; i < splitSentence.Length; i++)
            {
                splitWord = splitSentence[i].Split('\t');

                for (int j = 0; j < splitWord.Length; j++)
                {
                    if (splitWord[j] != "")
                    {
                        this.Rows[RowIndex].Cells[j].Value = splitWord[j];
                    }
                    else
                    {
                        this.Rows[RowIndex].Cells[j].Value = System.DBNull.Value;
                    }
                }
                // Update is called per row so each pasted row is committed as soon as it is
                // written.
                this.Rows[RowIndex].Update();
                RowIndex++;
            }
            this.ResumeLayout();
            // Activation and selection run after ResumeLayout. Example: start row 3 with 2 lines
            // selects rows 3 and 4.
            this.Rows[InitRowIndex].Activated = true;
            // 붙여넣기한 데이터 선택하기
            for (int i = 0; i < splitSentence.Length; i++)
            {
                this.Rows[i + InitRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Overwrites a block of existing cells whose top-left is the active cell, without adding
        /// rows. Lines past the last row and fields past the last cell are dropped.
        /// </summary>
        private void PasteCell()
        {
            string clipboard = System.Windows.Forms.Clipboard.GetText();
            clipboard = clipboard.Replace("\n", "");
            string[] splitSentence = clipboard.Split('\r');

            this.SuspendLayout();
            string[] splitWord;

            for (int rowCnt = 0; rowCnt < splitSentence.Length; rowCnt++)
            {
                // ActiveRow.Index is read on every pass, so the target rows stay relative to the
                // row that was active when the paste began only while activation does not change.
                if (this.ActiveRow.Index + rowCnt >= this.Rows.Count)
                    break;
                // A trailing empty line, produced by text ending in CRLF, is skipped. Example:
                // "1\t2\r\n" becomes ["1\t2", ""], and only the first element is pasted.
                if (rowCnt > 0 && rowCnt == splitSentence.Length - 1 && splitSentence[rowCnt] == "")
                    break;
                splitWord = splitSentence[rowCnt].Split('\t');
                for (int i = 0; i < splitWord.Length; i++)
                {
                    // Column bounds are checked per field. Example: starting at cell 8 of 10, a
                    // four-field line fills cells 8 and 9 only.
                    if (this.ActiveCell.Column.Index + i >= this.ActiveRow.Cells.Count)
                        break;
                    if (splitWord[i] != "")
                    {
                        this.Rows[this.ActiveRow.Index + rowCnt].Cells[this.ActiveCell.Column.Index + i].Value = splitWord[i];
                    }
                    else
                    {
                        this.Rows[this.ActiveRow.Index + rowCnt].Cells[this.ActiveCell.Column.Index + i].Value = System.DBNull.Value;
                    }
                }
                // Each row is committed right after its cells are written.
                this.Rows[this.ActiveRow.Index + rowCnt].Update();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Shows a status image on a row selector: "C", "U" and "D" pick the insert, update and
        /// delete resources. Any other value, null included, clears the image.
        /// </summary>
        private void SetStatusImage(int rowIndex, string flagCRD)
        {
            System.Drawing.Image img = null;

            switch (flagCRD)
            {
                case "C":
                    img = Properties.Resources.insert;
                    break;
                case "U":
                    img = Properties.Resources.update;
                    break;
                case "D":
                    img = Properties.Resources.delete;
                    break;
            }

            if (img != null)
            {
                base.Rows[rowIndex].RowSelectorAppearance.ImageBackground = img;
            }
            else
            {
                base.Rows[rowIndex].RowSelectorAppearance.ImageBackground = null;
            }
        }

        #endregion

        #region override event

        /// <summary>
        /// Records that the selection changed for OnMouseClick. The base event is held back while
        /// _mouseClickEventProcess is set, which OnMouseClick does for the length of its own
        /// handling.
        /// </summary>
        protected override void OnAfterSelectChange(Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            IsSelectChange = true;
            if (!_mouseClickEventProcess)
                base.OnAfterSelectChange(e);
        }

        /// <summary>
        /// Scrolling also sets IsSelectChange, so the next plain click does not perform the extra
        /// exit-edit and click actions in OnMouseClick.
        /// </summary>
        protected override void OnAfterRowRegionScroll(Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
        {
            IsSelectChange = true;
            base.OnAfterRowRegionScroll(e);
        }

        protected override void OnAfterColRegionScroll(Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
        {
            IsSelectChange = true;
            base.OnAfterColRegionScroll(e);
        }

        /// <summary>
        /// _mouseClickEventProcess is cleared again when this returns early in search mode or on a
        /// guard, so later select changes still raise the base event.
        /// </summary>
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            // Set first so any selection change raised while the click is being handled does not
            // reach the base select-change event.
            _mouseClickEventProcess = true;

            if (_Search == enumDef.IsSearch.Search)
            {
                _mouseClickEventProcess = false;
                return;
            }

            if (base.ActiveCell != null)
            {
                // currentColumn and currentRow keep the clicked position for other members of the
                // grid.
                currentColumn = base.ActiveCell.Column.Index;
                currentRow = base.ActiveRow.Index;

                //선택 된 셀이 하나 보다 많을 때
                if (base.Selected.Cells.Count > 1)
                {
                    _mouseClickEventProcess = false;
                    return;
                }

                //선택 불가 셀은 체크 X
                if (base.ActiveCell.Appearance.BackColor == uniControlConst.lockedColor)
                {
                    _mouseClickEventProcess = false;
                    return;
                }

                // Editors are told apart by runtime type name; check editors are toggled by hand,
                // option sets only enter edit mode, and all others go to the final branch.
                if (base.ActiveCell.EditorResolved.GetType().Name == "CheckEditor")
                {
                    CellUIElement cui = base.ActiveCell.GetUIElement() as CellUIElement;

                    if (cui == null)
                    {
                        _mouseClickEventProcess = false;
                        return;
                    }
                    // These nested tests require the click point to lie inside the cell's
                    // rectangle, edges included, before anything is toggled.
                    if (cui.Rect.X <= e.X)
                        if (cui.Rect.X + cui.Rect.Width >= e.X)
                            if (cui.Rect.Y <= e.Y)
                                if (cui.Rect.Y + cui.Rect.Height >= e.Y)
                                    if (!base.ActiveCell.IsInEditMode)
                                    {
                                        // Edit mode is entered first so the change goes through
                                        // the editor. The cycle is Indeterminate to Checked,
                                        // Checked to Unchecked, and anything else to Checked.
                                        PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        CheckEditor ce = (CheckEditor)base.ActiveCell.EditorResolved;
                                        if (ce.CheckState == CheckState.Indeterminate)
                                        {
                                            ce.CheckState = CheckState.Checked;
                                        }
                                        else if (ce.CheckState == CheckState.Checked)
                                        {
                                            ce.CheckState = CheckState.Unchecked;
                                        }
                                        else
                                        {
                                            ce.CheckState = CheckState.Checked;
                                        }
                                    }

                    //이거는 그리드를 CheckOnDisplay 했을때 체크 반영을 위해...
                    base.PerformAction(UltraGridAction.CommitRow);
                }
                else if (base.ActiveCell.EditorResolved.GetType().Name == "OptionSetEditor")
                {
                    // The same null-element guard and rectangle test as the check editor apply; a
                    // click outside the cell does nothing here.
                    CellUIElement cui = base.ActiveCell.GetUIElement() as CellUIElement;
                    if (cui == null)
                    {
                        _mouseClickEventProcess = false;
                        return;
                    }
                    if (cui.Rect.X <= e.X)
                        if (cui.Rect.X + cui.Rect.Width >= e.X)
                            if (cui.Rect.Y <= e.Y)
                                if (cui.Rect.Y + cui.Rect.Height >= e.Y)
                                    if (!base.ActiveCell.IsInEditMode)
                                    {
                                        //에디트 모드 안해주면 OnOptionSeletedChanged 이벤트 작동 안함
                                        PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    }
                }
                else
                {
                    // The extra ExitEditMode and Click actions run only when the cell is not being
                    // edited and no selection change or scroll came since the last click. Example:
                    // clicking the already-selected cell again performs them.
                    if (!base.ActiveCell.IsInEditMode && !IsSelectChange)
                    {
                        base.PerformAction(UltraGridAction.ExitEditMode);
                        base.PerformAction(UltraGridAction.Click);
                    }
                    IsSelectChange = false;
                }
            }
            // The base click handler runs before the flag is cleared, so selection changes it
            // causes are still held back.
            base.OnMouseClick(e);
            _mouseClickEventProcess = false;
        }

        /// <summary>
        /// When the pointer enters an option button of an option-set editor, matched by its full
        /// type name, that button's text is kept in OptionValue.
        /// </summary>
        protected override void OnMouseEnterElement(UIElementEventArgs e)
        {
            base.OnMouseEnterElement(e);

            if (e.Element.GetType().FullName == "Infragistics.Win.OptionSetOptionButtonUIElement")
            {

                Infragistics.Win.OptionSetOptionButtonUIElement ce = (Infragistics.Win.OptionSetOptionButtonUIElement)e.Element;
                OptionValue = ce.Text;
            }
        }

        /// <summary>
        /// Every multi-cell operation error skips base.OnError, so none of them raise the grid's
        /// error event; paste errors are also cancelled. All other errors go to the base handler.
        /// </summary>
        protected override void OnError(ErrorEventArgs e)
        {
            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.MultiCellOperation)
            {
                if (e.MultiCellOperationErrorInfo.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                base.OnError(e);
            }
        }

        /// <summary>
        /// After the base handling, this checks whether the header checkbox creation filter,
        /// matched by a substring of its type name, flagged a header click.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (base.CreationFilter != null)
            {
                if (base.CreationFilter.GetType().FullName.Contains("CheckBoxOnHeader_CreationFilter"))
                {
                    CheckBoxOnHeader_CreationFilter chk = (CheckBoxOnHeader_CreationFilter)base.CreationFilter;
                    if (chk.Select_Header)
                    {
                        // The flag is cleared before handlers run so a single click raises the
                        // event once. Handlers run before HeaderChecked is copied from the filter,
                        // so during the event HeaderChecked still holds the earlier value.
                        chk.Select_Header = false;
                        EventHandler ev = (EventHandler)this.Events[EVENT_HeaderCheckBox];
                        if (ev != null)
                        {
                            EventArgs newEvent = new EventArgs();
                            ev(this, newEvent);
                        }
                        HeaderChecked = chk.HeaderChecked;
                    }
                }
            }
        }

        /// <summary>
        /// Handles wheel scrolling only when no mouse button is held. With a column scrollbar and
        /// no row scrollbar present, the wheel pages the column region sideways.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // 마우스 휠로 그리드 스크롤하면 마우스 이벤트가 제대로 작동하지 않는 현상해결 
            if (e.Button == MouseButtons.None)
            {
                // If a row scrollbar exists anywhere in the layout, no extra work is done and the
                // base handler scrolls rows as usual.
                if (base.DisplayLayout.UIElement.GetDescendant(typeof(RowScrollbarUIElement)) is RowScrollbarUIElement)
                {
                    // RowScrollbarButton 스크롤할떄는 아무 작업 안함
                }
                else
                {
                    ColScrollbarUIElement cs = base.DisplayLayout.UIElement.GetDescendant(typeof(ColScrollbarUIElement)) as ColScrollbarUIElement;
                    if (cs != null)
                    {
                        // A zero delta returns early, and here the base wheel handler is not
                        // called at all.
                        if (e.Delta == 0)
                        {
                            // 행 스크롤일때
                            return;
                        }
                        else
                        {
                            // 열 스크롤일때                    
                            if (e.Delta > 0)
                            {
                                //Up 버튼, 하나의 카드 + 그리드 넓이만큼 줄이기
                                cs.ColScrollRegion.Position = cs.ColScrollRegion.Position - (this.Width) + base.DisplayLayout.Bands[0].CardWidthResolved;
                            }
                            else
                            {
                                //Down 버튼, 그리드넓이만큼 늘리고 하나의 카드 빼기
                                cs.ColScrollRegion.Position = cs.ColScrollRegion.Position + (this.Width) - base.DisplayLayout.Bands[0].CardWidthResolved;
                            }
                        }
                    }
                }
            }
            // Reached for every wheel event with a non-zero delta or a held button, after any
            // column paging above. Example: width 800, card width 200 and position 1000 move to
            // 400 on a positive delta and to 1600 on a negative one.
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Handlers are kept in the control's Events list under EVENT_BeforeMouseDown. OnMouseDown
        /// raises this event on right clicks while the context menu is enabled, after menu
        /// visibility is set and before SetContextMenuDD.
        /// </summary>
        [Category("MIRAVIO")]
        [Description("BeforeMouseDown")]
        public event BeforeMouseDownEventHandler BeforeMouseDown
        {
            add { this.Events.AddHandler(EVENT_BeforeMouseDown, value); }
            remove { this.Events.RemoveHandler(EVENT_BeforeMouseDown, value); }
        }

        /// <summary>
        /// Applies dynamic formats on every mouse down, except at design time. On a right click it
        /// rebuilds, fills and shows the context menu; the base handler runs last in every case.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (base.DesignMode == false)  // dll 참조시에 에러남.
            {
                _view.RunDynamicFormatService(this);  // PopupGrid 에서도 동적 Format 설정되도록.

                if (e.Button == MouseButtons.Right)
                {
                    if (_EnableContextMenu)
                    {
                        System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
                        UIElement ele = base.DisplayLayout.UIElement.ElementFromPoint(pt);
                        UltraGridCell cell = ele.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                        if (cell != null)
                        {
                            // The cell under the pointer is activated first, so the later checks
                            // on ActiveCell refer to the right-clicked cell.
                            cell.Activate();

                            // Trims the menu back to its common buttons by removing at the same
                            // index repeatedly. Example: 12 tools and 9 common ones remove index 9
                            // three times.
                            int removeCount = _menu.Tools.Count - _commonMenuButtonCount;
                            for (int i = 0; i < removeCount; i++)
                            {
                                _menu.RemoveButtonAt(_commonMenuButtonCount);
                            }

                            // Drill-down entries are looked up by grid name plus column key, such
                            // as "grid1.ITEM_CD".
                            string key = this.Name + "." + cell.Column.Key;
                            if (_menuInfos != null && _menuInfos.ContainsKey(key))
                            {
                                var infos = _menuInfos[key];
                                if (infos != null)
                                {
                                    List<string> destId = new List<string>();
                                    foreach (KeyValuePair<uniControls.MenuKeyInfo, string> item in infos)
                                    {
                                        destId.Add(item.Key.DestProgramID);
                                    }

                                    int secIndex = 0;
                                    foreach (KeyValuePair<uniControls.MenuKeyInfo, string> item in infos)
                                    {
                                        if (destId.Contains(item.Key.DestProgramID))
                                        {
                                            // Each entry is labelled with its program name, or its
                                            // program ID when the name is empty. Only the first
                                            // added button passes true as the third argument.
                                            string showTxt = item.Key.DestProgramNm;
                                            if (string.IsNullOrEmpty(showTxt))
                                            {
                                                showTxt = item.Key.DestProgramID;
                                            }
                                            _menu.AddButton(item.Key.ToString(), showTxt, secIndex++ == 0);
                                        }
                                    }
                                }
                            }
                        }

                        // In a normal view, Insert, Delete and Undo follow the view's toolbar
                        // states; in a popup, they follow the Popup*MenuVisible properties, and in
                        // search mode they are all hidden.
                        if (_view.IsPopup == false)
                        {
                            if (this._view.GetToolbarState(enumDef.ToolBitMulti.Insert.ToString()))
                            {
                                _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), true); //추가
                            }
                            else
                            {
                                _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), false); //추가
                            }
                            if (this._view.GetToolbarState(enumDef.ToolBitMulti.Delete.ToString()))
                            {
                                _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), true); //삭제
                            }
                            else
                            {
                                _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), false); //삭제
                            }
                            if (this._view.GetToolbarState(enumDef.ToolBitMulti.Undo.ToString()))
                            {
                                _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), true); //초기화
                            }
                            else
                            {
                                _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), false); //초기화
                            }
                        }
                        else
                        {
                            if (Search == enumDef.IsSearch.None)
                            {
                                if (PopupInsertMenuVisible)
                                {
                                    _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), true); //추가
                                }
                                else
                                {
                                    _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), false); //추가
                                }
                                if (PopupDeleteMenuVisible)
                                {
                                    _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), true); //삭제
                                }
                                else
                                {
                                    _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), false); //삭제
                                }
                                if (PopupUndoMenuVisible)
                                {
                                    _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), true); //초기화
                                }
                                else
                                {
                                    _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), false); //초기화
                                }
                            }
                            else
                            {
                                _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), false); //추가
                                _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), false); //삭제
                                _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), false); //초기화
                            }
                        }

                        // Raised after visibility is set and before SetContextMenuDD, so handlers
                        // see and can change the menu built so far.
                        BeforeMouseDownEventHandler ev1 = (BeforeMouseDownEventHandler)this.Events[EVENT_BeforeMouseDown];
                        if (ev1 != null) { ev1(this, e); }
                        this.SetContextMenuDD(_menu);
                    }
                    else
                    {
                        // With the context menu disabled, the three edit items are hidden, but the
                        // paste, cell-sum and show steps below still run.
                        _menu.SetVisible(enumDef.GridMenu.INSERT.ToString(), false);        //추가
                        _menu.SetVisible(enumDef.GridMenu.DELETE.ToString(), false);       //삭제
                        _menu.SetVisible(enumDef.GridMenu.UNDO.ToString(), false);   //초기화
                    }

                    // Paste is shown only for double columns, and paste-with-option only in search
                    // mode; each only when the menu holds it.
                    if (_menu.Tools.Exists(enumDef.GridMenu.Paste.ToString()))
                    if (base.ActiveCell != null && base.ActiveCell.Column.Style.Equals(ColumnStyle.Double))
                    {
                        _menu.SetVisible(enumDef.GridMenu.Paste.ToString(), true);        //붙여넣기
                    }
                    else
                    {
                        _menu.SetVisible(enumDef.GridMenu.Paste.ToString(), false);       //붙여넣기
                    }
                    if (_menu.Tools.Exists(enumDef.GridMenu.PasteAddWithOption.ToString()))
                    if (Search.Equals(enumDef.IsSearch.Search))
                    {
                        _menu.SetVisible(enumDef.GridMenu.PasteAddWithOption.ToString(), true);       //옵션 붙여넣기
                    }
                    else
                    {
                        _menu.SetVisible(enumDef.GridMenu.PasteAddWithOption.ToString(), false);       //옵션 붙여넣기
                    }
                    #region 선택 셀 합계

                    // The summary entry is built only when more than one cell is selected.
                    if (base.Selected.Cells.Count > 1)
                    {
                        // The number format comes from the active cell when it is among the
                        // selection, otherwise from the first selected cell.
                        UltraGridCell selCell = base.Selected.Cells[0];
                        if (base.ActiveCell != null && base.Selected.Cells.Contains(base.ActiveCell))
                            selCell = base.ActiveCell;

                        double total = 0.00;
                        int countNotNullCell = 0;
                        int countNotNullNonString = 0;
                        string format = string.Empty;
                        // The format is taken from the numeric editor control's FormatString,
                        // otherwise from the column's Format; if that is empty, the column Tag's
                        // text is used.
                        if (selCell.Column.Style.Equals(ColumnStyle.Double))
                        {
                            UltraNumericEditor NumEditor = (UltraNumericEditor)selCell.EditorControl;
                            if (NumEditor != null)
                            {
                                format = NumEditor.FormatString;
                            }
                            else
                            {
                                format = selCell.Column.Format;
                            }
                            if (string.IsNullOrEmpty(format))
                            {
                                format = selCell.Column.Tag.ToString();
                            }
                        }
                        double varNum = 0.00;
                        foreach (UltraGridCell cell in base.Selected.Cells)
                        {
                            // Count includes every non-empty cell. Only double-style cells go into
                            // the sum and the average divisor, and text that fails to parse counts
                            // toward Count only.
                            if (!string.IsNullOrEmpty(cell.Text))
                            {
                                countNotNullCell++;
                            }
                            if (cell.Column.Style == ColumnStyle.Double)
                            {
                                varNum = 0.00; //Oracle에서는 9.9E-321의 문제가 발생되서 초기화를 해줌
                                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()) &&
                                    double.TryParse(cell.Value.ToString(), out varNum))
                                {
                                    countNotNullNonString++;
                                    total += varNum;
                                }
                            }
                        }

                        // strTotal starts as the count and is wrapped with sum and average only
                        // when at least two double-style cells parsed.
                        string strTotal = string.Empty;
                        //셀 갯수는 2개 이상일 때만 합계 구함
                        if (countNotNullCell > 1)
                        {
                            // Labels default to English and are replaced by entries from
                            // CommonVariable.gCommDD when those keys exist.
                            string varCountTxt = "Count";
                            if (CommonVariable.gCommDD.ContainsKey("GridCellCnt"))
                            {
                                CommonVariable.CommonDictionary cnt = CommonVariable.gCommDD["GridCellCnt"];
                                varCountTxt = cnt.DD_NM;
                            }
                            strTotal = varCountTxt + " : " + countNotNullCell.ToString();

                            //숫자값일때는 합계, 평균도 구함
                            if (countNotNullNonString > 1)
                            {
                                string varSumTxt = "Sum";
                                string varAvgTxt = "Average";
                                if (CommonVariable.gCommDD.ContainsKey("GridCellSum"))
                                {
                                    CommonVariable.CommonDictionary cnt = CommonVariable.gCommDD["GridCellSum"];
                                    varSumTxt = cnt.DD_NM;
                                }
                                if (CommonVariable.gCommDD.ContainsKey("GridCellAvg"))
                                {
                                    CommonVariable.CommonDictionary cnt = CommonVariable.gCommDD["GridCellAvg"];
                                    varAvgTxt = cnt.DD_NM;
                                }

                                // Example: 10, 20 and an empty double cell give Count 2, Sum 30,
                                // Average 15. The divisor is 2, because the empty cell is not
                                // counted.
                                strTotal = varSumTxt + " : " + total.ToString(format) + " / " + strTotal +
                                           " / " + varAvgTxt + " : " + (total / countNotNullNonString).ToString(format);
                            }

                            // Any earlier ShowCellSum button is removed first, so the menu holds
                            // at most one summary entry with the current values.
                            if (_menu.Tools.Exists(enumDef.GridMenu.ShowCellSum.ToString()))
                            {
                                _menu.Tools.Remove(_menu.Tools[enumDef.GridMenu.ShowCellSum.ToString()]);
                            }
                            _menu.AddButton(enumDef.GridMenu.ShowCellSum.ToString(), strTotal, true);
                        }
                    }

                    #endregion
                    #region 컨텍스트 메뉴 표시

                    //배부되는 컨텍스트 메뉴가 있으면 표시해주고 없으면 표시 안해줌.
                    bool pm = false;
                    // The popup is shown only when some tool other than the popup menu tool itself
                    // is visible.
                    foreach (Infragistics.Win.UltraWinToolbars.ToolBase tool in _menu.Tools)
                    {
                        if (!tool.Key.Equals(_menu.PopupMenuToolKey))
                            if (tool.VisibleResolved) pm = true;
                    }
                    if (pm) _menu.ShowPopup(_menu.PopupMenuToolKey, this);

                    #endregion
                }
            }
            // The base mouse-down handler runs for every button and also at design time.
            base.OnMouseDown(e);
        }
        #endregion
    }
}
