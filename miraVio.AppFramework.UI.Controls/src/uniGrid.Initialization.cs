/*
 * Builds an UltraGrid's band layout and a matching backing DataTable from the column definitions
 * in _htColumn, binds the table to the grid, and then handles row initialization and grid actions.
 * InitializeGrid walks the definitions in key order. For each it creates a DataColumn and an
 * UltraGridColumn whose style, editor, value list and activation follow the definition's style and
 * field type and whether the grid is a search grid. It then registers the band, binds the table,
 * picks a header checkbox filter, hides the _IUD_ColNm and _Row_Num columns and attaches the
 * action handlers. After a paste the action handler restores clipboard text held in
 * _strOrgPastedContent, and after cell navigation it steps past label-only cells and enters edit
 * mode.
 */
#region "IMPORTS"
using System;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using miraVio.AppFramework.UI.Variables;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Microsoft.Win32;
using Infragistics.Excel;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using System.Data;
#endregion

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region "Options"

        /// <summary>
        /// Needs _htColumn filled and _view set before the call, since both are read here; isSearch
        /// chooses between the read-only search layout and the editable layout for every column.
        /// </summary>
        public void InitializeGrid(enumDef.IsOutlookGroupBy outLookGroupBy, enumDef.IsSearch isSearch)
        {
            // Painting is suspended while the layout is built and resumed just before the table is
            // bound.
            this.BeginUpdate();

            //Default of Grid
            Search = isSearch;
            OutlookGroupBy = outLookGroupBy;
            Text = "";
            DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Inset;
            DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            DisplayLayout.Override.HeaderAppearance.TextVAlign = VAlign.Middle;
            DisplayLayout.Appearance.TextHAlign = HAlign.Left;
            DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
            DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;               

            DataTable dtData = new DataTable();
            UltraGridBand band = new UltraGridBand("Band 0", -1);
            // The _IUD_ColNm and _Row_Num columns lead the table; no band column is made for them,
            // and both are hidden again after binding.
            dtData.Columns.Add(new DataColumn(_IUD_ColNm));
            DataColumn dc = new DataColumn();
            dc.ColumnName = _Row_Num;
            // An auto-increment Int32 starting at 1, unique and non-null, so rows added to the
            // table are numbered 1, 2, 3… without the caller supplying a value.
            dc.DataType = Type.GetType("System.Int32");
            dc.AutoIncrement = true;
            dc.AutoIncrementSeed = 1;
            dc.AllowDBNull = false;
            dc.Unique = true;

            dtData.Columns.Add(dc);

            // IndexOf returns 0 only when the lowercased menu ID starts with "commonpopupmodule"
            // (and -1 when the text is absent), so only those views get the extra "rownum" int
            // column.
            if (_view.GetMenuID().ToLower().IndexOf("commonpopupmodule").Equals(0))
            {
                dc = new DataColumn();
                dc.ColumnName = "rownum";
                dc.DataType = typeof(int);
                dtData.Columns.Add(dc);
            }
            // Entries are looked up by integer keys 1..Count, so _htColumn must be keyed by
            // consecutive integers from 1; a gap gives a null helper and the _Key read below
            // throws. Key order also becomes the visible column order.
            for (int iplus = 1; iplus <= _htColumn.Keys.Count; iplus++)
            {
                //Column
                ColumnHelper htColumn = (ColumnHelper)_htColumn[iplus];
                // A new DataColumn defaults to the string type; only the date and numeric styles
                // below change it.
                dc = new DataColumn();
                dc.ColumnName = htColumn._Key;
                // Every key is recorded for the column chooser, including columns of the Hidden
                // style.
                _ChooserColumns.Add(htColumn._Key);


                UltraGridColumn ugColumn = new UltraGridColumn(htColumn._Key);
                ugColumn.Header.VisiblePosition = iplus - 1;
                ugColumn.Header.Caption = htColumn._Caption;
                ugColumn.Width = htColumn._Width;
                ugColumn.CellAppearance.TextHAlign = (Infragistics.Win.HAlign)htColumn._HAlign;


                // Styles not listed here leave the column at its default style.
                switch (htColumn._Style)
                {

                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.TextStyleDefault:
                        ugColumn.Style = ColumnStyle.Default;
                        break;

                    // The column is still created and bound, but it is neither shown nor offered
                    // in the column chooser.
                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.Hidden:
                        ugColumn.Style = ColumnStyle.EditButton;
                        ugColumn.Hidden = true;
                        ugColumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;

                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.TextStyleWithLength:

                        if (!htColumn._ButtonOrNot)
                        {
                            ugColumn.Style = ColumnStyle.Edit;
                        }
                        else
                        {
                            ugColumn.Style = ColumnStyle.EditButton;
                            ugColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                        }
                        ugColumn.CharacterCasing = (CharacterCasing)htColumn._CharCase;
                        ugColumn.MaxLength = (int)htColumn._MaxLength;
                        // The read-only block after the switch sets CellActivation again for every
                        // column, in both of its branches.
                        ugColumn.CellActivation = htColumn._Activation;
                        break;

                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.TextStyleWithFormat:
                        ugColumn.Style = ColumnStyle.Edit;
                        ugColumn.MaskInput = htColumn._Format;
                        ugColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                        ugColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                        ugColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

                        break;

                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.CheckBoxStyle:
                        ugColumn.Style = ColumnStyle.CheckBox;
                        ugColumn.DefaultCellValue = false;
                        // Each checkbox column gets its own two-state editor; the label text and
                        // data filter come from the definition.
                        UltraCheckEditor check = new UltraCheckEditor();
                        check.ThreeState = false;
                        check.Text = htColumn._CheckText;
                        check.DataFilter = htColumn._CheckDataFilter;

                        // Center and Left map to their check positions, and any other value places
                        // the check on the right; the cell text alignment comes from _HAlign in
                        // all three branches.
                        if (htColumn._CheckBoxHAlign == miraVio.AppFramework.UI.Variables.enumDef.HAlign.Center)
                        {
                            check.CheckAlign = ContentAlignment.MiddleCenter;
                            ugColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                            ugColumn.CellAppearance.TextHAlign = (Infragistics.Win.HAlign)htColumn._HAlign;
                        }
                        else if (htColumn._CheckBoxHAlign == miraVio.AppFramework.UI.Variables.enumDef.HAlign.Left)
                        {
                            check.CheckAlign = ContentAlignment.MiddleLeft;
                            ugColumn.CellAppearance.TextHAlign = (Infragistics.Win.HAlign)htColumn._HAlign;
                        }
                        else
                        {
                            check.CheckAlign = ContentAlignment.MiddleRight;
                            ugColumn.CellAppearance.TextHAlign = (Infragistics.Win.HAlign)htColumn._HAlign;
                        }


                        ugColumn.EditorControl = check;

                        break;
                    case enumDef.Styles.DropDownListByDataTable:
                        ugColumn.Style = ColumnStyle.DropDownList;

                        if (htColumn._Data != null)
                        {
                            // The blank row is inserted at index 0 of the supplied table itself,
                            // so the empty choice is listed first; the caller's table is modified,
                            // once per call.
                            if (htColumn._AddEmptyRow)
                            {
                                DataRow newRow = htColumn._Data.NewRow();
                                htColumn._Data.Rows.InsertAt(newRow, 0);
                            }

                            ValueList drop = DisplayLayout.ValueLists.Add(htColumn._Key);
                            // A value list keyed by the column key is added to the layout and
                            // filled from _Data by ConvertValueList, using _DisplayCode.
                            ugColumn.ValueList = ConvertValueList(drop, htColumn._Data, htColumn._DisplayCode);

                            ugColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                            // Item height tracks the grid font, for example FontHeight 13 gives
                            // 20-pixel items.
                            drop.ItemHeight = FontHeight + 7;

                            // Changes to the list are reported to
                            // uniGridComboValueList_ListChanged.
                            ugColumn.ValueList.ListChanged += new ValueListChangedEventHandler(uniGridComboValueList_ListChanged);
                        }
                        else
                        {
                            ugColumn.ValueList = null;
                        }

                        break;

                    case miraVio.AppFramework.UI.Variables.enumDef.Styles.DropDownListByArray:
                        ugColumn.Style = ColumnStyle.DropDownList;

                        if (htColumn._Data != null)
                        {
                            ValueList drop = DisplayLayout.ValueLists.Add(htColumn._Key);
                            ugColumn.ValueList = ConvertValueList(drop, htColumn._Data, htColumn._DisplayCode);

                            ugColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                            drop.ItemHeight = FontHeight + 7;

                            ugColumn.ValueList.ListChanged += new ValueListChangedEventHandler(uniGridComboValueList_ListChanged);
                        }
                        else
                        {
                            ugColumn.ValueList = null;
                        }

                        break;
                    case enumDef.Styles.OptionSetReadOnly:
                        // No Style is set for this case; the option-set editor is attached only
                        // when item data exists, and the value list supplies its items.
                        UltraOptionSet optionEditor = new UltraOptionSet();

                        if (htColumn._Data != null)
                        {

                            ValueList itemEditor = DisplayLayout.ValueLists.Add(htColumn._Key);
                            ugColumn.ValueList = ConvertValueList(itemEditor, htColumn._Data, htColumn._DisplayCode);

                            ugColumn.EditorControl = optionEditor;
                        }
                        else
                        {
                            ugColumn.ValueList = null;
                        }
                        break;
                    case enumDef.Styles.DateDefault:
                        // Search grids get a DateTime column; editable grids get a date column
                        // with spin buttons.
                        if (isSearch == enumDef.IsSearch.Case1_IsSearch)
                        {
                            ugColumn.Style = ColumnStyle.DateTime;
                        }
                        else
                        {
                            ugColumn.Style = ColumnStyle.DateWithSpin;
                        }
                        // Turns the definition's tokens into .NET format tokens: "YYYY-mm-DD
                        // hh:MI:SS" becomes "yyyy-MM-dd HH:mm:ss". "mm" must become "MM" before
                        // "MI" becomes "mm", or the minutes would be turned into months.
                        ugColumn.Format = htColumn._Format.Replace("YY", "yy").Replace("mm", "MM").Replace("DD", "dd").Replace("hh", "HH").Replace("MI", "mm").Replace("SS", "ss");
                        // The mask is the lowercased format, so the example gives "yyyy-mm-dd
                        // hh:mm:ss"; a null _Format makes the Replace chain above throw.
                        ugColumn.MaskInput = ugColumn.Format.ToLower();
                        // The backing column holds DateTime values instead of strings.
                        dc.DataType = Type.GetType("System.DateTime");
                        break;
                    case enumDef.Styles.TimeDefault:
                        ugColumn.Style = ColumnStyle.TimeWithSpin;
                        // The mask is built from the hour, minute and second flags; all three on
                        // with 24-hour time gives "HH:mm:ss", and 12-hour time gives "hh:mm:ss".
                        string strMask = string.Empty;

                        if (htColumn._TimeHours == miraVio.AppFramework.UI.Variables.enumDef.TimeHours.Hours_Yes)
                        {
                            if (htColumn._Time24Hour == miraVio.AppFramework.UI.Variables.enumDef.Time24Hour.Time24Hour_Yes)
                                strMask += "HH:";
                            else
                                strMask += "hh:";
                        }

                        if (htColumn._TimeMinutes == miraVio.AppFramework.UI.Variables.enumDef.TimeMinutes.Min_Yes)
                        {
                            strMask += "mm:";
                        }
                        // Seconds are added only together with minutes, so hours plus seconds
                        // without minutes gives just "HH".
                        if ((htColumn._TimeMinutes == miraVio.AppFramework.UI.Variables.enumDef.TimeMinutes.Min_Yes) &&
                            (htColumn._TimeSeconds == miraVio.AppFramework.UI.Variables.enumDef.TimeSeconds.Sec_Yes)
                           )
                        {
                            strMask += "ss";
                        }

                        // Drops the trailing separator: hours only gives "HH:" → "HH", and minutes
                        // only gives "mm:" → "mm"; with every flag off the mask stays empty.
                        if (strMask.EndsWith(":"))
                        {
                            strMask = strMask.Substring(0, strMask.Length - 1);
                        }

                        ugColumn.Format = strMask;
                        ugColumn.MaskInput = strMask.ToLower();
                        // The time editor is attached only when minutes or seconds are on, so an
                        // hours-only column keeps the default editor with format "HH".
                        if ((htColumn._TimeSeconds == miraVio.AppFramework.UI.Variables.enumDef.TimeSeconds.Sec_Yes) ||
                            (htColumn._TimeMinutes == miraVio.AppFramework.UI.Variables.enumDef.TimeMinutes.Min_Yes)
                           )
                        {

                            UltraDateTimeEditor timeEditor = new UltraDateTimeEditor();
                            timeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
                            timeEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                            timeEditor.FormatString = strMask;
                            timeEditor.MaskInput = strMask.ToLower();
                            timeEditor.DataFilter = new TimeDataFilter(strMask);
                            ugColumn.EditorControl = timeEditor;
                        }


                        break;
                    case enumDef.Styles.NumericDefault:
                        // The column is shown as a Double column; the attached numeric editor sets
                        // whether it takes integers or decimals.
                        ugColumn.Style = ColumnStyle.Double;
                        UltraNumericEditor number = new UltraNumericEditor();


                        if (htColumn._FloatType == miraVio.AppFramework.UI.Variables.enumDef.FloatType.Float_Yes)
                            number.NumericType = NumericType.Double;
                        else
                            number.NumericType = NumericType.Integer;

                        // A format of "-#,##0.00" gives the display format "#,##0.00".
                        number.FormatString = htColumn._Format.Replace("-", "");
                        // The same format gives the mask "-n,nnn.nn", because every '#' and '0'
                        // becomes a digit placeholder 'n'.
                        number.MaskInput = htColumn._Format.Replace('#', 'n').Replace('0', 'n');
                        // _MaxLength is used as the largest value the editor accepts.
                        number.MaxValue = htColumn._MaxLength;

                        // Allow takes the minimum from _MinLength, NoAllow floors it at 0, and
                        // Forth floors it at 1 with null cells shown as "1"; any other value
                        // leaves MinValue and NullText unset.
                        switch (htColumn._PosZero)
                        {
                            case miraVio.AppFramework.UI.Variables.enumDef.PosZero.Allow:
                                number.MinValue = htColumn._MinLength;
                                number.Value = 0;
                                ugColumn.NullText = "0";
                                break;
                            case miraVio.AppFramework.UI.Variables.enumDef.PosZero.NoAllow:
                                number.MinValue = 0;
                                number.Value = 0;
                                // Written back into the shared ColumnHelper, so later readers of
                                // _MinLength see 0 here and 1 in the Forth case.
                                htColumn._MinLength = 0;
                                ugColumn.NullText = "0";
                                break;
                            case miraVio.AppFramework.UI.Variables.enumDef.PosZero.Forth:
                                number.MinValue = 1;
                                number.Value = 1;
                                htColumn._MinLength = 1;
                                ugColumn.NullText = "1";
                                break;
                        }

                        ugColumn.EditorControl = number;

                        // A button replaces the Double style with EditButton, but the numeric
                        // editor set above stays attached.
                        if (htColumn._ButtonOrNot == true)
                        {
                            ugColumn.Style = ColumnStyle.EditButton;
                            ugColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                        }

                        // The display format is kept on the column's Tag.
                        ugColumn.Tag = number.FormatString;

                        // dc is still the default string type at this point, so numeric columns
                        // are stored as Decimal.
                        if (dc.DataType.Equals(typeof(System.String)))
                        {
                            dc.DataType = typeof(System.Decimal);
                        }

                        break;

                    case enumDef.Styles.TextStyleMulti:
                        ugColumn.Style = ColumnStyle.MultiLineText;
                        break;

                    case enumDef.Styles.Button:
                        ugColumn.Style = ColumnStyle.Button;
                        break;

                    case enumDef.Styles.Image:
                        ugColumn.Style = ColumnStyle.Image;
                        break;
                }

                // DataColumnCollection.Add throws DuplicateNameException when two definitions
                // share a key or a key matches one of the fixed columns.
                dtData.Columns.Add(dc);
                band.Columns.Add(ugColumn);

                //Set ReadOnly - boolean
                if (isSearch == enumDef.IsSearch.Case1_IsSearch)
                {

                    // In search grids every field type leaves the cells uneditable: the two locked
                    // types get lockedColor and Disabled, NoProtectedRequired gets requiredColor,
                    // and the rest get defaultColor with NoEdit.
                    switch (htColumn._FieldType)
                    {
                        case enumDef.FieldType.ReadOnly:
                            ugColumn.CellAppearance.BackColor = uniControlConst.defaultColor;
                            ugColumn.CellActivation = Activation.NoEdit;
                            break;

                        case enumDef.FieldType.ProtectedDefault:
                            ugColumn.CellAppearance.BackColor = uniControlConst.defaultColor;
                            ugColumn.CellActivation = Activation.NoEdit;
                            break;

                        case enumDef.FieldType.ProtectedLocked:
                            ugColumn.CellAppearance.BackColor = uniControlConst.lockedColor;
                            ugColumn.CellActivation = Activation.Disabled;
                            break;

                        case enumDef.FieldType.NoProtectedRequired:
                            ugColumn.CellAppearance.BackColor = uniControlConst.requiredColor;
                            ugColumn.CellActivation = Activation.NoEdit;
                            break;

                        case enumDef.FieldType.NoProtectedLocked:
                            ugColumn.CellAppearance.BackColor = uniControlConst.lockedColor;
                            ugColumn.CellActivation = Activation.Disabled;
                            break;

                        case enumDef.FieldType.NoProtectedDefault:
                            ugColumn.CellAppearance.BackColor = uniControlConst.defaultColor;
                            ugColumn.CellActivation = Activation.NoEdit;
                            break;

                        default:
                            ugColumn.CellAppearance.BackColor = uniControlConst.defaultColor;
                            ugColumn.CellActivation = Activation.NoEdit;
                            break;
                    }
                }

                else
                {
                    // Editable grids get alternating row colours, assigned again on each pass with
                    // the same value. OnCellActivate replaces the Always button display set above,
                    // and ActivateOnly replaces the activation from TextStyleWithLength.
                    DisplayLayout.Override.RowAlternateAppearance.BackColor = uniControlConst.alterColor;
                    ugColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
                    ugColumn.CellActivation = Activation.ActivateOnly;
                }
            }

            // The band is added to the layout before binding, so the prepared settings apply by
            // key to the bound table's columns.
            DisplayLayout.BandsSerializer.Add(band);

            DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Undo | AllowMultiCellOperation.Copy | AllowMultiCellOperation.Paste | AllowMultiCellOperation.Cut;
            DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinBand;
            DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            DisplayLayout.MaxColScrollRegions = 1;
            DisplayLayout.MaxRowScrollRegions = 1;
            DisplayLayout.UseFixedHeaders = true;
            DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            DisplayLayout.Override.FixedCellSeparatorColor = uniControlConst.fixedCellSeparatorColor;
            DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;

            DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            // New rows are entered through a template row at the bottom of the grid.
            DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows |
                                                                                     SummaryDisplayAreas.GroupByRowsFooter;
            DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCells;
            DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            DisplayLayout.Override.RowSelectorAppearance.TextHAlign = HAlign.Default;
            DisplayLayout.Override.RowSelectorAppearance.TextVAlign = VAlign.Middle;
            DisplayLayout.Override.GroupBySummaryValueAppearance.TextHAlign = HAlign.Default;

            // Reads the Search property assigned from isSearch at the start; only search grids get
            // top-pinned fixed rows and a filter row.
            if (Search == enumDef.IsSearch.Case1_IsSearch)
            {
                DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Top;
                DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.Button;
                DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.FixedRows;
                DisplayLayout.Override.SpecialRowSeparatorHeight = -1;
                DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            }

            DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            DisplayLayout.Override.HeaderPlacement = HeaderPlacement.OncePerGroupedRowIsland;

            this.EndUpdate();
            // The third argument hides table columns that have no band column, which covers
            // _IUD_ColNm, _Row_Num and "rownum".
            this.SetDataBinding(dtData, "", true);

            // Only the first CheckBoxStyle column is considered. If _showheadercheck is off, the
            // loop stops without a filter; otherwise that column's check and uncheck codes feed
            // the grid's single CreationFilter.
            for (int iplus = 1; iplus <= _htColumn.Keys.Count; iplus++)
            {
                ColumnHelper htColumn = (ColumnHelper)_htColumn[iplus];
                if (htColumn._Style == enumDef.Styles.CheckBoxStyle)
                {
                    if (!_showheadercheck)
                        break;

                    CheckBoxOnHeader_CreationFilter checkBoxOnHeader_CreationFilter = new CheckBoxOnHeader_CreationFilter();
                    checkBoxOnHeader_CreationFilter._checkMinorCd = htColumn._CheckDataFilter._checkMinorCd;
                    checkBoxOnHeader_CreationFilter._uncheckMinorCd = htColumn._CheckDataFilter._uncheckMinorCd;
                    CreationFilter = checkBoxOnHeader_CreationFilter;

                    break;
                }
            }

            // These columns exist in the layout only after binding; hiding them and leaving them
            // out of the chooser keeps them out of sight and out of the user's column choices.
            DisplayLayout.Bands[0].Columns[_IUD_ColNm].Hidden = true;
            DisplayLayout.Bands[0].Columns[_IUD_ColNm].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            DisplayLayout.Bands[0].Columns[_Row_Num].Hidden = true;
            DisplayLayout.Bands[0].Columns[_Row_Num].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            DisplayLayout.TabNavigation = TabNavigation.NextControl;
            SetupOpenPopupColumn();

            // Removing before adding keeps exactly one subscription each when InitializeGrid runs
            // more than once; removing a handler that was never attached does nothing.
            AfterPerformAction -= new AfterUltraGridPerformActionEventHandler(this.uniGrid_AfterPerformAction);
            BeforePerformAction -= new BeforeUltraGridPerformActionEventHandler(this.uniGrid_BeforePerformAction);
            AfterPerformAction += new AfterUltraGridPerformActionEventHandler(this.uniGrid_AfterPerformAction);
            BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(this.uniGrid_BeforePerformAction);
        }

        public void SetHeaderChecked()
        {
            // The filter is recognised by its type name; when it matches, the grid's HeaderChecked
            // value is copied onto it, and otherwise nothing happens.
            if (CreationFilter != null && CreationFilter.GetType().FullName.Contains("CheckBoxOnHeader_CreationFilter"))
            {
                ((CheckBoxOnHeader_CreationFilter)CreationFilter).HeaderChecked = this.HeaderChecked;
            }
        }

        /// <summary>Dynamic Format or Dynamic Color등을 적용하기 위한 인터페이스 메소드</summary>
        private void uniGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs only on a row's first initialization; when InitializeRow fires again with
            // ReInitialize set, the dynamic format service is not run again.
            if (m_UseDynamicFormat && !e.ReInitialize)
            {
                _view.RunDynamicFormatService(e.Row);
            }
        } 
        #endregion


        #region "Edit Operation"

        /// <summary>유니그리드에 특화된 Operation을 수행한다.</summary>
        private void uniGrid_AfterPerformAction(object sender, AfterUltraGridPerformActionEventArgs e)
        {
            switch (e.UltraGridAction)
            {
                case UltraGridAction.Paste:
                    // Puts the held text back on the clipboard and then clears it, so it is
                    // restored once; when nothing is held, the clipboard is left alone.
                    if (!string.IsNullOrEmpty(_strOrgPastedContent))
                    {
                        Clipboard.SetText(_strOrgPastedContent);
                        _strOrgPastedContent = string.Empty;
                    }
                    break;

                case UltraGridAction.NextCell:
                case UltraGridAction.PrevCell:
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.PrevCellByTab:
                    // With no active cell, or on a group-by row, there is nothing to skip;
                    // EndUpdate is called on this exit as well as on the normal one.
                    if (ActiveCell == null || ActiveRow.IsGroupByRow)
                    {
                        this.EndUpdate();
                        return;
                    }

                    // The two values start out different so the loop can run its first step. For
                    // example, tabbing onto label-only A, then label-only B, then C repeats the
                    // action until C is reached. It stops when the key no longer changes, for
                    // example at the grid edge, which prevents an endless loop.
                    string strEquals = "b";
                    string strtemp = String.Empty;
                    while (!(strEquals.Equals(strtemp)) && (ActiveCell.Column.RowLayoutColumnInfo.LabelPosition.Equals(LabelPosition.LabelOnly)))
                    {
                        strEquals = ActiveCell.Column.Key;
                        PerformAction(e.UltraGridAction);
                        strtemp = ActiveCell.Column.Key;
                    }

                    // Edit mode is entered only when the reached cell allows it.
                    if (ActiveCell.CanEnterEditMode)
                    {
                        PerformAction(UltraGridAction.EnterEditMode);
                    }
                    this.EndUpdate();
                    break;
            }
        }
        #endregion
    }
}
