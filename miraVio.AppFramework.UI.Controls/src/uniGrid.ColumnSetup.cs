/*
 * Registers column definitions for the grid and adjusts cell and column state once rows exist.
 * Each SSSet* family fills a ColumnHelper with style, key, caption, width, alignment and
 * style-specific settings, then adds it to _htColumn under the key Count + 1. While nothing is
 * removed, entries are therefore numbered 1, 2, 3 in call order. The shorter overloads only supply
 * default widths, formats or alignments and then delegate to the fullest overload. copyAndPaste
 * later walks those same numbered entries to decide which cells of a copied row receive values.
 * The lock, unlock, required and hidden helpers address band 0 columns and top-level rows by
 * index, and SSCheckChange reports whether the bound table holds pending changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip; // 특정 Cell ToolTip 표시를 위해 선언

using miraVio.AppFramework.UI;
using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Common.Reflection; 
using miraVio.AppFramework.UI.Tabs;
using miraVio.AppFramework.UI.Variables; 
using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Providers;

using miraVio.AppFramework.DataBridge;


namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : UltraGrid, IUniInputControl, IUniControl, IJumpLabel, IDrillDownDataContainer, IOpenPopup
    {
        #region initialize Methods

        // column 의 등록 == 약속(Style, DisplayWidth, Key) -4개), MaxLength, MinLength(1개)

        #region SSSetFloat
        //##################################################################################################################
        // #################################### Float.
        //##################################################################################################################

        public void SSSetFloat(string ColumnKey, string Caption, int Width,
            object pFormat, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool FloatSeparator, enumDef.PosZero PosZero, int minValue, int maxValue, bool ButtonOrNot)
        {
            // The display format is built by SetEditMask from the numeric-type object, the
            // separator flag and PosZero, and is stored as the column's _Format.
            string strFormat = this.SetEditMask(pFormat, FloatSeparator, PosZero);

            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Float;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Format = strFormat;
            info._HAlign = HAlign;
            info._ButtonOrNot = ButtonOrNot; //  Single Lookup Button (팝업)사용 설정
            info._PosZero = PosZero;
            // The raw int bounds are stored first, so they stay in place even if the try block
            // below fails before widening them.
            info._MinLength = minValue;
            info._MaxLength = maxValue;
            info._FieldType = FieldType;

            // Only the sentinel widening and the reflective read sit inside the try. If the read
            // throws, a message box is shown, _FloatType and _NumericType keep the values
            // ColumnHelper starts with, and the column is still registered below.
            try
            {
                // int.MaxValue and int.MinValue act as "no bound" markers and are widened to the
                // double extremes. For example, passing int.MaxValue stores double.MaxValue, while
                // passing 9999 stores 9999 unchanged.
                if (maxValue == int.MaxValue)
                    info._MaxLength = double.MaxValue;
                if (minValue == int.MinValue)
                    info._MinLength = double.MinValue;

                // NumericType.FloatType 필드값을 enumDef.FloatType로 캐스팅해서 info._FloatType에 넣음.
                info._FloatType = (enumDef.FloatType)TypeMemberAccesser.GetFieldValue("FloatType", pFormat);
                // The whole numeric-type object is kept next to the extracted FloatType, so later
                // code can read both from the ColumnHelper.
                info._NumericType = pFormat;
            }
            catch (System.Exception ex)
            {
                // A reflection failure is reported to the user rather than thrown, so a screen
                // that registers several columns continues with the next call.
                MessageBox.Show(string.Format("SSSetFloat: {0}", ex.Message));
            }

            // Count + 1 keeps the keys contiguous from 1, which is the range copyAndPaste loops
            // over. If a key is already present, Add throws instead of overwriting it.
            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetDate
        //##################################################################################################################
        // #################################### Date.
        //##################################################################################################################

        public void SSSetDate(string ColumnKey, string Caption, enumDef.FieldType FieldType)
        {
            // Without a width or format, the column gets the shared date width constant, the
            // global date format and centred alignment.
            this.SSSetDate(ColumnKey, Caption, COLUMN_WIDTH_DATE, FieldType, CommonVariable.gDateFormat, enumDef.HAlign.Center);
        }
        public void SSSetDate(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType)
        {
            // Same defaults as above, except that the caller chooses the width.
            this.SSSetDate(ColumnKey, Caption, Width, FieldType, CommonVariable.gDateFormat, enumDef.HAlign.Center);
        }
        public void SSSetDate(string ColumnKey, string Caption, enumDef.FieldType FieldType, string pFormat)
        {
            // A caller-supplied format replaces the global date format, while the width and
            // alignment stay at their defaults.
            this.SSSetDate(ColumnKey, Caption, COLUMN_WIDTH_DATE, FieldType, pFormat, enumDef.HAlign.Center);
        }
        public void SSSetDate(string ColumnKey, string Caption, enumDef.FieldType FieldType, string pFormat, enumDef.HAlign HAlign)
        {
            this.SSSetDate(ColumnKey, Caption, COLUMN_WIDTH_DATE, FieldType, pFormat, HAlign);
        }
        /// <summary>
        /// This is the fullest date overload, and every other SSSetDate call ends here. The format
        /// string is stored as given, without going through SetEditMask.
        /// </summary>
        public void SSSetDate(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, string pFormat, enumDef.HAlign HAlign)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Date;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._HAlign = HAlign;
            info._Format = pFormat;
            info._FieldType = FieldType;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetEdit
        //##################################################################################################################
        // #################################### Edit.
        //##################################################################################################################

        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType)
        {
            // Defaults for a plain edit column: standard edit width, no case conversion, no lookup
            // button, left alignment, and int.MaxValue as the length limit.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, enumDef.CharCase.None, false, enumDef.HAlign.Left, int.MaxValue);
        }
        public void SSSetEdit(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType)
        {
            this.SSSetEdit(ColumnKey, Caption, Width, FieldType, enumDef.CharCase.None, false, enumDef.HAlign.Left, int.MaxValue);
        }
        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType, int MaxLength)
        {
            // Only the maximum length differs from the plain defaults.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, enumDef.CharCase.None, false, enumDef.HAlign.Left, MaxLength);
        }
        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType, enumDef.HAlign HAlign)
        {
            // Only the alignment differs from the plain defaults.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, enumDef.CharCase.None, false, HAlign, int.MaxValue);
        }
        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType, bool ButtonOrNot)
        {
            // Only the lookup-button flag differs from the plain defaults.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, enumDef.CharCase.None, ButtonOrNot, enumDef.HAlign.Left, int.MaxValue);
        }

        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType, bool ButtonOrNot, int MaxLength)
        {
            // This overload sets both the lookup-button flag and the maximum length, and keeps the
            // standard width and left alignment.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, enumDef.CharCase.None, ButtonOrNot, enumDef.HAlign.Left, MaxLength);
        }
        public void SSSetEdit(string ColumnKey, string Caption, enumDef.FieldType FieldType, enumDef.CharCase CharCase, bool ButtonOrNot, enumDef.HAlign HAlign)
        {
            // This overload sets case conversion, the button flag and the alignment, and keeps the
            // standard width with no length limit.
            this.SSSetEdit(ColumnKey, Caption, COLUMN_WIDTH_EDIT, FieldType, CharCase, ButtonOrNot, HAlign, int.MaxValue);
        }
        public void SSSetEdit(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, enumDef.CharCase CharCase, bool ButtonOrNot, enumDef.HAlign HAlign)
        {
            // Every setting except the length limit is taken from the caller, and the limit stays
            // at int.MaxValue.
            this.SSSetEdit(ColumnKey, Caption, Width, FieldType, CharCase, ButtonOrNot, HAlign, int.MaxValue);
        }

        /// <summary>
        /// This is the fullest edit overload. It is the only path that sets _CharCase, and it marks
        /// the column AllowEdit so cells accept typing.
        /// </summary>
        public void SSSetEdit(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, enumDef.CharCase CharCase, bool ButtonOrNot, enumDef.HAlign HAlign, int MaxLength)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Edit;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._CharCase = CharCase;
            info._ButtonOrNot = ButtonOrNot; //  Single Lookup Button (팝업)사용 설정
            info._HAlign = HAlign;
            info._FieldType = FieldType;
            info._MaxLength = MaxLength;
            info._Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            _htColumn.Add(_htColumn.Count + 1, info);
        }


        /// <summary>
        /// A read-only text column uses the Edit style but FieldType.Static and
        /// Activation.Disabled. Case conversion and the button flag are not set, so they keep the
        /// ColumnHelper defaults.
        /// </summary>
        public void SSSetStatic(string ColumnKey, string Caption, int Width, enumDef.HAlign HAlign, int MaxLength)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Edit;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._HAlign = HAlign;
            info._FieldType = enumDef.FieldType.Static;
            info._MaxLength = MaxLength;
            info._Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetMask
        //##################################################################################################################
        // #################################### Mask.
        //##################################################################################################################

        public void SSSetMask(string ColumnKey, string Caption, enumDef.FieldType FieldType, string PicMask)
        {
            // A mask column defaults to the shared mask width and centred alignment.
            this.SSSetMask(ColumnKey, Caption, COLUMN_WIDTH_MASK, FieldType, PicMask, enumDef.HAlign.Center);
        }
        public void SSSetMask(string ColumnKey, string Caption, enumDef.FieldType FieldType, string PicMask, enumDef.HAlign HAlign)
        {
            // This overload sets the alignment and keeps the default mask width.
            this.SSSetMask(ColumnKey, Caption, COLUMN_WIDTH_MASK, FieldType, PicMask, HAlign);
        }
        /// <summary>
        /// The picture mask is stored in _Format, the same field the date and float columns use for
        /// their format strings.
        /// </summary>
        public void SSSetMask(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, string PicMask, enumDef.HAlign HAlign)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Mask;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Format = PicMask;
            info._HAlign = HAlign;
            info._FieldType = FieldType;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetTime
        //##################################################################################################################
        // #################################### Time.
        //##################################################################################################################

        public void SSSetTime(string ColumnKey, string Caption, enumDef.FieldType FieldType)
        {
            // A time column defaults to 24-hour display without seconds, centred, at the shared
            // time width.
            this.SSSetTime(ColumnKey, Caption, COLUMN_WIDTH_TIME, FieldType, enumDef.Time24Hour.Use24HourTime, enumDef.TimeSeconds.noSeconds, enumDef.HAlign.Center);
        }
        public void SSSetTime(string ColumnKey, string Caption, enumDef.FieldType FieldType, enumDef.Time24Hour Time24Hour, enumDef.TimeSeconds TimeSeconds, enumDef.HAlign HAlign)
        {
            // This overload sets the clock mode, seconds and alignment, and keeps the default time
            // width.
            this.SSSetTime(ColumnKey, Caption, COLUMN_WIDTH_TIME, FieldType, Time24Hour, TimeSeconds, HAlign);
        }
        public void SSSetTime(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, enumDef.Time24Hour Time24Hour, enumDef.TimeSeconds TimeSeconds, enumDef.HAlign HAlign)
        {
            // The minute step defaults to Minutes1 before the chain continues.
            this.SSSetTime(ColumnKey, Caption, Width, FieldType, Time24Hour, enumDef.TimeMinutes.Minutes1, TimeSeconds, HAlign);
        }
        public void SSSetTime(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, enumDef.Time24Hour Time24Hour, enumDef.TimeMinutes TimeMinutes, enumDef.TimeSeconds TimeSeconds, enumDef.HAlign HAlign)
        {
            // The hour step defaults to Hours1. This completes the defaults that the fullest
            // overload needs.
            this.SSSetTime(ColumnKey, Caption, Width, FieldType, Time24Hour, enumDef.TimeHours.Hours1, TimeMinutes, TimeSeconds, HAlign);
        }
        /// <summary>
        /// This is the fullest time overload. It stores the clock mode and the hour, minute and
        /// seconds settings side by side in the ColumnHelper.
        /// </summary>
        public void SSSetTime(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, enumDef.Time24Hour Time24Hour, enumDef.TimeHours TimeHours, enumDef.TimeMinutes TimeMinutes, enumDef.TimeSeconds TimeSeconds, enumDef.HAlign HAlign)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Time;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Time24Hour = Time24Hour;
            info._TimeHours = TimeHours;
            info._TimeMinutes = TimeMinutes;
            info._TimeSeconds = TimeSeconds;
            info._HAlign = HAlign;
            info._FieldType = FieldType;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetCombo
        //##################################################################################################################
        // #################################### Combo.
        //##################################################################################################################
       
        public void SSSetCombo(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType)
        {
            // Where the caller gives no empty-row flag, the grid's own AddEmptyRow property
            // supplies it. DisplayCode defaults to false.
            this.SSSetCombo(ColumnKey, Caption, COLUMN_WIDTH_COMBO, pTableData, FieldType, enumDef.HAlign.Left, false, this.AddEmptyRow);
        }

        public void SSSetCombo(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType, bool AddEmptyRow)
        {
            // This overload takes an explicit empty-row flag that overrides the grid's AddEmptyRow
            // setting for this column only.
            this.SSSetCombo(ColumnKey, Caption, COLUMN_WIDTH_COMBO, pTableData, FieldType, enumDef.HAlign.Left, false, AddEmptyRow);
        }

        public void SSSetCombo(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign)
        {
            // This overload sets the alignment, while the empty-row flag still comes from the grid
            // property.
            this.SSSetCombo(ColumnKey, Caption, COLUMN_WIDTH_COMBO, pTableData, FieldType, HAlign, false, this.AddEmptyRow);
        }
        public void SSSetCombo(string ColumnKey, string Caption, int Width, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign)
        {
            // This overload has no AddEmptyRow parameter, so the unqualified AddEmptyRow here is
            // the grid's property, just as in the overloads above.
            this.SSSetCombo(ColumnKey, Caption, Width, pTableData, FieldType, HAlign, false, AddEmptyRow);
        }

        public void SSSetCombo(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool AddEmptyRow)
        {
            // This overload sets both the alignment and the empty-row flag, and uses the standard
            // combo width.
            this.SSSetCombo(ColumnKey, Caption, COLUMN_WIDTH_COMBO, pTableData, FieldType, HAlign, false, AddEmptyRow);
        }

        public void SSSetCombo(string ColumnKey, string Caption, int Width, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool DisplayCode)
        {
            // DisplayCode is taken from the caller, and the empty-row flag falls back to the grid
            // property.
            this.SSSetCombo(ColumnKey, Caption, Width, pTableData, FieldType, HAlign, DisplayCode, AddEmptyRow);
        }

        /// <summary>
        /// The fullest combo overload keeps a reference to the DataTable in _Data and stores the
        /// DisplayCode and AddEmptyRow flags alongside it.
        /// </summary>
        public void SSSetCombo(string ColumnKey, string Caption, int Width, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign, bool DisplayCode, bool AddEmptyRow)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Combo;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Data = pTableData;
            info._HAlign = HAlign;
            info._FieldType = FieldType;
            info._DisplayCode = DisplayCode;
            info._AddEmptyRow = AddEmptyRow;

            _htColumn.Add(_htColumn.Count + 1, info);
        }

        #endregion

        #region SSSetCheck
        //##################################################################################################################
        // #################################### Check.
        //##################################################################################################################

        public void SSSetCheck(string ColumnKey, string Caption, enumDef.FieldType FieldType)
        {
            // Each call creates its own CheckEditorDataFilter, so two check columns never share a
            // filter instance. The check label defaults to an empty string.
            this.SSSetCheck(ColumnKey, Caption, COLUMN_WIDTH_CHECK, FieldType, new CheckEditorDataFilter(), "", enumDef.HAlign.Center, enumDef.HAlign.Center);
        }
        public void SSSetCheck(string ColumnKey, string Caption, enumDef.FieldType FieldType, CheckEditorDataFilter DataFilter)
        {
            // This overload lets the caller pass a filter while keeping the default width, the
            // empty label and centred alignments.
            this.SSSetCheck(ColumnKey, Caption, COLUMN_WIDTH_CHECK, FieldType, DataFilter, "", enumDef.HAlign.Center, enumDef.HAlign.Center);
        }
        /// <summary>
        /// Two alignments are kept: CheckBoxHAlign for the box itself and HAlign for the column.
        /// The filter is stored in _CheckDataFilter.
        /// </summary>
        public void SSSetCheck(string ColumnKey, string Caption, int Width, enumDef.FieldType FieldType, CheckEditorDataFilter DataFilter, string CheckLabeltext, enumDef.HAlign CheckBoxHAlign, enumDef.HAlign HAlign)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Check;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._CheckText = CheckLabeltext;
            info._CheckBoxHAlign = CheckBoxHAlign;
            info._HAlign = HAlign;
            info._FieldType = FieldType;
            info._CheckDataFilter = DataFilter;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetRadio
        //##################################################################################################################
        // #################################### Radio.
        //##################################################################################################################

        public void SSSetRadio(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType)
        {
            // A radio column defaults to the shared radio width and left alignment.
            this.SSSetRadio(ColumnKey, Caption, COLUMN_WIDTH_RADIO, pTableData, FieldType, enumDef.HAlign.Left);
        }
        public void SSSetRadio(string ColumnKey, string Caption, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign)
        {
            // This overload sets the alignment and keeps the default radio width.
            this.SSSetRadio(ColumnKey, Caption, COLUMN_WIDTH_RADIO, pTableData, FieldType, HAlign);
        }
        /// <summary>
        /// As with combo columns, the option rows come from the DataTable stored in _Data.
        /// </summary>
        public void SSSetRadio(string ColumnKey, string Caption, int Width, DataTable pTableData, enumDef.FieldType FieldType, enumDef.HAlign HAlign)
        {
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Radio;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Data = pTableData;
            info._HAlign = HAlign;
            info._FieldType = FieldType;

            _htColumn.Add(_htColumn.Count + 1, info);
        }
        #endregion

        #region SSSetButton
        //##################################################################################################################
        // #################################### Button.
        //##################################################################################################################

        public void SSSetButton(string ColumnKey)
        {
            // A button column has a fixed layout: no caption, a width of 20, centred, no data
            // table and FieldType.Normal. Only the key comes from the caller.
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Button;
            info._Key = ColumnKey;
            info._Caption = "";
            info._Width = 20;
            info._Data = null;
            info._HAlign = enumDef.HAlign.Center;
            info._FieldType = enumDef.FieldType.Normal;

            _htColumn.Add(_htColumn.Count + 1, info);
        }

        #endregion

        #region SSSetImage
        //##################################################################################################################
        // #################################### Image.
        //##################################################################################################################

        public void SSSetImage(string ColumnKey, string Caption, int Width)
        {
            // An image column takes its caption and width from the caller and uses the same fixed
            // defaults as the button column for data, alignment and field type.
            ColumnHelper info = new ColumnHelper();
            info._Style = enumDef.Styles.Image;
            info._Key = ColumnKey;
            info._Caption = Caption;
            info._Width = Width;
            info._Data = null;
            info._HAlign = enumDef.HAlign.Center;
            info._FieldType = enumDef.FieldType.Normal;

            _htColumn.Add(_htColumn.Count + 1, info);
        }

        #endregion

        #region SpreadLock
  
        public void SpreadLock(string columnName)
        {
            // This overload locks one cell, the named column in the active row. ActiveRow must not
            // be null, or the Index read throws.
            this.SpreadLock(this.DisplayLayout.Bands[0].Columns[columnName].Index, this.ActiveRow.Index, this.DisplayLayout.Bands[0].Columns[columnName].Index, this.ActiveRow.Index);
        }

        public void SpreadLock(string columnName, int StartRow, int EndRow)
        {
            // This overload locks a single column across rows StartRow to EndRow, both inclusive.
            this.SpreadLock(this.DisplayLayout.Bands[0].Columns[columnName].Index, StartRow, this.DisplayLayout.Bands[0].Columns[columnName].Index, EndRow);
        }

        public void SpreadLock(string startColumn, string endColumn, int Row)
        {
            // This overload locks one row from startColumn to endColumn inclusive, resolving both
            // names to band 0 indexes.
            this.SpreadLock(this.DisplayLayout.Bands[0].Columns[startColumn].Index, Row, this.DisplayLayout.Bands[0].Columns[endColumn].Index, Row);
        }

        /// <summary>
        /// Both ranges are put in ascending order first, because the loops count upward and would
        /// otherwise do nothing. For example, (5, 8, 2, 3) becomes columns 2 to 5 and rows 3 to 8.
        /// </summary>
        public void SpreadLock(int Col1, int Row1, int Col2, int Row2)
        {
            // MinCharCol값이 MaxCharCol값보다 클경우 자동 교환이 되지 않으므로 Swap을 시켜주어야 한다.     
            int row = 0;
            if (Col1 > Col2)
            {
                row = Col1;
                Col1 = Col2;
                Col2 = row;
            }
            if (Row1 > Row2)
            {
                row = Row1;
                Row1 = Row2;
                Row2 = row;
            }
            // The range is inclusive on both ends, hence the "+ 1". Rows are taken from the
            // top-level Rows collection, so row numbers must be valid there.
            for (int i = Col1; i < Col2 + 1; i++)
            {
                for (int j = Row1; j < Row2 + 1; j++)
                {
                    this.Rows[j].Cells[i].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // IgnoreRowColActivation makes the cell's own Disabled setting take effect
                    // regardless of the row or column activation.
                    this.Rows[j].Cells[i].IgnoreRowColActivation = true;
                    this.Rows[j].Cells[i].Appearance.BackColor = uniControlConst.lockedColor;
                }
            }
        }

        /// <summary>
        /// This overload unlocks the named column in the active row, so ActiveRow must be set.
        /// </summary>
        public void SpreadUnLock(string columnName)
        {
            this.SpreadUnLock(this.DisplayLayout.Bands[0].Columns[columnName].Index, this.ActiveRow.Index, this.DisplayLayout.Bands[0].Columns[columnName].Index, this.ActiveRow.Index);
        }

        /// <summary>
        /// This overload unlocks one column over an inclusive row range.
        /// </summary>
        public void SpreadUnLock(string columnName, int StartRow, int EndRow)
        {
            this.SpreadUnLock(this.DisplayLayout.Bands[0].Columns[columnName].Index, StartRow, this.DisplayLayout.Bands[0].Columns[columnName].Index, EndRow);
        }

        /// <summary>
        /// This overload unlocks one row over an inclusive column range given by key.
        /// </summary>
        public void SpreadUnLock(string startColumn, string endColumn, int Row)
        {
            this.SpreadUnLock(this.DisplayLayout.Bands[0].Columns[startColumn].Index, Row, this.DisplayLayout.Bands[0].Columns[endColumn].Index, Row);
        }

        /// <summary>
        /// This mirrors SpreadLock: it applies the same swap and inclusive loops, restores the
        /// default colour and sets AllowEdit at cell level.
        /// </summary>
        public void SpreadUnLock(int Col1, int Row1, int Col2, int Row2)
        {
            // MinCharCol값이 MaxCharCol값보다 클경우 자동 교환이 되지 않으므로 Swap을 시켜주어야 한다.     
            int row = 0;
            if (Col1 > Col2)
            {
                row = Col1;
                Col1 = Col2;
                Col2 = row;
            }
            if (Row1 > Row2)
            {
                row = Row1;
                Row1 = Row2;
                Row2 = row;
            }
            for (int i = Col1; i < Col2 + 1; i++)
            {
                for (int j = Row1; j < Row2 + 1; j++)
                {
                    this.Rows[j].Cells[i].Appearance.BackColor = uniControlConst.defaultColor;
                    this.Rows[j].Cells[i].IgnoreRowColActivation = true;
                    this.Rows[j].Cells[i].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                }
            }

        }
        #endregion

        #region SSSetRequired
        /// <summary>
        /// Only the rows are normalised here, because a single column index is given. For example,
        /// (3, 7, 2) marks column 3 in rows 2 to 7 with the required colour and makes those cells
        /// editable.
        /// </summary>
        public void SSSetRequired(int Col, int Row, int Row2)
        {
            //MinCharCol값이 MaxCharCol값보다 클경우 자동 교환이 되지 않으므로 Swap을 시켜주어야 한다.     
            int nSwapIndex = 0;

            if (Row > Row2)
            {
                nSwapIndex = Row;
                Row = Row2;
                Row2 = nSwapIndex;
            }

            // Setting IgnoreRowColActivation as well as AllowEdit makes a required cell editable
            // even where the row or column is disabled.
            for (int j = Row; j < Row2 + 1; j++)
            {
                this.Rows[j].Cells[Col].Appearance.BackColor = uniControlConst.requiredColor;
                this.Rows[j].Cells[Col].IgnoreRowColActivation = true;
                this.Rows[j].Cells[Col].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }

        /// <summary>
        /// This is the same as the index overload, except that Cells is indexed by column key.
        /// </summary>
        public void SSSetRequired(string Col, int Row, int Row2)
        {
            //MinCharCol값이 MaxCharCol값보다 클경우 자동 교환이 되지 않으므로 Swap을 시켜주어야 한다.     
            int nSwapIndex = 0;

            if (Row > Row2)
            {
                nSwapIndex = Row;
                Row = Row2;
                Row2 = nSwapIndex;
            }

            for (int j = Row; j < Row2 + 1; j++)
            {
                this.Rows[j].Cells[Col].Appearance.BackColor = uniControlConst.requiredColor;
                this.Rows[j].Cells[Col].IgnoreRowColActivation = true;
                this.Rows[j].Cells[Col].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }
        #endregion

        #region SSSetColHidden
        /// <summary>
        /// 지정된 Col을 숨김/보임 모드를 선택.
        /// </summary>
        /// <param name="startColIdx">숨기려는 시작 인덱스</param>
        /// <param name="endColIdx">숨기려는 끝 인덱스</param>
        /// <param name="isHidden">숨김/보임 여부</param>
        public void SSSetColHidden(int startColIdx, int endColIdx, bool isHidden)
        {
            // The bounds are inclusive and are not swapped, so a start index above the end index
            // changes no columns.
            for (int i = startColIdx; i < endColIdx + 1; i++)
            {
                this.DisplayLayout.Bands[0].Columns[i].Hidden = isHidden;

                if (isHidden)
                {
                    // 숨길경우 : column chooser에서 보이지 않게 하고
                    // 복구용 list에서 해당 key 삭제.
                    this.DisplayLayout.Bands[0].Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    // Hiding removes the key from _ChooserColumns, so the list holds only columns
                    // that can be chosen.
                    _ChooserColumns.Remove(this.DisplayLayout.Bands[0].Columns[i].Key);
                }
                else
                {
                    // 복구시킬경우 : 복구용 list에 key값이 없으면
                    // 추가하고 column chooser에서 보이게 한다.
                    if (!_ChooserColumns.Exists(delegate(string k) { return k == this.DisplayLayout.Bands[0].Columns[i].Key; }))
                    {
                        this.DisplayLayout.Bands[0].Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                        _ChooserColumns.Add(this.DisplayLayout.Bands[0].Columns[i].Key);
                    }
                }
            }
        }

        /// <summary>
        /// 지정된 column을 숨김/보임 모드를 선택.
        /// </summary>
        /// <param name="columnName">column name</param>
        /// <param name="isHidden">숨김/보임 여부</param>
        public void SSSetColHidden(string columnName, bool isHidden)
        {
            // The column name is resolved to its band 0 index and used as both the start and the
            // end of the range.
            this.SSSetColHidden(this.DisplayLayout.Bands[0].Columns[columnName].Index, this.DisplayLayout.Bands[0].Columns[columnName].Index, isHidden);
        }

        /// <summary>
        /// 지정된 column을 숨김모드를 선택.
        /// </summary>
        /// <param name="columnName">column name</param>
        public void SSSetColHidden(string columnName)
        {
            // Passing only a name always hides the column.
            this.SSSetColHidden(this.DisplayLayout.Bands[0].Columns[columnName].Index, this.DisplayLayout.Bands[0].Columns[columnName].Index, true);
        }
        #endregion
        #endregion

        #region 참조
        #region Spread Color
        /// <summary>
        /// uniSpread에 odd/even Row에 대해서 배경색을 교대로 표시할 것인지를 설정한다.
        /// </summary>
        /// <param name="IsProtected">잠김 여부</param>
        public void SpreadLockWithOddEvenRowColor(bool IsProtected)
        {
            // When protection is on, alternate rows get the shared alternate colour.
            if (IsProtected)
            {
                this.DisplayLayout.Override.RowAlternateAppearance.BackColor = uniControlConst.alterColor;
            }
            else
            {
                // When protection is off, the alternate-row appearance is cleared entirely rather
                // than recoloured.
                this.DisplayLayout.Override.RowAlternateAppearance = null;
            }
        }

        #endregion
        #endregion

        #region CopyRow
        public void CopyRow(int row)
        {
            // Nothing happens when there is no view of the data source or the view has no rows.
            DataView sourceDv = this.GetDataSourceAsDataView(this.DataSource);
            if (sourceDv == null || sourceDv.Count == 0)
                return;
            if (row > sourceDv.Count)
                return;
            // The index is passed to insertRow twice with a true flag, the same call shape the
            // parameterless overload uses with the active row.
            this.insertRow(row, 1, true, row);
            return;
        }

        public void CopyRow()
        {
            // Without an active row there is no source to copy, so the method returns quietly.
            if (this.ActiveRow == null)
                return;

            DataView sourceDv = this.GetDataSourceAsDataView(this.DataSource);
            if (sourceDv == null || sourceDv.Count == 0)
                return;

            // 주의 : Grid에서 선택된 Row를 Deselect시켜주지 정상적인 Copy가 이루어지
            // 않습니다.
            int sourceRowIdx = this.ActiveRow.Index;
            // The existing note says that rows and cells left selected stop the copy from working,
            // so every selected row and cell is cleared before the insert.
            foreach (UltraGridRow row in this.Selected.Rows)
                row.Selected = false;
            foreach (UltraGridCell cell in this.Selected.Cells)
                cell.Selected = false;


            // Insert a copy of source row at target index
            this.insertRow(sourceRowIdx, 1, true, sourceRowIdx);
        }

        /// <summary>
        /// Copies the values of one source row into targetCells by column index. The row-number
        /// column, the _IUD_ColNm column, virtual columns and auto-increment columns are not
        /// written.
        /// </summary>
        private void copyAndPaste(int sourceRowIdx, CellsCollection targetCells)
        {
            bool virtualColumnCheck = false;   // virtual 필드인지 확인하기 위해!!
            bool bAutoIncrementColumn = false;
            int i;
            ColumnHelper info;

            foreach (UltraGridCell sourceCell in this.Rows[sourceRowIdx].Cells)
            {
                // The row-number column is skipped, so the target keeps its own number.
                if (sourceCell.Column.Key == _Row_Num)
                    continue;
                else
                {

                    // The ColumnHelper entries are looked up by the keys 1 to Count, matching the
                    // Count + 1 numbering used when columns are registered.
                    for (i = 1; i < _htColumn.Keys.Count + 1; i++)
                    {
                        info = (ColumnHelper)_htColumn[i];

                        // A match records the entry's auto-increment flag. The scan stops early
                        // only when the column is virtual.
                        if (sourceCell.Column.Key == info._Key)
                        {
                            bAutoIncrementColumn = info._AutoIncrementColumn;

                            if (info._FieldType == enumDef.FieldType.Virtual)
                            {
                                virtualColumnCheck = true;
                                break;
                            }
                            else
                                continue;

                        }

                    }
                    // Example: if the source row holds row number, CODE (Normal) and CALC
                    // (Virtual), only CODE is written to the target.
                    if (virtualColumnCheck == false)
                    {
                        // The target's _IUD_ColNm cell is never overwritten, so the copied row
                        // keeps its own value there rather than the source's.
                        if (targetCells[sourceCell.Column.Index].Column.Key != _IUD_ColNm && bAutoIncrementColumn == false)
                        {
                            targetCells[sourceCell.Column.Index].Value = sourceCell.Value;
                        }
                    }
                    // The flag is reset for each source cell so that one virtual column does not
                    // suppress the columns after it.
                    virtualColumnCheck = false;
                }

            }
        }

        #endregion

        #region Grid Check
        /// <summary>
        /// Returns true when the bound table holds pending changes. It re-applies the active row's
        /// Added or Modified state if that row reads as Unchanged afterwards.
        /// </summary>
        public bool SSCheckChange()
        {
            bool k1 = false;

            // Without a data source or an active row, the method reports no change.
            if (this.DataSource == null || this.ActiveRow == null)
                return false;

            UltraGridRow tRow = this.ActiveRow;
            UltraGridCell tCell = this.ActiveCell;

            // Clearing the active row makes the grid leave it, which ends any edit in progress
            // before the table's changes are read. The original row and cell are saved above so
            // they can be restored.
            this.ActiveRow = null;		// 클리어 중요

            // GetChanges returns null when the table has no added, modified or deleted rows.
            System.Data.DataTable vTableData = this.GetDataSourceAsDataTable(this.DataSource).GetChanges();
            if (vTableData == null)
            {
                // In the no-change path, the saved active cell and row are restored before
                // returning false.
                this.ActiveCell = tCell;
                this.ActiveRow = tRow;
                return false;
            }

            // A row that is not a data row, such as a group-by row, returns true at this point,
            // since the table is already known to have changes.
            if (tRow.IsDataRow == false)
                return true;

            DataRowState rowOldState = DataRowState.Unchanged;
            //row의 상태 출력
            if (tRow != null)
            {
                // The state is read after the row has been left, so it includes the edit that was
                // just committed.
                rowOldState = ((DataRowView)(tRow.ListObject)).Row.RowState;
            }

            this.ActiveCell = tCell;
            this.ActiveRow = tRow;

            if (vTableData.Rows.Count > 0)
            {
                if (tRow != null)
                {
                    // DataRow.SetAdded and SetModified are only valid on Unchanged rows, so the
                    // earlier state is put back only when the row now reads as Unchanged.
                    if (((DataRowView)(tRow.ListObject)).Row.RowState == DataRowState.Unchanged)
                    {
                        switch (rowOldState)
                        {
                            case DataRowState.Added:	// row가 추가된 상태이면,                    
                                ((DataRowView)(tRow.ListObject)).Row.SetAdded();
                                break;

                            case DataRowState.Modified:	// row가 변경된 상태이면,
                                ((DataRowView)(tRow.ListObject)).Row.SetModified();
                                break;
                        }
                    }
                }

                // Any pending change in the table makes the result true, whether or not it is in
                // the active row.
                k1 = true;
            }

            return k1;
        }

        #endregion
    }
}
// --------------------------------- End of Source -----------------------------------
