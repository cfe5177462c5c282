/*
 * Builds a WinForms TableLayoutPanel's rows, columns, size and docking from a chosen layout style,
 * colours it and draws its border lines according to a panel type, and registers itself with a
 * view. Assigning the layout style property runs ReMakeTableLayout. That method fills ColumnStyles
 * and RowStyles from the size fields, then assigns DefaultTableLayout back, which re-enters it
 * once and stops at the empty Default case. Row heights for the outer, popup and batch layouts are
 * sums of fixed fields plus a condition area of 23 pixels per row and 15 of margin. The batch
 * style hands off to the EasyBaseBatchType setter, which only lays out once the panel has a
 * parent. uni_Init numbers the children's TabIndex in row-major order, and a bit mask decides
 * which operations the panel takes part in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
	/// <summary>
	/// A table layout panel whose rows and columns are built from miraVioTableLayout and whose
	/// colours and borders come from PanelType. It registers itself with a view and sets its
	/// children's tab order. The style, AutoFit and EasyBaseBatchType act as commands and read back
	/// DefaultTableLayout, false and NONE once applied.
	/// </summary>
	public class uniTableLayoutPanel : System.Windows.Forms.TableLayoutPanel, IUniPanelControl, IUniControl
	{
		#region  ▣ Field 

		/// <summary>리치모드시 디폴트 로우사이즈</summary>
		private int _defaultRowSize = 23;

		/// <summary>리치모드시 td5 폭지정</summary>
		private float _sizeTD5 = 14;

		/// <summary>리치모드시 td6 폭지정</summary>
		private float _sizeTD6 = 36;

		// miraVio - AppFramework
		private miraVioTableLayOutStyle _uniTableStyle;      //MiraVio 기본 EpLayOut
		private bool _autoFit;                              //LayOut내에 속한 모든 컨트롤들의 높이를 고려하여 Layout의 높이를 자동 결정
		/// <summary>
		/// Selects background colour, docking and border drawing; it is set through the PanelType
		/// property, whose setter applies all three.
		/// </summary>
		private Variables.enumDef.PanelType _panelType;

		#endregion

        /// <summary>
        /// Pixel widths of fixed columns. _sizeReferencePopup is used twice after the stretched
        /// column in TopTableLayout. The other two form the pairs on either side of the stretched
        /// centre in BottomTableLayout.
        /// </summary>
        private float _sizeReferencePopup = 100;
        private float _sizeBatchButton = 100;
        private float _sizeJumpPage = 100;

        /// <summary>
        /// Fixed pixel heights of the thin spacer rows of the outer, popup and batch layouts. 01
        /// sits under the reference row, 02 under the condition area, 03 above the bottom row, and
        /// 04 is the last row.
        /// </summary>
        private float _HEIGHT_TYPE_01 = 6;
        private float _HEIGHT_TYPE_02 = 9; //페이지네비게이너
        private float _HEIGHT_TYPE_03 = 3;
        private float _HEIGHT_TYPE_04 = 1;

        /// <summary>
        /// Pixel widths of the two gap columns of EasyBaseButtonTableLayout: 01 sits between the
        /// two left columns and 02 between the two right columns.
        /// </summary>
        private float _WIDTH_TYPE_01 = 5;
        private float _WIDTH_TYPE_02 = 5;

        /// <summary>
        /// Heights of the reference row and the bottom row. _HEIGHT_TYPE_01_CONDITION is read only
        /// by getHEIGHT_DATA when it derives the data height from the panel's own height; the
        /// condition row itself is sized from ConditionRowCount.
        /// </summary>
        private float _HEIGHT_TYPE_00_REFERENCE = 21;
        private float _HEIGHT_TYPE_01_CONDITION = 38;
        private float _HEIGHT_TYPE_03_BOTTOM = 28;
        /// <summary>
        /// Height of one condition or data row and a margin added once per area, so n rows take n *
        /// 23 + 15 pixels. The same 15 is added to the row-based heights of the TD and Single3Col
        /// styles.
        /// </summary>
        private float _HEIGHT_TYPE_04_CONDITION_ROW = 23;
        private float _HEIGHT_TYPE_05_CONDITION_MARGIN = (6 + 3 + 6);

        /// <summary>
        /// Number of condition rows. CalcConditionAreaHeight and getHEIGHT_EasyBase throw for zero
        /// or less, so it must stay at least 1 before an outer, popup or batch layout is applied.
        /// </summary>
        private int _conditionRowCount = 1;

        /// <summary>
        /// Pixel widths of the four fixed columns of EasyBaseButtonTableLayout: two to the left and
        /// two to the right of the stretched middle column.
        /// </summary>
        private float _WIDTH_TYPE_01_LEFT = 100;
        private float _WIDTH_TYPE_02_LEFT = 100;
        private float _WIDTH_TYPE_03_RIGHT = 100;
        private float _WIDTH_TYPE_04_RIGHT = 100;

        private Color _BackColor_Default = Color.Transparent;
        private Color _BackColor_Colored = Color.White;

        /// <summary>
        /// Column count used for AutoFit sizing; the AutoFitColumnCount setter only accepts even
        /// values.
        /// </summary>
        private int _autoFitColCount = 4;
        private int _autoFitRowCount = 4;

        #region Properties
        /// <summary>
        /// Each height setter below stores the value and calls ReMakeTableLayout. An applied style
        /// reads back as DefaultTableLayout, and in that state ReMakeTableLayout only clears
        /// AutoFit. So a new height only reaches the rows the next time a non-default style is
        /// assigned.
        /// </summary>
        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_01 { get { return _HEIGHT_TYPE_01; } set { _HEIGHT_TYPE_01 = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_02 { get { return _HEIGHT_TYPE_02; } set { _HEIGHT_TYPE_02 = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_03 { get { return _HEIGHT_TYPE_03; } set { _HEIGHT_TYPE_03 = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_04 { get { return _HEIGHT_TYPE_04; } set { _HEIGHT_TYPE_04 = value; this.ReMakeTableLayout(); } }

        /// <summary>
        /// Stored as given; setting it does not rebuild the layout.
        /// </summary>
        [Category("miraVio")]
        [Description("")]
        public LR_SPACE_TYPE uniLR_SPACE_TYPE { get { return _uniLR_SPACE_TYPE; } set { _uniLR_SPACE_TYPE = value; } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_00_REFERENCE { get { return _HEIGHT_TYPE_00_REFERENCE; } set { _HEIGHT_TYPE_00_REFERENCE = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_01_CONDITION { get { return _HEIGHT_TYPE_01_CONDITION; } set { _HEIGHT_TYPE_01_CONDITION = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [DefaultValue(1)]
        [Description("")]
        public int ConditionRowCount
        {
            get
            {
                return _conditionRowCount;
            }
            set
            {
                // Stored unchecked. Zero or less only fails later, when CalcConditionAreaHeight or
                // getHEIGHT_EasyBase throw ArgumentException during an outer, popup or batch
                // layout.
                _conditionRowCount = value;
                // Rebuilds only while the stored style is OuterMostTableLayout. Because applying a
                // style resets it to DefaultTableLayout, the new count is otherwise used at the
                // next style assignment.
                if (this._uniTableStyle == miraVioTableLayOutStyle.OuterMostTableLayout)
                {
                    this.ReMakeTableLayout();
                }
            }
        }


        /// <summary>
        /// Above zero, outer and popup layouts dock to the top and size themselves to fit the data
        /// rows; at zero they fill the parent. Setting it does not rebuild the layout.
        /// </summary>
        [Category("miraVio")]
        [DefaultValue(0)]
        [Description("")]
        public int DataRowCount { get { return _dataRowCount; } set { _dataRowCount = value; } }

        /// <summary>
        /// A value of 0, the default, makes getHEIGHT_DATA derive the data height from
        /// DataRowCount; any other value is used as the height itself.
        /// </summary>
        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_02_DATA { get { return _HEIGHT_TYPE_02_DATA; } set { _HEIGHT_TYPE_02_DATA = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public float HEIGHT_TYPE_03_BOTTOM { get { return _HEIGHT_TYPE_03_BOTTOM; } set { _HEIGHT_TYPE_03_BOTTOM = value; this.ReMakeTableLayout(); } }

        [Category("miraVio")]
        [Description("")]
        public Variables.enumDef.PanelType PanelType
        {
            get
            {
                return _panelType;
            }
            set
            {
                // Applies the type in order: background colour, then docking, then BorderStyle.
                // The border lines themselves are drawn by OnPaint on every paint.
                _panelType = value;
                this.ResetTableLayoutStyle();
                this.ResetDockStyle();
                this.DrawBorder();
            }
        }

        /// <summary>
        /// Height of every row in the TD and Single3Col styles, and the per-row term of their panel
        /// height.
        /// </summary>
        [Category("miraVio")]
        [Description("")]
        public int DefaultRowSize { get { return _defaultRowSize; } set { _defaultRowSize = value; this.ReMakeTableLayout(); } }

        /// <summary>
        /// Percent weights of the narrow and wide TD columns. The defaults 14 and 36 give
        /// 14+36+14+36 = 100 in TD5656 and 28+72 = 100 in TD56. Setting them does not rebuild; they
        /// apply at the next style assignment.
        /// </summary>
        [Category("miraVio")]
        [Description("")]
        public float SizeTD5 { get { return _sizeTD5; } set { _sizeTD5 = value; } }

        [Category("miraVio")]
        [Description("")]
        public float SizeTD6 { get { return _sizeTD6; } set { _sizeTD6 = value; } }

        /// <summary>miraVio TableLayOut Style 설정</summary>
        [Category("miraVio")]
        [Description("")]
        public miraVioTableLayOutStyle miraVioTableLayout
        {
            get
            {
                return _uniTableStyle;
            }
            set
            {
                // Any style other than DefaultTableLayout runs its layout, which ends by assigning
                // DefaultTableLayout here again. That second pass hits the empty Default case, so
                // the property reads back DefaultTableLayout.
                _uniTableStyle = value;
                this.ReMakeTableLayout();
            }
        }
        /// <summary>
        /// Pending batch layout request; NONE means there is nothing to apply.
        /// </summary>
        private EasyBaseTBType _batchtype = EasyBaseTBType.NONE;
        private LR_SPACE_TYPE _uniLR_SPACE_TYPE;

        /// <summary>miraVio easme BaseBatch Style TableLayout 설정</summary>
        [Category("miraVio")]
        [Description("")]
        public EasyBaseTBType EasyBaseBatchType
        {
            get { return _batchtype; }
            set
            {
                // Stored before the parent check, so without a parent the request stays readable
                // and no layout happens.
                _batchtype = value;
                if (this.Parent == null) return; //for test
                switch (value)
                {
                    //폼에서 polpup을 여러개띄우면 첫번째 팝업과 두번째 팝업이 겹치는 형상이 있어서 this.Margin을 사용하니 위치가 틀어진다.
                    case EasyBaseTBType.Normal:
                        // Normal places the panel at a fixed position with a fixed 700 pixel
                        // width, anchored top-left.
                        this.Location = new Point(1, 10);
                        this.Width = 700;
                        this.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                        // Re-entering the setter with NONE takes the default branch and returns at
                        // once, so this only resets the stored request before the rows are built
                        // below.
                        EasyBaseBatchType = EasyBaseTBType.NONE;
                        break;
                    case EasyBaseTBType.Fill:
                        this.Location = new Point(1, 10);
                        // Fill takes the parent's client width less 10, e.g. 810 for an 820 pixel
                        // client area; the anchor is left as it was.
                        this.Width = (this.Parent.ClientRectangle.Width - 10);
                        EasyBaseBatchType = EasyBaseTBType.NONE;
                        break;
                    // NONE and any other value leave the layout untouched.
                    default:
                        return;
                }
                // Builds six fixed rows: reference, spacer, condition area, spacer, bottom and a
                // final spacer. The panel height is their sum, e.g. 21 + 6 + 38 + 3 + 28 + 1 = 97
                // with one condition row.
                this.RowCount = 6;
                this.ColumnCount = 1;
                this.Dock = DockStyle.None;
                this.ColumnStyles.Clear();
                this.RowStyles.Clear();
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_00_REFERENCE));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_01));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, getHEIGHT_EasyBase()));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03_BOTTOM));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_04));
                this.Height = (int)(_HEIGHT_TYPE_00_REFERENCE + _HEIGHT_TYPE_01 + getHEIGHT_EasyBase() + _HEIGHT_TYPE_03 + _HEIGHT_TYPE_03_BOTTOM + _HEIGHT_TYPE_04);
                // Marks the style as applied. This re-enters ReMakeTableLayout, which does nothing
                // for DefaultTableLayout.
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;
            }
        }

        /// <summary>
        /// Condition area height is rows times 23 plus the 15 pixel margin, e.g. 2 rows give 2 * 23
        /// + 15 = 61. A count of zero or less throws ArgumentException instead of producing a short
        /// or negative row.
        /// </summary>
        private float CalcConditionAreaHeight()
        {
            if (_conditionRowCount <= 0)
            {
                throw new ArgumentException("ConditionRowCount must be more then 0.");
            }

            float ret = _conditionRowCount * _HEIGHT_TYPE_04_CONDITION_ROW;
            ret += _HEIGHT_TYPE_05_CONDITION_MARGIN;

            return ret;
        }
		#endregion

		/// <summary>TableLayout을 초기화 해본다.</summary>
		private void ReMakeTableLayout()
		{
			if (_autoFit) _autoFit = false;	//미리초기화를 해야만 루프를 탈출할 수 있다.
			// Each case builds its grid from the current RowCount or a fixed count, then resets
			// EasyBaseBatchType and the style so the property reads DefaultTableLayout. The TD and
			// Single3Col cases keep RowCount as it is, so set it before choosing them.
			switch (_uniTableStyle)
			{
				case miraVioTableLayOutStyle.TD5656TableLayout:
				// Four columns weighted narrow, wide, narrow, wide, followed by one fixed row of
				// DefaultRowSize for each existing row.
				this.ColumnCount = 4;
                this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

				this.ColumnStyles.Clear();
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD5));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD6));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD5));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD6));

				this.RowStyles.Clear();
				for (int i = 0; i < this.RowCount; i++)
				{
                    this.RowStyles.Add(new RowStyle(SizeType.Absolute, _defaultRowSize));
				}

				this.Dock = DockStyle.None;
                // Height is rows times row size plus 15, matching the 5 top and 10 bottom padding
                // set next; e.g. 3 rows give 3 * 23 + 15 = 84.
                this.Height = ((_defaultRowSize) * this.RowCount) + (int)_HEIGHT_TYPE_05_CONDITION_MARGIN;
				this.Padding = new Padding(0, 5, 0, 10);
                // No batch layout runs here: with NONE the setter only stores the value.
                EasyBaseBatchType = EasyBaseTBType.NONE;
                // 주의  - 무한 루프 방지
				this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;
				break;

				// Both styles share a two-column layout with the TD weights doubled, 28 and 72 by
				// default.
				case miraVioTableLayOutStyle.TD56TableLayout:
				case miraVioTableLayOutStyle.Single2ColTableLayout:
				this.ColumnCount = 2;
                this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

				this.ColumnStyles.Clear();
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD5 * 2));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, _sizeTD6 * 2));

				this.RowStyles.Clear();
				for (int i = 0; i < this.RowCount; i++)
				{
                    this.RowStyles.Add(new RowStyle(SizeType.Absolute, _defaultRowSize));
				}

                this.Height = ((_defaultRowSize) * this.RowCount) + (int)_HEIGHT_TYPE_05_CONDITION_MARGIN;
				this.Dock = DockStyle.None;
				this.Padding = new Padding(0, 5, 0, 10);
                EasyBaseBatchType = EasyBaseTBType.NONE;
                // 주의  - 무한 루프 방지 
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

				break;

				case miraVioTableLayOutStyle.Single3ColTableLayout:
				// Seven columns: three label and value pairs weighted 13 and 20, plus a 1 percent
				// end column, 100 in all.
				this.ColumnCount = 7;
                this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

				this.ColumnStyles.Clear();
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13));
				this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1));

				this.RowStyles.Clear();
				for (int i = 0; i < this.RowCount; i++)
				{
                    this.RowStyles.Add(new RowStyle(SizeType.Absolute, _defaultRowSize));
				}

                this.Height = ((_defaultRowSize) * this.RowCount) + (int)_HEIGHT_TYPE_05_CONDITION_MARGIN;
				this.Dock = DockStyle.None;
				this.Padding = new Padding(0, 5, 0, 10);
                EasyBaseBatchType = EasyBaseTBType.NONE;
                // 주의  - 무한 루프 방지
				this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

				break;

				case miraVioTableLayOutStyle.EasyBaseBatchTableLayout:
				// Sets the grid size and hands off to the EasyBaseBatchType setter with Normal.
				// The style is reset to DefaultTableLayout only inside that setter, so without a
				// parent it stays EasyBaseBatchTableLayout and Normal stays pending.
				this.RowCount = 6;
				this.ColumnCount = 1;
                this.Dock = DockStyle.None;
                this.EasyBaseBatchType = EasyBaseTBType.Normal;
				break;

                case miraVioTableLayOutStyle.EasyBaseButtonTableLayout:
                // One row of seven columns: four fixed 100 pixel columns in two pairs, a 5 pixel
                // gap inside each pair, and a stretched middle column that takes what is left,
                // e.g. 590 of 1000 free pixels.
                this.RowCount = 1;
                this.ColumnCount = 7;
                this.Dock = DockStyle.Fill;

                this.RowStyles.Clear();
                this.ColumnStyles.Clear();

                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_01_LEFT));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_01));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_02_LEFT));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_03_RIGHT));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_02));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _WIDTH_TYPE_04_RIGHT));
                this.EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;
                break;

				case miraVioTableLayOutStyle.OuterMostTableLayout:
				// One column of eight rows: reference, spacer, condition area, spacer, stretched
				// data area, spacer, bottom and final spacer.
				this.ColumnCount = 1;
                this.RowCount = 8;

                this.ColumnStyles.Clear();
				this.RowStyles.Clear();

                // With data rows the panel docks to the top and gets an exact height below.
                // Without them it fills the parent and the percent row absorbs the space.
                if (_dataRowCount > 0)
                {
                    this.Dock = DockStyle.Top;
                }
                else
                {
                    this.Dock = DockStyle.Fill;
                }

                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_00_REFERENCE));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_01));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, CalcConditionAreaHeight()));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_02));
                this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03_BOTTOM));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_04));

                if (_dataRowCount > 0)
                {
                    // Sum of all eight rows, e.g. one condition row and five data rows give 21 + 6
                    // + 38 + 9 + 130 + 3 + 28 + 1 = 236.
                    this.Height = (int)(_HEIGHT_TYPE_00_REFERENCE + _HEIGHT_TYPE_01 + CalcConditionAreaHeight() + _HEIGHT_TYPE_02 + getHEIGHT_DATA() + _HEIGHT_TYPE_03 + _HEIGHT_TYPE_03_BOTTOM + _HEIGHT_TYPE_04);
                }
                EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;
                
                break;

                case miraVioTableLayOutStyle.TopTableLayout:
                // One row: a stretched column followed by two fixed columns of _sizeReferencePopup
                // pixels.
                this.RowCount = 1;
                this.ColumnCount = 3;
                this.Dock = DockStyle.Fill;

                this.ColumnStyles.Clear();
                this.RowStyles.Clear();

                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeReferencePopup));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeReferencePopup));
                this.EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

                break;

                case miraVioTableLayOutStyle.BottomTableLayout:
                // One row of five columns: two fixed columns on each side of a stretched centre.
                this.RowCount = 1;
                this.ColumnCount = 5;
                this.Dock = DockStyle.Fill;

                this.ColumnStyles.Clear();
                this.RowStyles.Clear();

                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeBatchButton));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeBatchButton));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeJumpPage));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _sizeJumpPage));
                this.EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

                break;

                case miraVioTableLayOutStyle.ControlTableLayout:
                // Four columns of equal percent weight, so each gets a quarter of the width; the
                // margin is set to 1 pixel on every side.
                this.RowCount = 1;
                this.ColumnCount = 4;
                this.Dock = DockStyle.Fill;

						this.ColumnStyles.Clear();
						this.RowStyles.Clear();
                        this.Margin = new Padding(1, 1, 1, 1);
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                this.EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

                break;

            case miraVioTableLayOutStyle.PopupTableLayout:
                // Like the outer layout minus the reference row, its spacer and the final spacer:
                // condition area, spacer, stretched data area, spacer and bottom row.
                this.ColumnCount = 1;
                this.RowCount = 5;

                this.ColumnStyles.Clear();
                this.RowStyles.Clear();

                if (_dataRowCount > 0)
                {
                    this.Dock = DockStyle.Top;
                }
                else
                {
                    this.Dock = DockStyle.Fill;
                }

                this.RowStyles.Add(new RowStyle(SizeType.Absolute, CalcConditionAreaHeight()));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_02));
                this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03));
                this.RowStyles.Add(new RowStyle(SizeType.Absolute, _HEIGHT_TYPE_03_BOTTOM));

                if (_dataRowCount > 0)
                {
                    // E.g. one condition row and five data rows give 38 + 9 + 130 + 3 + 28 = 208.
                    this.Height = (int)(CalcConditionAreaHeight() + _HEIGHT_TYPE_02 + getHEIGHT_DATA() + _HEIGHT_TYPE_03 + _HEIGHT_TYPE_03_BOTTOM);
                }
                EasyBaseBatchType = EasyBaseTBType.NONE;
                this.miraVioTableLayout = miraVioTableLayOutStyle.DefaultTableLayout;

				break;

            // Ends the re-entry made by every other case; nothing is rebuilt.
            case miraVioTableLayOutStyle.DefaultTableLayout:
                break;

			}
		}

    #region AppFramework 관련 요소; PanelType, DockStyle

		/// <summary>
		/// Sets the background colour for each listed panel type; any other type keeps its current
		/// BackColor.
		/// </summary>
		private void ResetTableLayoutStyle()
		{
			switch (_panelType)
			{
				case Variables.enumDef.PanelType.ConditionBoardTableLayoutPanel	:
					this.BackColor = Color.Transparent;
					break;
				case Variables.enumDef.PanelType.FormTableLayoutPanel		:
					this.BackColor = Color.FromArgb(228, 236, 248);
					break;
				case Variables.enumDef.PanelType.FormTableLayoutPanelContent	:
					this.BackColor = Color.White;
					break;
			}
		}

		/// <summary>
		/// Only the two form panel types fill their parent; the condition board and other types
		/// keep their Dock.
		/// </summary>
		private void ResetDockStyle()
		{
			switch (_panelType)
			{
				case Variables.enumDef.PanelType.FormTableLayoutPanel		:
					this.Dock = DockStyle.Fill;
					break;
				case Variables.enumDef.PanelType.FormTableLayoutPanelContent	:
					this.Dock = DockStyle.Fill;
					break;
				case Variables.enumDef.PanelType.ConditionBoardTableLayoutPanel	:
					break;

			}
		}
		#endregion

		#region 자동 공간사이즈 설정 부분; AutoFitPanel

		/// <summary>AutoFit Property</summary>
		[Category("miraVio")]
		[Description("")]
		public bool AutoFit
		{
			get
			{
				return _autoFit;
			}
			set
			{
				// Stored first but always set back to false at the end, so the property acts as a
				// one-shot command and reads false.
				_autoFit = value;
				// Only content form panels are fitted; for other types, setting true has no
				// effect.
				if (this._autoFit && this.PanelType == Variables.enumDef.PanelType.FormTableLayoutPanelContent)
				{
					// Maps each fitted row index to the height of the first panel control found in
					// that row.
					Dictionary<int, int> dicRowInx = new Dictionary<int,int>(2);

					// Walks the children in Controls order and counts only IUniPanelControl
					// children. A row already in the map keeps the first child's height.
					foreach (System.Windows.Forms.Control ctrl in this.Controls)
					{
						if (ctrl is IUniPanelControl)
						{
							int row = this.GetRow(ctrl);
							if (!dicRowInx.ContainsKey(row))	//해당 row에 WinForm Custom컨트롤만 있는 경우는 사이즈만 맞춰준다.
							{
								int height = ctrl.Height;
								this.RowStyles[row].SizeType = SizeType.Absolute;
								this.RowStyles[row].Height = height;
								dicRowInx.Add(row, height);
							}
						}
					}

					// When some but not all rows are fixed, the rest share the space equally by
					// percent, e.g. 5 rows with 2 fixed give 100 / 3 = 33 each by integer
					// division. With none or all fixed, the remaining row styles are left as they
					// were.
					if (dicRowInx.Count > 0 && dicRowInx.Count < this.RowCount)
					{
						int size = 100 / (this.RowCount - dicRowInx.Count);
						for (int inx = 0; inx < this.RowStyles.Count; inx++)
						{
							if (!dicRowInx.ContainsKey(inx))
							{
								this.RowStyles[inx].SizeType= SizeType.Percent	;
								this.RowStyles[inx].Height	= size	;
							}
						}
					}

				}

				_autoFit = false;
			}
		}

		/// <summary>Row 높이를 지정하거나, 넓이 지정시의 컬럼 수를 제어할 수 있다.</summary>
		[Category("miraVio")]
		[Description("")]
		public int AutoFitColumnCount { get { return _autoFitColCount; } set { if (value % 2 != 0) { MessageBox.Show("Enter even number!!"); return; } _autoFitColCount = value; } }

        /// <summary>Row 높이를 지정하거나, 넓이 지정시의 컬럼 수를 제어할 수 있다.</summary>
        [Category("miraVio")]
        [Description("")]
        public int AutoFitRowCount { get { return _autoFitRowCount; } set { _autoFitRowCount = value; } }

		#endregion

        /// <summary>
        /// A non-zero _HEIGHT_TYPE_02_DATA wins. Otherwise DataRowCount rows of 23 plus 15 are
        /// used, e.g. 4 rows give 107. With both at zero, it is the panel's current height less the
        /// seven fixed rows, taking the condition row as a fixed 38 pixels.
        /// </summary>
        private float getHEIGHT_DATA()
        {
            if (_HEIGHT_TYPE_02_DATA == 0)
            {
                if (_dataRowCount == 0)
                {
                    return (this.Size.Height - _HEIGHT_TYPE_00_REFERENCE - _HEIGHT_TYPE_01 - _HEIGHT_TYPE_01_CONDITION - _HEIGHT_TYPE_02 - _HEIGHT_TYPE_03 - _HEIGHT_TYPE_03_BOTTOM - _HEIGHT_TYPE_04);
                }
                float ret = _dataRowCount * _HEIGHT_TYPE_04_CONDITION_ROW;
                ret += _HEIGHT_TYPE_05_CONDITION_MARGIN;
                return ret;
            }
            else
            {
                return _HEIGHT_TYPE_02_DATA;
            }
        }

        /// <summary>
        /// Same sum as CalcConditionAreaHeight, used for the batch layout's condition row: rows *
        /// 23 + 15, throwing ArgumentException for zero or less.
        /// </summary>
        private float getHEIGHT_EasyBase()
        {
            if (_conditionRowCount <= 0)
            {
                throw new ArgumentException("ConditionRowCount must be more then 0.");
            }

            float ret = _conditionRowCount * _HEIGHT_TYPE_04_CONDITION_ROW;
            ret += _HEIGHT_TYPE_05_CONDITION_MARGIN;

            return ret;
        }

        #region OnPaint

        /// <summary>
        /// Lets the base paint first, then draws a border over the control's full size, chosen by
        /// PanelType. Layout is suspended while drawing and resumed without forcing a layout pass.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            SuspendLayout();
            Color bordClr;
			ButtonBorderStyle bordStyle;
			bordStyle = ButtonBorderStyle.Solid;

            // The rectangle starts at 0,0 and takes the control's current width and height.
            System.Drawing.Rectangle paintRectangle = new System.Drawing.Rectangle();
            paintRectangle.Width = this.Width;
            paintRectangle.Height = this.Height;

			
			switch (_panelType)           
				{
                    case Variables.enumDef.PanelType.FormTableLayoutPanel:
                        bordClr = Color.FromArgb(76, 119, 198);
						bordStyle = ButtonBorderStyle.Solid;
						
                        // Arguments go left, top, right, bottom, so only the top and bottom edges
                        // get a 1 pixel solid line.
                        ControlPaint.DrawBorder(e.Graphics, paintRectangle,
                                                bordClr, 0, ButtonBorderStyle.None,
                                                bordClr, 1, bordStyle,
                                                bordClr, 0, ButtonBorderStyle.None,
                                                bordClr, 1, bordStyle);

                        break;
                    case Variables.enumDef.PanelType.FormTableLayoutPanelContent:
                        bordClr = Color.Transparent;
                        bordStyle = ButtonBorderStyle.None;

                        // Content panels switch their background to transparent on every paint,
                        // overriding the white set by PanelType.
                        this.BackColor = Color.Transparent;

                        ControlPaint.DrawBorder(e.Graphics, paintRectangle, bordClr, bordStyle);
                        break;
                    case Variables.enumDef.PanelType.ConditionBoardTableLayoutPanel:
                        // A solid line in the parent's background colour, so it blends into the
                        // parent; this case requires the panel to have a parent.
                        bordClr = Parent.BackColor;
						bordStyle = ButtonBorderStyle.Solid;

                        ControlPaint.DrawBorder(e.Graphics, paintRectangle, bordClr, bordStyle);
						
                        break;
					default :
					
						// Any other type draws no visible border.
						bordClr = Color.Transparent;
						bordStyle = ButtonBorderStyle.None;

                        ControlPaint.DrawBorder(e.Graphics, paintRectangle, bordClr, bordStyle);
						
						break;
                }

            ResumeLayout(false);
        }

        /// <summary>
        /// Called from the PanelType setter. For the condition board and any type other than the
        /// two form types it sets BorderStyle to None; for the form types it leaves BorderStyle as
        /// it is.
        /// </summary>
        private void DrawBorder()
        {
            switch (_panelType)
            {
                case Variables.enumDef.PanelType.FormTableLayoutPanel:
                    Color bordClr = Color.FromArgb(76, 119, 198);
                    break;
                case Variables.enumDef.PanelType.FormTableLayoutPanelContent:
                    bordClr = Color.FromArgb(76, 119, 198);
                    break;
                case Variables.enumDef.PanelType.ConditionBoardTableLayoutPanel:
                    bordClr = Color.Transparent;
                    this.BorderStyle = BorderStyle.None;
                    break;
                default:
                    bordClr = Color.Transparent;
                    this.BorderStyle = BorderStyle.None;
                    break;

            }
        }
    #endregion


        #region 권한 및 퍼미션 작업용

        /// <summary>권한 및 퍼미션 작업용</summary>
        /// <param name="view">ViewControl 별칭</param>
        public void uni_Init(miraVio.AppFramework.UI.Controls.uniControls.IUniViewControl view)
        {
            // Keeps the view and adds this panel to the view's AllControls list.
            _view = view;
            _view.AllControls.Add(this);

            // TabIndex follows row-major order over occupied cells only, e.g. children at (col 0,
            // row 0), (1, 0) and (1, 1) get 0, 1 and 2; empty cells use no number.
            int inx = 0;
            for (int row = 0; row < base.RowCount; row++)
            {
                for (int col = 0; col < base.ColumnCount; col++)
                {
                    System.Windows.Forms.Control ctrl = base.GetControlFromPosition(col, row);
                    if (ctrl != null)
                    {
                        ctrl.TabIndex = inx++;

                        // Plain children get a right margin of 3 pixels with their other sides
                        // kept; nested panels, grids and tab controls keep their margins.
                        if (!(ctrl is uniTableLayoutPanel) && ! (ctrl is uniGrid) && !(ctrl is uniTabControl))
                        {
                            ctrl.Margin = new Padding(ctrl.Margin.Left, ctrl.Margin.Top, 3, ctrl.Margin.Bottom);
                        }

                    }
                }
            }
        }
        /// <summary>권한 및 퍼미션 작업용</summary>
        public void uni_Load()
        {
        }

        /// <summary>작동유무</summary>
        /// <param name="bits">the bit info</param>
        /// <returns>TRUE is work</returns>
        public bool uni_ParticipateIn(int bits)
        {
            // True when any requested bit is held, e.g. holding 0101, a request for 0100 gives
            // true and 0010 gives false. Before any bit is added the mask is 0, so every request
            // is false.
            return (_operationBits & bits) > 0;
        }

        /// <summary>operation bit 추가</summary>
        /// <param name="bits">the bit info</param>
        public void uni_AddOperation(int bits)
        {
            // Adds the bits with OR; bits already present stay set.
            _operationBits |= bits;
        }

        /// <summary>operation bit 삭제</summary>
        /// <param name="bits">the bit info</param>
        public void uni_RemoveOperation(int bits)
        {
            // Clears only the given bits with AND NOT, e.g. 0111 less 0010 leaves 0101.
            _operationBits &= ~bits;
        }

        /// <summary>control's type</summary>
        /// <returns>uniControlType</returns>
        public UniCntrolType uni_GetControlType()
        {
            // Always reports a non-input composite control type.
            return UniCntrolType.NoneInputComposite;
        }
        #endregion

        #region  ▣ Event Method

        /// <summary>Paint 함수의 지연실행정보</summary>
        public System.Windows.Forms.PaintEventArgs e;
        /// <summary>
        /// Default 0: outer and popup layouts fill the parent instead of fitting a number of data
        /// rows.
        /// </summary>
        private int _dataRowCount;
        /// <summary>
        /// Default 0, meaning the data height is derived by getHEIGHT_DATA.
        /// </summary>
        private float _HEIGHT_TYPE_02_DATA;

        #endregion

        #region IUniControl 멤버

        /// <summary>
        /// Explicit interface member that returns the control's Name.
        /// </summary>
        string IUniControl.Name
        {
            get { return this.Name; }
        }

        private IUniViewControl _view;
        #endregion

        #region Designer
        /// <summary>
        /// Operation bit mask read and changed by the uni_ operation methods; it starts at 0.
        /// </summary>
        private int _operationBits;
        private System.ComponentModel.IContainer components;

        /// <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uniTableLayoutPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Window;

            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Applies the same sizing defaults as the container constructor.
        /// </summary>
        public uniTableLayoutPanel()
            : base()
        {
            uniControlInitProperty();
        }

        /// <summary>
        /// Adds the panel to the container before applying the same defaults as the default
        /// constructor.
        /// </summary>
        public uniTableLayoutPanel(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            uniControlInitProperty();
        }

        private void uniControlInitProperty()
        {
            // Sizing is left to the layout code. AutoSize is off, so GrowOnly has no effect unless
            // AutoSize is turned on.
            this.AutoSize = false;
            this.AutoSizeMode = AutoSizeMode.GrowOnly;
            if (EasyBaseBatchType != EasyBaseTBType.NONE)
            {
                this.Dock = DockStyle.Fill;
            }
            // Resets row size and TD weights to 23, 14 and 36 and removes the outer margin.
            _defaultRowSize = 23;
            _sizeTD5 = 14;
            _sizeTD6 = 36;
            this.Margin = new Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// When disposing, disposes the components container if there is one, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
