/*
 * Draws a month calendar as a 7 by 7 grid of Windows Forms controls, colours each day from the
 * rows of a DataSet the caller supplies, and writes clicks and remark edits back into those rows.
 * A caller sets the table and column names, the style, the year and the month through the
 * properties. It then calls BidingTable to build the grid, and then SetDataSet to attach the data.
 * SetDataSet paints through ContrastDay and then accepts changes, so only later user edits count
 * as dirty. Building, painting and the click handlers share the grid, CalDays, start_index and
 * end_index, and each handler finds its day by parsing the cell index back out of the control
 * name. Through IUniInputControl the control registers with a view for dirty checking.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using Microsoft.Practices.CompositeUI;
using miraVio.AppFramework.UI.Business;

using miraVio.AppFramework.UI.DataAuthentication;
using miraVio.AppFramework.UI.Common;
using miraVio.AppFramework.UI.Modules;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Interfaces;



namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniCalendar : UserControl, IUniInputControl
    {
        #region 설정 상수

        /// <summary>
        /// Header texts for row 0, indexed by column. Sunday is column 0, which matches
        /// SetDayBySelectYearMonth placing a month that starts on Sunday at CalDays index 7, the
        /// first cell of row 1.
        /// </summary>
        private string[] lalTitlename = new string[] { "Sun.", "Mon.", "Tue.", "Wed.", "Thu.", "Fri.", "Sat." };

        /// <summary>
        /// Row 0 holds the weekday headers and rows 1 to 6 hold the weeks. The cell index
        /// arithmetic elsewhere uses a literal 7, and CalDays has a fixed 49 entries, so these
        /// counts cannot be changed on their own.
        /// </summary>
        private int TblRowCount = 7;
        private int TblColumCount = 7;


        #region Properties

        /// <summary>
        /// Selects the cell layout. Double gives each day a title row with date, Temp and Accoun
        /// labels above a remark box; any other style gives a date label above a remark box.
        /// BidingTable builds nothing while this holds the enum's default value.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public CalenderStyle CalStyle
        {
            get { return _Calender_Style; }
            set { _Calender_Style = value; }
        }

        /// <summary>
        /// Name of the DataSet column that holds each row's date. ContrastDay and UpdateDataSet
        /// cast its value to DateTime and match rows by the date text formatted with
        /// CommonVariable.CDT_YYYYMMDD.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string CalTime
        {
            get { return _uniCalTime; }
            set { _uniCalTime = value; }
        }

        /// <summary>
        /// Name of the column whose text is shown in each day's remark box and into which remark
        /// edits are written back.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string CalRemark
        {
            get { return _uniCalRemark; }
            set { _uniCalRemark = value; }
        }

        /// <summary>
        /// Name of the column holding each day's colour code. The Single style reads codes such as
        /// 0/H, 1/S or 1/W, and 2/D, while day clicks write the codes set through
        /// uniCalendarSetColor.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string CalColor
        {
            get { return _uniCalColor; }
            set { _uniCalColor = value; }
        }


        /// <summary>
        /// Name of the table inside the DataSet that every lookup reads, the dirty check included.
        /// BidingTable requires this name and the three column names above to be non-null.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string CalTable
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        /// <summary>
        /// Backed by a static field, so setting it on one calendar changes the year that every
        /// instance builds and parses dates with. It must form a valid date together with CalMonth
        /// before BidingTable runs, because the first of the month is parsed from them.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public int CalYear
        {
            get { return Year; }
            set { Year = value; }
        }

        /// <summary>
        /// Month shown, from 1 to 12. It is also static and shared by all instances.
        /// </summary>
        [Description("")]    
        [Category("miraVio")]
        public int CalMonth
        {
            get { return Month; }
            set { Month = value; }
        }


        /// <summary>
        /// Name of the Double-style column for the Temp flag. A value of "C" shows the Temp label
        /// blue and anything else shows it silver; clicks write "C" or an empty string.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string TempColor
        {
            get { return _TempColor; }
            set { _TempColor = value; }
        }

        /// <summary>
        /// Works the same as TempColor but for the Accoun label, which shows red instead of blue
        /// for "C".
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string AccounColor
        {
            get { return _AccounColor; }
            set { _AccounColor = value; }
        }

        /// <summary>
        /// Name of the Double-style column whose value "1" or "7" paints a day blue when its colour
        /// code is not the red code.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public string Day_of_week
        {
            get { return _day_of_week; }
            set { _day_of_week = value; }
        }

        /// <summary>
        /// In the Single style, true keeps past days clickable and their remarks editable. False
        /// makes a click on a past day only show a message box and keeps its remark read-only. Days
        /// from today onward are editable either way.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public bool WorkBeforeData
        {
            get { return _WorkBeforeData; }
            set { _WorkBeforeData = value; }
        }

        /// <summary>
        /// Switches Single-style painting and clicking to a two-state scheme: Saturdays toggle
        /// between red and blue, and other days between red and black.
        /// </summary>
        [Description("")]
        [Category("miraVio")]
        public bool SetSpecialModule
        {
            get { return _SetSpecialModule; }
            set { _SetSpecialModule = value; }
        }
        #endregion

        #region public Method
        /// <summary>
        /// Replaces the codes that UpdateDataSet writes when a day label turns red, blue or black.
        /// The red code is also what the Double style compares against to paint a day red. Call
        /// this before any user edits so the written codes match the codes in the data.
        /// </summary>
        public void uniCalendarSetColor(string red, string blue, string black)
        {
            _red = red;
            _blue = blue;
            _black = black;
        }

        #endregion


        /// <summary>
        /// Day-number text for each grid cell in row-major order, where index = row * 7 + column.
        /// Entries 0 to 6 stay unset because row 0 is the header. SetDayBySelectYearMonth fills the
        /// rest, including leading and trailing days from the neighbouring months.
        /// </summary>
        private string[] CalDays = new string[49];        // uCalendarDaysin month
        /// <summary>
        /// These four codes are what UpdateDataSet writes for a label ForeColor of Red, Blue, Black
        /// or Silver respectively.
        /// </summary>
        private string _red = "0";                          // 사용자입력 0 빨간색    공휴일
        private string _blue = "1";                         // 사용자입력 1 파란색    근무일
        private string _black = "2";                        // 사용자입력 2 검은색  특별근무일
        private string _silver = "3";                       // 사용자입력 3 회색        Temy or Accoun

        /// <summary>
        /// Static, so every calendar instance in the process uses whichever value was set last.
        /// </summary>
        private static int Year;             // Showing year in calendar
        private static int Month;            // Showing month in calendar
        
        /// <summary>
        /// The DataSet that SetDataSet attaches. Painting and edits read and change its rows in
        /// place, through the same reference the caller holds.
        /// </summary>
        private DataSet CalenderDataSet;
        /// <summary>
        /// Cell range of the shown month. start_index is the cell of day 1 (inclusive) and
        /// end_index is the cell after the last day (exclusive). Only cells in this range get
        /// remark boxes, handlers and colours from the data.
        /// </summary>
        private int start_index;
        private int end_index;


        /// <summary>
        /// These table and column names are static and shared by every instance, so the last value
        /// set applies to all of them.
        /// </summary>
        private static string _uniCalTime;                    // CalendarTime
        private static string _uniCalRemark;          // CalendarRemark
        private static string _uniCalColor;         // CalendarColor    ---- 사용자 입력정보
        private static string _TableName;
        private static string _TempColor;
        private static string _AccounColor;

        private static string _day_of_week;
        private static CalenderStyle _Calender_Style;

        /// <summary>
        /// Unlike the settings above, these are instance fields, so each calendar keeps its own
        /// values.
        /// </summary>
        private bool _WorkBeforeData = false;
        private bool _SetSpecialModule = false; // 공휴일때 빨간색

        /// <summary>
        /// One tooltip is reused for every cell. The hover handler clears it before setting the
        /// text of the hovered control.
        /// </summary>
        ToolTip uniCalendarToolTip = new ToolTip();
        #endregion 설정 상수

        public uniCalendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole grid from the current settings. It clears the existing child
        /// controls, lays out a 7 by 7 outer table, fills CalDays, then creates each cell's labels,
        /// remark box and event handlers. It must run before SetDataSet, because painting indexes
        /// the outer table's controls and uses the start_index and end_index set here. Calling it
        /// again discards the old controls, so data already attached has to be passed to SetDataSet
        /// again to be painted.
        /// </summary>
        public void BidingTable()
        {
            // Removes the previous grid so repeated calls do not stack tables. If the guard below
            // fails, the control is left empty.
            this.Controls.Clear();


            // Both checks must pass, or the method ends having only cleared the control: the style
            // must be non-default, and the table, date, remark and colour names must all be set.
            if (_Calender_Style != default(CalenderStyle))
                if (_uniCalTime != null &&
                     _uniCalRemark != null &&
                     _uniCalColor != null &&
                     _TableName != null)                    
                {

                    #region -- Controls --
                    this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
                    this.lblCalTitle = new System.Windows.Forms.Label();
                    this.lblCalTitle.MouseHover += new System.EventHandler(this.uniCalendar_MouseHover);

                    this.tableLayoutPanel1.SuspendLayout();
                    // Layout stays suspended until the ResumeLayout calls at the end, so the many
                    // Add calls below do not each trigger a layout pass.
                    this.SuspendLayout();

                    #endregion

                    #region -- Visible False --
                    //Visible이 False 상태에서 하지 않으면 해모양이 그려짐
                    this.Visible = false;
                    #endregion

                    #region -- tableLayoutPanel1 --
                    //
                    // tableLayoutPanel1
                    //                       
                    this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
                    this.tableLayoutPanel1.ColumnCount = this.TblColumCount;



                    // Every column gets the same percent style, so the seven weekday columns are
                    // equally wide.
                    for (int i = 0; i < this.TblColumCount; i++)
                    {
                        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 120F));
                    }
 
                    this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
                    this.tableLayoutPanel1.RowCount = this.TblRowCount;

                    // Row 0, the header, gets 15 percent against 50 for each of the six week rows,
                    // so it is much shorter than a week row.
                    for (int i = 0; i < this.TblRowCount; i++)
                    {
                        if (i == 0)
                            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
                        else
                            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
                    }

                    this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 350);

                    this.tableLayoutPanel1.TabIndex = 0;
                    this.tableLayoutPanel1.Name = "tableLayoutPanel1";

                    #endregion


                    #region -- Days --

                    // Fills CalDays and sets start_index and end_index for the current Year and
                    // Month; the cell loop below depends on all three.
                    SetDayBySelectYearMonth();


                    // Creates one cell per pass in row-major order, so each cell is added to
                    // tableLayoutPanel1 as its index-th child. The 7 header labels take children 0
                    // to 6, and each later cell adds exactly one inner panel. ContrastDay,
                    // UpdateDataSet and ChangeColor all rely on Controls[index] being the cell for
                    // that index.
                    for (int row_len = 0; row_len < TblRowCount; row_len++)
                    {
                        for (int col_list = 0; col_list < TblColumCount; col_list ++)
                        {

                            // Same formula as for CalDays; for example, row 2, column 3 gives
                            // index 17.
                            int index = row_len * 7 + col_list;
                            // New controls are created on each pass, so after the loop these
                            // fields refer to the last cell's controls. Each cell is found later
                            // only through tableLayoutPanel1.Controls and the index in its control
                            // names.
                            lblCalTitle = new System.Windows.Forms.Label();
                            lblTeam = new System.Windows.Forms.Label();
                            lblWork = new System.Windows.Forms.Label();
                            txtCalRemark = new System.Windows.Forms.TextBox();

                            // Every cell control shows its own current text as a tooltip on hover.
                            lblCalTitle.MouseHover += new System.EventHandler(this.uniCalendar_MouseHover);
                            lblTeam.MouseHover += new System.EventHandler(this.uniCalendar_MouseHover);
                            lblWork.MouseHover += new System.EventHandler(this.uniCalendar_MouseHover);
                            txtCalRemark.MouseHover += new System.EventHandler(this.uniCalendar_MouseHover);

                            //폰트 설정 공통적용
                            lblCalTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
                            lblTeam.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
                            lblWork.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
                            txtCalRemark.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));

                            // Created for every cell, but added to the grid only for rows after
                            // the header.
                            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel(); // 내부 table

                            if (row_len == 0) // 요일 표기 부분 
                            {
                                // Header labels go straight into the outer table with no inner
                                // panel, which keeps them at child positions 0 to 6.
                                this.tableLayoutPanel1.Controls.Add(this.lblCalTitle, col_list, row_len);

                                lblCalTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
                                lblCalTitle.AutoSize = true;
                                lblCalTitle.Location = new System.Drawing.Point(14 * col_list, 38 * row_len);
                                lblCalTitle.Name = "lblCalTitle_" + index.ToString();
                                lblCalTitle.Size = new System.Drawing.Size(14, 23);
                                lblCalTitle.TabIndex = index;
                                lblCalTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                                lblCalTitle.Dock = System.Windows.Forms.DockStyle.Fill;
                                lblCalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                lblCalTitle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                lblCalTitle.BackColor = System.Drawing.Color.FromArgb(73, 114, 182);
                            }
                            else
                            {
                                // 내부 table setting
                                //
                                // tableLayoutPanel2
                                //
                                if (_Calender_Style == CalenderStyle.Double)
                                {
                                    // The inner panel has two rows. Row 0 holds a three-column
                                    // panel with the date, Temp and Accoun labels, and row 1 holds
                                    // the remark box. UpdateDataSet and ChangeColor reach the
                                    // labels as Controls[0].Controls[0], [1] and [2].
                                    this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, col_list, row_len);

                                    this.tableLayoutPanel2.ColumnCount = 1;
                                    this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 12);
                                    this.tableLayoutPanel2.RowCount = 2;
                                    this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
                                    this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));

                                    this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();// 내부의 내부 table
                                    this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
                                    this.tableLayoutPanel3.ColumnCount = 3;

                                    this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
                                    this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
                                    this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));

                                    this.tableLayoutPanel3.RowCount = 1;
                                    // The date label is always added first, so it is child 0 of
                                    // tableLayoutPanel3 whether or not the Temp and Accoun labels
                                    // follow.
                                    this.tableLayoutPanel3.Controls.Add(this.lblCalTitle, 0, 0);

                                    lblCalTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
                                    lblCalTitle.AutoSize = true;
                                    lblCalTitle.Location = new System.Drawing.Point(5 * col_list, 38 * row_len);
                                    lblCalTitle.Name = "lblCalTitle_" + index.ToString();
                                    lblCalTitle.Size = new System.Drawing.Size(5, 15);
                                    lblCalTitle.TabIndex = index;
                                    lblCalTitle.Dock = System.Windows.Forms.DockStyle.Top;
                                    lblCalTitle.TextAlign = System.Drawing.ContentAlignment.TopLeft;

                                    // Only days of the shown month get Temp, Accoun and remark
                                    // controls. Leading and trailing days from the neighbouring
                                    // months show just the date.
                                    if (start_index <= index && index < end_index)
                                    {
                                        // Child 1 of tableLayoutPanel3. Its name suffix carries
                                        // the cell index that LblCalenlarTeam_Click parses back.
                                        this.tableLayoutPanel3.Controls.Add(this.lblTeam, 1, 0);

                                        lblTeam.Anchor = System.Windows.Forms.AnchorStyles.None;
                                        lblTeam.AutoSize = true;
                                        lblTeam.Location = new System.Drawing.Point(14 * col_list, 38 * row_len);
                                        lblTeam.Name = "lblTeam_" + index.ToString();
                                        lblTeam.Size = new System.Drawing.Size(20, 15);
                                        lblTeam.TabIndex = 3;
                                        lblTeam.Text = "Temp";
                                        lblTeam.ForeColor = System.Drawing.Color.Silver;

                                        // Child 2 of tableLayoutPanel3. LblCalenlarWork_Click
                                        // parses the cell index back from its name.
                                        this.tableLayoutPanel3.Controls.Add(this.lblWork, 2, 0);

                                        lblWork.Anchor = System.Windows.Forms.AnchorStyles.None;
                                        lblWork.AutoSize = true;
                                        lblWork.Location = new System.Drawing.Point(14 * col_list, 38 * row_len);
                                        lblWork.Name = "lblWork_" + index.ToString();
                                        lblWork.Size = new System.Drawing.Size(20, 15);
                                        lblWork.TabIndex = 4;
                                        lblWork.Text = "Accoun";
                                        lblWork.ForeColor = System.Drawing.Color.Silver;

                                        // Child 1 of the cell panel, placed after
                                        // tableLayoutPanel3, which is why ContrastDay writes
                                        // remarks through Controls[1].
                                        this.tableLayoutPanel2.Controls.Add(this.txtCalRemark, 0, 1);

                                        txtCalRemark.Anchor = System.Windows.Forms.AnchorStyles.None;
                                        txtCalRemark.AutoSize = true;
                                        txtCalRemark.Location = new System.Drawing.Point(20 * col_list, 38 * row_len);
                                        txtCalRemark.Name = "txtCalRemark_" + index.ToString();
                                        txtCalRemark.Size = new System.Drawing.Size(25, 5);
                                        txtCalRemark.Dock = System.Windows.Forms.DockStyle.Fill;
                                        txtCalRemark.TextAlign = HorizontalAlignment.Center;
                                        txtCalRemark.TabIndex = 2;
                                        // Remarks are read-only in this layout, and no LostFocus
                                        // handler is attached for it below.
                                        txtCalRemark.ReadOnly = true;
                                    }
                                }
                                else
                                {
                                    // Non-Double layout: the inner panel holds tableLayoutPanel3
                                    // with only the date label in row 0, plus the remark box in
                                    // row 1 for in-month days.
                                    this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, col_list, row_len);

                                    this.tableLayoutPanel2.ColumnCount = 1;
                                    this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
                                    
                                    this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 12);

                                    this.tableLayoutPanel2.RowCount = 2;
                                    this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
                                    this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));

                                    this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
                                    this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);

                                    // The date label is the only child of tableLayoutPanel3 and is
                                    // reached later as Controls[0].Controls[0].
                                    this.tableLayoutPanel3.Controls.Add(this.lblCalTitle, 0, 0);
                                    lblCalTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
                                    lblCalTitle.AutoSize = true;
                                    lblCalTitle.Location = new System.Drawing.Point(14 * col_list, 38 * row_len);
                                    lblCalTitle.Name = "lblCalTitle_" + index.ToString();
                                    lblCalTitle.Size = new System.Drawing.Size(14, 15);
                                    lblCalTitle.TabIndex = index;

                                    lblCalTitle.Dock = System.Windows.Forms.DockStyle.Top;
                                    lblCalTitle.TextAlign = System.Drawing.ContentAlignment.TopLeft;

                                    if (start_index <= index && index < end_index)
                                    {
                                        // Child 1 of the cell panel; txtCalRemarkLostFocus and
                                        // ContrastDay both reach it as Controls[1]. ReadOnly is
                                        // left at its default here and is set below only for past
                                        // days.
                                        this.tableLayoutPanel2.Controls.Add(this.txtCalRemark, 0, 1);

                                        txtCalRemark.Anchor = System.Windows.Forms.AnchorStyles.None;
                                        txtCalRemark.AutoSize = true;
                                        txtCalRemark.Location = new System.Drawing.Point(20 * col_list, 38 * row_len);
                                        txtCalRemark.Name = "txtCalRemark_" + index.ToString();
                                        txtCalRemark.Size = new System.Drawing.Size(30, 20);
                                        txtCalRemark.TextAlign = HorizontalAlignment.Center;
                                        txtCalRemark.Dock = System.Windows.Forms.DockStyle.Bottom;
                                        txtCalRemark.TabIndex = 2;
                                    }
                                }
                            }

                            // Header cells take the weekday name. Every other cell takes its
                            // CalDays text, including the days from neighbouring months.
                            if (row_len == 0)
                            { 
                                lblCalTitle.Text = lalTitlename[col_list];
                            }
                            else
                            {
                                lblCalTitle.Text = CalDays[row_len * 7 +  col_list].ToString();

                                // Days from neighbouring months are shown in green and get no
                                // click or focus handlers, so they cannot be edited.
                                if (start_index > index || index >= end_index)
                                {
                                    lblCalTitle.ForeColor = System.Drawing.Color.Green;
                                }
                                else
                                {
                                    // Any style other than Single gets the Temp and Accoun
                                    // toggles; the date label itself gets no click handler there.
                                    if (_Calender_Style != CalenderStyle.Single)
                                    {
                                        lblTeam.Click += new System.EventHandler(this.LblCalenlarTeam_Click);
                                        lblWork.Click += new System.EventHandler(this.LblCalenlarWork_Click);
                                    }
                                    else
                                    {
                                        // For today and later days, clicking the date cycles its
                                        // colour, and leaving the remark box saves its text.
                                        if (CheckSetEvent(CalDays[row_len * 7 + col_list].ToString()))
                                        {
                                            lblCalTitle.Click += new System.EventHandler(this.LblCalenlar_Click);
                                            txtCalRemark.LostFocus += new System.EventHandler(this.txtCalRemarkLostFocus);
                                        }
                                        else
                                        {
                                            // Past days are editable only when WorkBeforeData is
                                            // set. The grey background distinguishes them from the
                                            // read-only past days in the branch below.
                                            if (_WorkBeforeData) // true이면
                                            {
                                                lblCalTitle.Click += new System.EventHandler(this.LblCalenlar_Click);
                                                txtCalRemark.LostFocus += new System.EventHandler(this.txtCalRemarkLostFocus);

                                                txtCalRemark.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
                                                txtCalRemark.ReadOnly = false;
                                            }
                                            else
                                            {
                                                // For past days without WorkBeforeData, a click only
                                                // shows a message, and the remark box stays
                                                // read-only with nothing saved.
                                                lblCalTitle.Click += new System.EventHandler(this.Msg_Event);
                                                txtCalRemark.BackColor = System.Drawing.Color.FromArgb(238, 243, 251);
                                                txtCalRemark.ReadOnly = true;
                                            }                                  
                                        }
                                    }
                                }
                            }
                        }
                    }                                        

                    #endregion

                    #region -- this --
                    //
                    // this
                    //
                    this.AutoSize = true;
                    // The outer table is added only after all its cells exist, and then the
                    // control docks to fill its parent.
                    this.Controls.Add(this.tableLayoutPanel1);
                    // This is the Name that IUniControl.Name reports once the grid is built,
                    // replacing the designer's name.
                    this.Name = "ClanderForm";
                    this.Text = "ClanderForm";
                    this.BackColor = System.Drawing.Color.White;
                    this.Dock = System.Windows.Forms.DockStyle.Fill;
                    

                    this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                    // This applies only to the panel held in the field, which after the loop is
                    // the last cell's panel.
                    this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;

                    // Layout resumes and runs once for the finished grid before the control is
                    // made visible again.
                    this.tableLayoutPanel1.ResumeLayout(true);
                    this.tableLayoutPanel1.PerformLayout();
                    this.ResumeLayout(true);

                    #endregion
                    #region -- Visible True --

                    this.Visible = true;

                    #endregion
                }
        }

        /// <summary>
        /// Returns true when the given day of the shown month is not before today, and false when
        /// it is earlier. Both dates go through a format-and-parse round trip with
        /// CommonVariable.CDT_YYYY_MM_DD before DateTime.Compare, where a positive result means the
        /// day has passed. For example, with today being the 10th of the shown month, day "9"
        /// returns false and day "11" returns true. A day text that does not form a valid date
        /// makes DateTime.Parse throw.
        /// </summary>
        private bool CheckSetEvent(string day)
        {

            DateTime dt = DateTime.Parse(Year.ToString() + "-" + Month.ToString() + "-" + day.ToString());
            dt = DateTime.Parse(dt.ToString(CommonVariable.CDT_YYYY_MM_DD));
            DateTime dtnow = DateTime.Parse(DateTime.Now.ToString(CommonVariable.CDT_YYYY_MM_DD));

            int result = DateTime.Compare(dtnow, dt);
            if (result > 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// Paints the built grid from the attached DataSet. For each in-month cell, it builds that
        /// day's date and scans the table for the first row whose date column formats to the same
        /// text. It then sets colours from that row and puts the row's remark into the cell's
        /// remark box. Days with no matching row keep the colours they got when the grid was built.
        /// It needs BidingTable to have run for the same Year and Month, and a non-null DataSet
        /// that contains the table named by CalTable.
        /// </summary>
        public void ContrastDay()
        {
            // Only cells from start_index up to end_index hold days of the shown month. For a
            // 30-day month starting on a Tuesday, that is cells 9 to 38.
            for (int i = start_index; i < end_index; i++)
            {
                if (CalDays[i] != null)
                {
                    DateTime tmp_dt = DateTime.Parse(Year.ToString() + "-" + Month.ToString() + "-" + CalDays[i].ToString());
                    string tmp_date = tmp_dt.ToString(CommonVariable.CDT_YYYYMMDD);

                    for (int j = 0; j < CalenderDataSet.Tables[_TableName].Rows.Count; j++)
                    {
                        // The cast requires the date column to hold DateTime values; a DBNull or a
                        // value of another type throws here.
                        DateTime tmp_dt_dset = (System.DateTime)CalenderDataSet.Tables[_TableName].Rows[j][_uniCalTime];
                        string tmp_date_dset = tmp_dt_dset.ToString(CommonVariable.CDT_YYYYMMDD);
                        
                        
                        
                        // Rows match on the text produced by CommonVariable.CDT_YYYYMMDD, the same
                        // format UpdateDataSet uses, so painting and writing back find the same
                        // row.
                        if (tmp_date == tmp_date_dset)
                        {

                            string tmp_CalenderColor = CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor].ToString();

                            // In the Single style the colour is set on the whole cell panel. The
                            // date label has no ForeColor of its own in in-month cells, so it
                            // shows the panel's colour through Windows Forms ambient ForeColor
                            // inheritance. UpdateDataSet later reads the label's ForeColor, which
                            // returns that inherited value.
                            if (_Calender_Style == CalenderStyle.Single)
                            {
                                if (_SetSpecialModule)
                                {
                                    // With SetSpecialModule, Saturdays map 0/H to red and every
                                    // other code to blue, while other days map 0/H to red and
                                    // everything else to black. This matches the two-state toggles
                                    // in ChangeColor.
                                    if (tmp_dt.DayOfWeek.ToString() == "Saturday")
                                    {
                                        switch (CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor].ToString())
                                        {
                                            case "0":
                                            case "H":
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Red;
                                                break;
                                            case "1":
                                            case "W":
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Blue;
                                                break;
                                            default:
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Blue;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor].ToString())
                                        {
                                            case "0":
                                            case "H":
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Red;
                                                break;
                                            case "1":
                                            case "W":
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Black;
                                                break;
                                            default:
                                                tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Black;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without SetSpecialModule: 0/H is red, 1/S is blue and 2/D is
                                    // black; any other code leaves the panel's colour unchanged.
                                    switch (CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor].ToString())
                                    {
                                        case "0":
                                        case "H":
                                            tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Red;
                                            break;
                                        case "1":
                                        case "S":
                                            tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Blue;
                                            break;
                                        case "2":
                                        case "D":
                                            // 평일에 표기되는 검정색
                                            tableLayoutPanel1.Controls[i].ForeColor = System.Drawing.Color.Black;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Child 1 is the remark box. The break stops at the first matching
                                // row, so later rows for the same date are ignored.
                                tableLayoutPanel1.Controls[i].Controls[1].Text = CalenderDataSet.Tables[_TableName].Rows[j][_uniCalRemark].ToString();
                                break;
                            }
                            else
                            {

                                // The Double style colours the date label itself: red when the
                                // row's code equals the red code from uniCalendarSetColor,
                                // otherwise blue when the day-of-week column is "1" or "7",
                                // otherwise black.
                                if (CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor].ToString() == _red)
                                {
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[0].ForeColor = System.Drawing.Color.Red;
                                }
                                else if (CalenderDataSet.Tables[_TableName].Rows[j][_day_of_week].ToString() == "1" ||
                                        CalenderDataSet.Tables[_TableName].Rows[j][_day_of_week].ToString() == "7")
                                {
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[0].ForeColor = System.Drawing.Color.Blue;
                                }
                                else                                
                                {
                                    // 평일에 표기되는 검정색
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[0].ForeColor = System.Drawing.Color.Black;
                                }

                                // The Temp label is blue for "C" and silver otherwise, which
                                // mirrors what UpdateDataSet writes on a Temp click.
                                if (CalenderDataSet.Tables[_TableName].Rows[j][_TempColor].ToString() == "C")
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[1].ForeColor = System.Drawing.Color.Blue;
                                else
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[1].ForeColor = System.Drawing.Color.Silver;

                                // The Accoun label is red for "C" and silver otherwise.
                                if (CalenderDataSet.Tables[_TableName].Rows[j][_AccounColor].ToString() == "C")
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[2].ForeColor = System.Drawing.Color.Red;
                                else
                                    tableLayoutPanel1.Controls[i].Controls[0].Controls[2].ForeColor = System.Drawing.Color.Silver;

                                tableLayoutPanel1.Controls[i].Controls[1].Text = CalenderDataSet.Tables[_TableName].Rows[j][_uniCalRemark].ToString();
                                break;
                            }
                        }
                    }
                }
            }
        }

        #region Event Method
        /// <summary>
        /// Handles a click on a date. It recovers the cell index from the label name (for example,
        /// "lblCalTitle_17" gives 17), toggles the label's colour, then stores the matching code.
        /// ChangeColor must run first because UpdateDataSet derives the code from the new
        /// ForeColor. Sub-index 0 is the date label's position inside tableLayoutPanel3.
        /// </summary>
        private void LblCalenlar_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            string labelName = label.Name;
            int index = int.Parse(label.Name.Replace("lblCalTitle_", ""));
            int coldindex = 0;

            ChangeColor(index, coldindex, Operator_Type.Day);

            UpdateDataSet(index, coldindex, Operator_Type.Day);  // Single
        }

        /// <summary>
        /// Same flow as the date click, for the Temp label at position 1 of tableLayoutPanel3. It
        /// toggles between blue and silver and writes "C" or an empty string to the TempColor
        /// column.
        /// </summary>
        private void LblCalenlarTeam_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            string labelName = label.Name;
            int index = int.Parse(label.Name.Replace("lblTeam_", ""));
            int coldindex = 1;

            ChangeColor(index, coldindex, Operator_Type.Temp);

            UpdateDataSet(index, coldindex, Operator_Type.Temp);
        }

        /// <summary>
        /// The Accoun counterpart, at position 2 of tableLayoutPanel3. It toggles between red and
        /// silver and writes to the AccounColor column.
        /// </summary>
        private void LblCalenlarWork_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            string labelName = label.Name;
            int index = int.Parse(label.Name.Replace("lblWork_", ""));
            int coldindex = 2;

            ChangeColor(index, coldindex, Operator_Type.Accoun);

            UpdateDataSet(index, coldindex, Operator_Type.Accoun);
        }

        /// <summary>
        /// Saves a remark when its box loses focus. The cell index comes from the box's name, and
        /// the sub-index below, passed straight to UpdateDataSet, is used as the box's position
        /// among the cell panel's children.
        /// </summary>
        private void txtCalRemarkLostFocus(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string textBoxName = textBox.Name;
            int index = int.Parse(textBox.Name.Replace("txtCalRemark_", ""));

            int coldindex = 1;
            if (_Calender_Style == CalenderStyle.Double)
            {
                coldindex = 3;
            }


            UpdateDataSet(index, coldindex, Operator_Type.Remark); // Single

        }

        /// <summary>
        /// Shown when a past day is clicked without WorkBeforeData; the text comes from the message
        /// registered under this code.
        /// </summary>
        private void Msg_Event(object sender, EventArgs e)
        {
            string msgCd = "180215";
            uniMessage.DisplayMsgBox(msgCd, MessageBoxButtons.OK, "");
        }

        /// <summary>
        /// Shared hover handler. It clears the single tooltip and sets it to the hovered TextBox's
        /// or Label's current text, so an edited remark shows up to date.
        /// </summary>
        private void uniCalendar_MouseHover(object sender, EventArgs e)
        {
            uniCalendarToolTip.RemoveAll();

            if( (sender as TextBox) != null)
            {
                uniCalendarToolTip.SetToolTip(sender as TextBox, (sender as TextBox).Text); 
            }
            else if((sender as Label) != null)
            {
                uniCalendarToolTip.SetToolTip(sender as Label, (sender as Label).Text);
            }
        }
        #endregion

        #region Control Method
        /// <summary>
        /// Writes one user change into the DataSet row for the cell's date. For colour changes, it
        /// first turns the target label's ForeColor into a code: Black to _black, Red to _red, Blue
        /// to _blue and Silver to _silver, with any other colour left at _red. It then finds the
        /// first row whose date text matches and updates the column chosen by the operation type.
        /// Nothing is written when the date label's text is not a number or when no row has that
        /// date.
        /// </summary>
        private void UpdateDataSet(int day_index, int sub_index, Operator_Type type)
        {

            string color = _red;
            string ymd = "";

            // Remark edits carry no colour, so this conversion is skipped for them.
            if (type == Operator_Type.Day || type == Operator_Type.Accoun || type == Operator_Type.Temp)
            {
                if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Black)
                    color = _black;
                else if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Red)
                    color = _red;
                else if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Blue)
                    color = _blue;
                else if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Silver)
                    color = _silver;
            }

            // The day number always comes from the cell's date label (child 0 of child 0),
            // whatever sub_index points at.
            int day;

            if (!int.TryParse(tableLayoutPanel1.Controls[day_index].Controls[0].Controls[0].Text.Trim(), out day))
                return;

            // Built from the static Year and Month, so changing CalYear or CalMonth after
            // BidingTable makes this write to a different date than the one shown.
            DateTime change_dt = DateTime.Parse(Year.ToString() + "-" + Month.ToString() + "-" + day.ToString());

            ymd = change_dt.ToString(CommonVariable.CDT_YYYYMMDD);

            for (int j = 0; j < CalenderDataSet.Tables[_TableName].Rows.Count; j++)
            {
                DateTime tmp_dt = (System.DateTime)CalenderDataSet.Tables[_TableName].Rows[j][_uniCalTime];

                string tmp_date = tmp_dt.ToString(CommonVariable.CDT_YYYYMMDD);

                if (tmp_date == ymd)
                {
                    // A day click stores the colour code directly in the CalColor column.
                    if (type == Operator_Type.Day)
                    {
                        CalenderDataSet.Tables[_TableName].Rows[j][_uniCalColor] = color;
                        break;
                    }
                    else if (type == Operator_Type.Remark)
                    {
                        // Both texts are trimmed and compared, and only a changed text is
                        // assigned, so an untouched remark is not written.
                        string dset_text = CalenderDataSet.Tables[_TableName].Rows[j][_uniCalRemark].ToString().Trim();
                        string con_text = tableLayoutPanel1.Controls[day_index].Controls[sub_index].Text.Trim();

                        if (dset_text != con_text)
                        {
                            CalenderDataSet.Tables[_TableName].Rows[j][_uniCalRemark] =
                                        con_text;
                        }
                        break;
                    }
                    else
                    {
                        // Temp and Accoun store "C" unless the label has just turned silver, in
                        // which case the flag is cleared to an empty string.
                        switch (type)                            
                        {
                            case (Operator_Type.Temp):
                                string tmp_temp = "";
                                if (color != _silver)
                                {
                                    tmp_temp = "C";
                                }
                                else
                                {
                                    tmp_temp = "";
                                }
                                CalenderDataSet.Tables[_TableName].Rows[j][_TempColor] = tmp_temp;
                                break;

                            case (Operator_Type.Accoun):
                                string tmp_acountColor = "";
                                if (color != _silver)
                                {
                                    tmp_acountColor = "C";
                                }
                                else
                                {
                                    tmp_acountColor = "";
                                }
                                CalenderDataSet.Tables[_TableName].Rows[j][_AccounColor] = tmp_acountColor;
                                break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the ForeColor of one label inside a cell's tableLayoutPanel3; UpdateDataSet then
        /// reads the result. For day labels with SetSpecialModule, Saturdays switch between red and
        /// blue and other days between red and black. Without it, the colour cycles red, blue,
        /// black, red, and any other colour becomes red. Temp toggles between blue and silver, and
        /// Accoun between red and silver.
        /// </summary>
        private void ChangeColor(int day_index, int sub_index, Operator_Type type)
        {

            if (type == Operator_Type.Day)
            {
                if (_SetSpecialModule)
                {

                    DateTime tmp_dt = new DateTime();
                    string day_tmp = tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].Text;

                    tmp_dt = DateTime.Parse(Year.ToString() + "-" + Month.ToString() + "-" + day_tmp);

                    // The weekday is worked out from the label's day text together with the shown
                    // Year and Month.
                    if (tmp_dt.DayOfWeek.ToString() == "Saturday")
                    {
                        if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Red)
                        {
                            tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Black)
                        {
                            tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else
                {
                    if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Red)
                    {
                        tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Blue;
                    }
                    else if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Blue)
                    {
                        tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Black;
                    }
                    else if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor == System.Drawing.Color.Black)
                    {
                        tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            else if (type == Operator_Type.Temp)
            {
                // Temp: blue turns silver, and any other colour, silver included, turns blue.
                if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor
                            == System.Drawing.Color.Blue)
                {
                    tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor =
                                    System.Drawing.Color.Silver;
                    tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor =
                                    System.Drawing.Color.Silver;
                }
                else
                {
                    tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor =
                                System.Drawing.Color.Blue;
                }
            }
            else if (type == Operator_Type.Accoun)
            {
                // Accoun: red turns silver, and any other colour turns red.
                if (tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor
                                == System.Drawing.Color.Red)
                {
                    tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor =
                                    System.Drawing.Color.Silver;
                }
                else
                {
                    tableLayoutPanel1.Controls[day_index].Controls[0].Controls[sub_index].ForeColor =
                                    System.Drawing.Color.Red;
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Fills CalDays for the shown month and sets start_index and end_index. The first day's
        /// weekday fixes start_index as 7 plus its offset from Sunday, so day 1 always falls in row
        /// 1. The days then follow one cell each, leaving end_index one past the last day. For
        /// example, a 31-day month starting on a Wednesday gives start_index 10 and end_index 41.
        /// Cells 7 to 9 then get the previous month's last three days, and cells 41 to 48 get 1 to
        /// 8.
        /// </summary>
        private void SetDayBySelectYearMonth()
        {            
            int days_in_count = 0;
            DateTime tmp_dt;
            tmp_dt = new DateTime();
            // Throws if Year and Month do not form a valid date, so both must be set before
            // BidingTable runs.
            tmp_dt = DateTime.Parse(Year.ToString() + "-" + Month.ToString() + "-1");

            string firstDay = tmp_dt.DayOfWeek.ToString();

            days_in_count = DateTime.DaysInMonth(Year, Month);

            // The match uses the English DayOfWeek enum names, which do not depend on the current
            // culture.
            switch (firstDay)
            {
                case "Monday":
                    start_index = 8;
                    break;
                case "Tuesday":
                    start_index = 9;
                    break;
                case "Wednesday":
                    start_index = 10;
                    break;
                case "Thursday":
                    start_index = 11;
                    break;
                case "Friday":
                    start_index = 12;
                    break;
                case "Saturday":
                    start_index = 13;
                    break;
                case "Sunday":
                    start_index = 7;
                    break;
            }


            end_index = start_index;

            for (int i = 1; i <= days_in_count; i++)
            {
                CalDays[end_index] = i.ToString();
                end_index++;
            }

            // Leading days are needed only when the month does not start on a Sunday.
            if (start_index != 7)
            {
                SetPrevMonthDays();
            }
            // end_index is at most 13 + 31 = 44, so trailing days always fill at least the last
            // five cells.
            if (end_index != 49)
            {
                SetNextMonthDays();
            }
        }

        /// <summary>
        /// Writes the previous month's last days backwards, from start_index - 1 down to cell 7.
        /// For example, March 2024 starts on a Friday, so start_index is 12; February 2024 has 29
        /// days, so cells 11 down to 7 get 29, 28, 27, 26 and 25. For January, the count comes from
        /// DaysInMonth(Year - 1, 1), which is 31.
        /// </summary>
        private void SetPrevMonthDays()
        {
            int days_in_count = 0;

            if (Month < 2)
            {
                days_in_count = DateTime.DaysInMonth(Year - 1, 1);
            }
            else
            {
                days_in_count = DateTime.DaysInMonth(Year, Month - 1);
            }

            for (int i = start_index - 1; i >= 7; i--)
            {
                CalDays[i] = days_in_count.ToString();
                days_in_count--;
            }
        }

        /// <summary>
        /// Numbers the cells after the month from 1 upward, ending at cell 48.
        /// </summary>
        private void SetNextMonthDays()
        {
            int days_in_count = 0;

            for (int i = end_index; i < 49; i++)
            {
                days_in_count++;
                CalDays[i] = days_in_count.ToString();
            }
        }


        #region public Method

        #region Set is Cal Data
        /// <summary>
        /// Attaches the caller's DataSet, paints the grid from it and accepts all changes, so
        /// uni_IsDirty starts out false and only later edits count. Call it after BidingTable. A
        /// null argument is ignored and keeps any previous DataSet.
        /// </summary>
        public void SetDataSet(DataSet ds)
        {
            if (ds != null)
            {
                CalenderDataSet = new DataSet();

                CalenderDataSet = null;
                CalenderDataSet = ds;              
                                
                ContrastDay();
                // Because the DataSet is the caller's own object, this also commits any changes
                // that were still pending in it.
                uni_TakeVirgin();
            }
        }

        /// <summary>
        /// Returns the same DataSet, which holds the user's edits as modified rows until
        /// uni_TakeVirgin accepts them.
        /// </summary>
        public DataSet GetDataSet()
        {
            return CalenderDataSet;
        }

        /// <summary>
        /// Removes the grid and detaches the data; BidingTable and SetDataSet must both be called
        /// again to show anything.
        /// </summary>
        public void Clear()
        {
            Controls.Clear();
            CalenderDataSet = null;
        }
        #endregion
        

        #region Controls

        /// <summary>
        /// True when the changes copy of the DataSet has at least one row in the calendar's table.
        /// GetChanges returns null when nothing has changed, which gives false.
        /// </summary>
        public bool uni_IsDirty
        {
            get
            {
                if (CalenderDataSet == null)
                    return false;

                DataSet ds = CalenderDataSet.GetChanges();

                if (ds == null)
                    return false;

                return ds.Tables[_TableName].Rows.Count > 0;
            }
        }

        /// <summary>
        /// Makes the current DataSet contents the clean baseline by accepting all changes. With no
        /// DataSet attached, there is nothing to accept.
        /// </summary>
        public void uni_TakeVirgin()
        {
            if (CalenderDataSet != null)
            {
                this.CalenderDataSet.AcceptChanges();
            }
            else
            {
                CalenderDataSet = null;
            }
        }
        #endregion



        #endregion

        #region IUniInputControl Members

        private IUniViewControl _view;
        private int _operationBits;

        /// <summary>
        /// Registers the control with its view as a data-input control, turns on the dirty-check
        /// bit, and joins the view's dirty-check list so the view can query uni_IsDirty.
        /// </summary>
        public void uni_Init(IUniViewControl view)
        {


            _view = view;

            _view.AllControls.Add(this);
            _view.AllDataInputControls.Add(this);

            uni_AddOperation(ParticipateBits.DIRTY_CHECK);

            _view.DirtyCheckControls.Add(this);
            
        }

        /// <summary>
        /// Nothing is loaded here; data arrives through SetDataSet.
        /// </summary>
        public void uni_Load()
        {
        }

        /// <summary>
        /// True when any of the given bits is set. For example, with only DIRTY_CHECK set, asking
        /// for that bit alone or combined with other bits returns true.
        /// </summary>
        public bool uni_ParticipateIn(int bits)
        {
            return (this._operationBits & bits) > 0;
        }

        public void uni_AddOperation(int bits)
        {
            this._operationBits |= bits;
        }

        /// <summary>
        /// Clears only the given bits and leaves the rest as they are.
        /// </summary>
        public void uni_RemoveOperation(int bits)
        {
            this._operationBits &= ~bits;
        }

        /// <summary>
        /// Reports the control as a composite input control.
        /// </summary>
        public UniCntrolType uni_GetControlType()
        {
            return UniCntrolType.InputComposite;
        }

        /// <summary>
        /// There is no single value entry; the data is exchanged as a DataSet instead.
        /// </summary>
        public IValueEntry uni_GetValueEntry()
        {
            return null;
        }

        /// <summary>
        /// Explicit IUniControl member that reports the Control name, which BidingTable sets to
        /// "ClanderForm".
        /// </summary>
        string IUniControl.Name
        {
            get { return this.Name; }
        }

        #endregion
    }
}
