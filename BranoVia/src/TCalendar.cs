/*
 * Renders a month as a six-by-seven grid of day labels, with year and month navigation, and
 * reports a clicked day to subscribers. The field g_Day decides which month is drawn and which
 * single cell is marked GreenYellow. Every handler that moves the view changes g_Day and then
 * calls ShowCalendar, which rewrites the text, Tag and colours of all 42 cells. Each cell's Tag
 * holds its DateTime, so labDay_Click can copy it into SelectDate with no arithmetic before
 * raising DateSelected. The Value property reads SelectDate, and setting it writes both fields at
 * once and redraws around the given date. The header and day labels are created by
 * InitializeComponent, which must run before the first redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BranoVia
{
    [DefaultEvent("DateSelected")]
    public partial class TCalendar : UserControl
    {
        /// <summary>
        /// 일자
        /// </summary>
        DateTime g_Day = DateTime.Today;
        /// <summary>
        /// 선택된 날짜
        /// </summary>
        DateTime SelectDate;
        /// <summary>
        /// Backing delegate for DateSelected. It is null until a handler is added, which is why
        /// labDay_Click checks it before invoking.
        /// </summary>
        EventHandler dateselected;

        /// <summary>
        /// Category and Description show in the designer's Properties window. Together with the
        /// class-level DefaultEvent attribute, double-clicking the control in the designer wires up
        /// this event.
        /// </summary>
        [Category("속성"), Description("구성요소를 클릭할 때 발생합니다.")]
        public event EventHandler DateSelected
        {
            // The accessors forward to the private delegate, so only this control can raise the
            // event while outside code can only add or remove handlers.
            add { dateselected += value; }
            remove { dateselected -= value; }
        }
        /// <summary>
        /// TCalendar 생성자
        /// </summary>
        public TCalendar()
        {
            // Must come first: ShowCalendar writes to labels that InitializeComponent creates, and
            // they are null before it runs.
            InitializeComponent();
            // Replaces the field initializer's value with the 1st of the current month. The first
            // drawing therefore marks the 1st in GreenYellow, while today keeps its OrangeRed
            // highlight unless today is the 1st.
            g_Day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            ShowCalendar();
        }
        /// <summary>
        /// Gets or sets the selected date. Setting it also moves the view to that date's month.
        /// </summary>
        public DateTime Value
        {
            get
            {
                // Until a cell is clicked or the setter is used, SelectDate still holds
                // default(DateTime). The getter substitutes today and stores it, so later reads
                // return that same date even after midnight passes.
                if (SelectDate == default(DateTime)) SelectDate = DateTime.Today;
                return SelectDate;
            }
            set
            {
                // g_Day takes the full value, not the 1st of its month. The month shown is the
                // value's month, and the redraw marks the cell whose date equals the value in
                // GreenYellow.
                g_Day = value;
                // The selection is set directly here and DateSelected is not raised; only a click
                // on a day cell raises it.
                SelectDate = value;
                ShowCalendar();
            }
        }
        /// <summary>
        /// Draws the given month with its 1st marked. new DateTime throws
        /// ArgumentOutOfRangeException for a month outside 1 to 12 or a year outside 1 to 9999,
        /// before g_Day changes.
        /// </summary>
        private void ShowCalendar(int Year, int Month)
        {
            g_Day = new DateTime(Year, Month, 1);
            // Both overloads end in the same parameterless redraw, which reads only the fields.
            ShowCalendar();
        }
        /// <summary>
        /// Rebuilds all 42 day cells from g_Day. The header shows its year and month, cell 1 holds
        /// the Sunday on or before the 1st, and each later cell holds the next day.
        /// </summary>
        private void ShowCalendar()
        {
            // Number of leading cells taken by the previous month. The switch below overwrites the
            // starting 1 for every weekday.
            int iFirstPrevDay = 1;
            // The header shows plain numbers, so a month has no leading zero.
            labYear.Text = g_Day.Year.ToString();
            labMonth.Text = g_Day.Month.ToString();

            // Built from year and month only, so the grid starts from the 1st even when g_Day is
            // mid-month after Value or the today button set it.
            DateTime day = new DateTime(g_Day.Year, g_Day.Month, 1);
            // Maps the weekday of the 1st to its column, from Sunday as column 0 to Saturday as
            // column 6. This matches the weekday header row, which starts with Sunday.
            switch (day.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    iFirstPrevDay = 0;
                    break;
                case DayOfWeek.Monday:
                    iFirstPrevDay = 1;
                    break;
                case DayOfWeek.Tuesday:
                    iFirstPrevDay = 2;
                    break;
                case DayOfWeek.Wednesday:
                    iFirstPrevDay = 3;
                    break;
                case DayOfWeek.Thursday:
                    iFirstPrevDay = 4;
                    break;
                case DayOfWeek.Friday:
                    iFirstPrevDay = 5;
                    break;
                case DayOfWeek.Saturday:
                    iFirstPrevDay = 6;
                    break;
            }
            // Index of the last cell holding a date of the shown month; cells after it belong to
            // the next month. Example: a 31-day month starting on Tuesday gives 31 + 2 = 33, so
            // cells 3 to 33 are the month and cells 34 to 42 run into the next one.
            int iLastDayCell = DateTime.DaysInMonth(g_Day.Year, g_Day.Month) + iFirstPrevDay;
            // Steps back to the Sunday that opens the first row. For a month starting on Sunday,
            // iFirstPrevDay is 0 and datInit is the 1st itself.
            DateTime datInit = day.AddDays(-iFirstPrevDay);
            // 42 cells are six weeks, enough for any month, since iLastDayCell is at most 6 + 31 =
            // 37. Label i sits in column (i - 1) mod 7 and row (i - 1) / 7 + 1 of the grid, so
            // cells run left to right and then down.
            for (int i = 1; i <= 42; i++)
            {
                // One case per label. Each case writes the day number as Text and the full
                // DateTime as Tag; labDay_Click reads that Tag back, so no cell may be skipped.
                switch (i)
                {
                    case 1:
                        labDay1.Text = datInit.Day.ToString();
                        // Tag keeps the full DateTime so a click can report the exact date,
                        // including dates in the neighbouring months.
                        labDay1.Tag = datInit;
                        // Both sides are midnight values: datInit comes from a date with no time
                        // part, and DateTime.Today has none either.
                        if (datInit == DateTime.Today) this.labDay1.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay1.BackColor = System.Drawing.Color.White;
                        // Cell 1 is in the Sunday column: Salmon marks a leading day of the
                        // previous month and Red a Sunday of the shown month. i <= iFirstPrevDay
                        // is true only for leading cells; for a month starting Wednesday (3),
                        // cells 1 to 3 are leading.
                        if (i <= iFirstPrevDay) this.labDay1.ForeColor = System.Drawing.Color.Salmon;
                        else this.labDay1.ForeColor = System.Drawing.Color.Red;
                        // This assignment comes after the today test, so when today is also the
                        // marked day, GreenYellow wins over OrangeRed.
                        if (datInit == g_Day) this.labDay1.BackColor = Color.GreenYellow;
                        else this.labDay1.BackColor = System.Drawing.Color.White;
                        break;
                    case 2:
                        labDay2.Text = datInit.Day.ToString();
                        labDay2.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay2.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay2.BackColor = System.Drawing.Color.White;
                        // Weekday cells use Gray for previous-month days and Black inside the
                        // month. Cells 2 to 6 are the only weekday cells that can hold
                        // previous-month days, since iFirstPrevDay is at most 6.
                        if (i <= iFirstPrevDay) this.labDay2.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay2.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay2.BackColor = Color.GreenYellow;
                        else this.labDay2.BackColor = System.Drawing.Color.White;
                        break;
                    case 3:
                        labDay3.Text = datInit.Day.ToString();
                        labDay3.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay3.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay3.BackColor = System.Drawing.Color.White;
                        if (i <= iFirstPrevDay) this.labDay3.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay3.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay3.BackColor = Color.GreenYellow;
                        else this.labDay3.BackColor = System.Drawing.Color.White;
                        break;
                    case 4:
                        labDay4.Text = datInit.Day.ToString();
                        labDay4.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay4.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay4.BackColor = System.Drawing.Color.White;
                        if (i <= iFirstPrevDay) this.labDay4.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay4.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay4.BackColor = Color.GreenYellow;
                        else this.labDay4.BackColor = System.Drawing.Color.White;
                        break;
                    case 5:
                        labDay5.Text = datInit.Day.ToString();
                        labDay5.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay5.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay5.BackColor = System.Drawing.Color.White;
                        if (i <= iFirstPrevDay) this.labDay5.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay5.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay5.BackColor = Color.GreenYellow;
                        else this.labDay5.BackColor = System.Drawing.Color.White;
                        break;
                    case 6:
                        labDay6.Text = datInit.Day.ToString();
                        labDay6.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay6.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay6.BackColor = System.Drawing.Color.White;
                        if (i <= iFirstPrevDay) this.labDay6.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay6.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay6.BackColor = Color.GreenYellow;
                        else this.labDay6.BackColor = System.Drawing.Color.White;
                        break;
                    // Cases 7 to 28 set no ForeColor. With at most 6 leading cells and at least 28
                    // days in a month, these cells always hold dates of the shown month. The
                    // designer colours (Blue for Saturdays, Red for Sundays, Black otherwise)
                    // therefore stay correct.
                    case 7:
                        labDay7.Text = datInit.Day.ToString();
                        labDay7.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay7.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay7.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay7.BackColor = Color.GreenYellow;
                        else this.labDay7.BackColor = System.Drawing.Color.White;
                        break;
                    case 8:
                        labDay8.Text = datInit.Day.ToString();
                        labDay8.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay8.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay8.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay8.BackColor = Color.GreenYellow;
                        else this.labDay8.BackColor = System.Drawing.Color.White;
                        break;
                    case 9:
                        labDay9.Text = datInit.Day.ToString();
                        labDay9.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay9.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay9.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay9.BackColor = Color.GreenYellow;
                        else this.labDay9.BackColor = System.Drawing.Color.White;
                        break;
                    case 10:
                        labDay10.Text = datInit.Day.ToString();
                        labDay10.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay10.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay10.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay10.BackColor = Color.GreenYellow;
                        else this.labDay10.BackColor = System.Drawing.Color.White;
                        break;
                    case 11:
                        labDay11.Text = datInit.Day.ToString();
                        labDay11.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay11.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay11.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay11.BackColor = Color.GreenYellow;
                        else this.labDay11.BackColor = System.Drawing.Color.White;
                        break;
                    case 12:
                        labDay12.Text = datInit.Day.ToString();
                        labDay12.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay12.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay12.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay12.BackColor = Color.GreenYellow;
                        else this.labDay12.BackColor = System.Drawing.Color.White;
                        break;
                    case 13:
                        labDay13.Text = datInit.Day.ToString();
                        labDay13.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay13.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay13.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay13.BackColor = Color.GreenYellow;
                        else this.labDay13.BackColor = System.Drawing.Color.White;
                        break;
                    case 14:
                        labDay14.Text = datInit.Day.ToString();
                        labDay14.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay14.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay14.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay14.BackColor = Color.GreenYellow;
                        else this.labDay14.BackColor = System.Drawing.Color.White;
                        break;
                    case 15:
                        labDay15.Text = datInit.Day.ToString();
                        labDay15.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay15.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay15.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay15.BackColor = Color.GreenYellow;
                        else this.labDay15.BackColor = System.Drawing.Color.White;
                        break;
                    case 16:
                        labDay16.Text = datInit.Day.ToString();
                        labDay16.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay16.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay16.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay16.BackColor = Color.GreenYellow;
                        else this.labDay16.BackColor = System.Drawing.Color.White;
                        break;
                    case 17:
                        labDay17.Text = datInit.Day.ToString();
                        labDay17.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay17.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay17.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay17.BackColor = Color.GreenYellow;
                        else this.labDay17.BackColor = System.Drawing.Color.White;
                        break;
                    case 18:
                        labDay18.Text = datInit.Day.ToString();
                        labDay18.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay18.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay18.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay18.BackColor = Color.GreenYellow;
                        else this.labDay18.BackColor = System.Drawing.Color.White;
                        break;
                    case 19:
                        labDay19.Text = datInit.Day.ToString();
                        labDay19.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay19.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay19.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay19.BackColor = Color.GreenYellow;
                        else this.labDay19.BackColor = System.Drawing.Color.White;
                        break;
                    case 20:
                        labDay20.Text = datInit.Day.ToString();
                        labDay20.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay20.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay20.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay20.BackColor = Color.GreenYellow;
                        else this.labDay20.BackColor = System.Drawing.Color.White;
                        break;
                    case 21:
                        labDay21.Text = datInit.Day.ToString();
                        labDay21.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay21.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay21.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay21.BackColor = Color.GreenYellow;
                        else this.labDay21.BackColor = System.Drawing.Color.White;
                        break;
                    case 22:
                        labDay22.Text = datInit.Day.ToString();
                        labDay22.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay22.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay22.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay22.BackColor = Color.GreenYellow;
                        else this.labDay22.BackColor = System.Drawing.Color.White;
                        break;
                    case 23:
                        labDay23.Text = datInit.Day.ToString();
                        labDay23.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay23.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay23.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay23.BackColor = Color.GreenYellow;
                        else this.labDay23.BackColor = System.Drawing.Color.White;
                        break;
                    case 24:
                        labDay24.Text = datInit.Day.ToString();
                        labDay24.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay24.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay24.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay24.BackColor = Color.GreenYellow;
                        else this.labDay24.BackColor = System.Drawing.Color.White;
                        break;
                    case 25:
                        labDay25.Text = datInit.Day.ToString();
                        labDay25.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay25.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay25.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay25.BackColor = Color.GreenYellow;
                        else this.labDay25.BackColor = System.Drawing.Color.White;
                        break;
                    case 26:
                        labDay26.Text = datInit.Day.ToString();
                        labDay26.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay26.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay26.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay26.BackColor = Color.GreenYellow;
                        else this.labDay26.BackColor = System.Drawing.Color.White;
                        break;
                    case 27:
                        labDay27.Text = datInit.Day.ToString();
                        labDay27.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay27.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay27.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay27.BackColor = Color.GreenYellow;
                        else this.labDay27.BackColor = System.Drawing.Color.White;
                        break;
                    case 28:
                        labDay28.Text = datInit.Day.ToString();
                        labDay28.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay28.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay28.BackColor = System.Drawing.Color.White;
                        if (datInit == g_Day) this.labDay28.BackColor = Color.GreenYellow;
                        else this.labDay28.BackColor = System.Drawing.Color.White;
                        break;
                    case 29:
                        labDay29.Text = datInit.Day.ToString();
                        labDay29.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay29.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay29.BackColor = System.Drawing.Color.White;
                        // From cell 29 on, a cell can fall after the month. A 28-day month
                        // starting on Sunday gives iLastDayCell 28, so cell 29 already holds the
                        // next month's 1st and turns Salmon instead of Red.
                        if (i > iLastDayCell) this.labDay29.ForeColor = System.Drawing.Color.Salmon;
                        else this.labDay29.ForeColor = System.Drawing.Color.Red;
                        if (datInit == g_Day) this.labDay29.BackColor = Color.GreenYellow;
                        else this.labDay29.BackColor = System.Drawing.Color.White;
                        break;
                    case 30:
                        labDay30.Text = datInit.Day.ToString();
                        labDay30.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay30.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay30.BackColor = System.Drawing.Color.White;
                        // Trailing weekday cells use Gray like the leading ones, and Black inside
                        // the month.
                        if (i > iLastDayCell) this.labDay30.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay30.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay30.BackColor = Color.GreenYellow;
                        else this.labDay30.BackColor = System.Drawing.Color.White;
                        break;
                    case 31:
                        labDay31.Text = datInit.Day.ToString();
                        labDay31.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay31.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay31.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay31.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay31.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay31.BackColor = Color.GreenYellow;
                        else this.labDay31.BackColor = System.Drawing.Color.White;
                        break;
                    case 32:
                        labDay32.Text = datInit.Day.ToString();
                        labDay32.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay32.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay32.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay32.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay32.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay32.BackColor = Color.GreenYellow;
                        else this.labDay32.BackColor = System.Drawing.Color.White;
                        break;
                    case 33:
                        labDay33.Text = datInit.Day.ToString();
                        labDay33.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay33.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay33.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay33.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay33.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay33.BackColor = Color.GreenYellow;
                        else this.labDay33.BackColor = System.Drawing.Color.White;
                        break;
                    case 34:
                        labDay34.Text = datInit.Day.ToString();
                        labDay34.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay34.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay34.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay34.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay34.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay34.BackColor = Color.GreenYellow;
                        else this.labDay34.BackColor = System.Drawing.Color.White;
                        break;
                    case 35:
                        labDay35.Text = datInit.Day.ToString();
                        labDay35.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay35.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay35.BackColor = System.Drawing.Color.White;
                        // Saturday column: CornflowerBlue for a next-month day, Blue inside the
                        // month. Cell 35 is inside only when iLastDayCell reaches 35, for example
                        // a 31-day month starting Friday (31 + 5 = 36).
                        if (i > iLastDayCell) this.labDay35.ForeColor = System.Drawing.Color.CornflowerBlue;
                        else this.labDay35.ForeColor = System.Drawing.Color.Blue;
                        if (datInit == g_Day) this.labDay35.BackColor = Color.GreenYellow;
                        else this.labDay35.BackColor = System.Drawing.Color.White;
                        break;
                    case 36:
                        labDay36.Text = datInit.Day.ToString();
                        labDay36.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay36.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay36.BackColor = System.Drawing.Color.White;
                        // Cell 36 opens the sixth row and is inside the month only when
                        // iLastDayCell is at least 36. That needs a 30-day month starting
                        // Saturday, or a 31-day month starting Friday or Saturday.
                        if (i > iLastDayCell) this.labDay36.ForeColor = System.Drawing.Color.Salmon;
                        else this.labDay36.ForeColor = System.Drawing.Color.Red;
                        if (datInit == g_Day) this.labDay36.BackColor = Color.GreenYellow;
                        else this.labDay36.BackColor = System.Drawing.Color.White;
                        break;
                    case 37:
                        labDay37.Text = datInit.Day.ToString();
                        labDay37.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay37.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay37.BackColor = System.Drawing.Color.White;
                        // Cell 37 is the last cell that can be inside the month, for a 31-day
                        // month starting Saturday (31 + 6 = 37). Cells 38 to 41 always end up
                        // Gray.
                        if (i > iLastDayCell) this.labDay37.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay37.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay37.BackColor = Color.GreenYellow;
                        else this.labDay37.BackColor = System.Drawing.Color.White;
                        break;
                    case 38:
                        labDay38.Text = datInit.Day.ToString();
                        labDay38.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay38.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay38.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay38.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay38.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay38.BackColor = Color.GreenYellow;
                        else this.labDay38.BackColor = System.Drawing.Color.White;
                        break;
                    case 39:
                        labDay39.Text = datInit.Day.ToString();
                        labDay39.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay39.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay39.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay39.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay39.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay39.BackColor = Color.GreenYellow;
                        else this.labDay39.BackColor = System.Drawing.Color.White;
                        break;
                    case 40:
                        labDay40.Text = datInit.Day.ToString();
                        labDay40.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay40.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay40.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay40.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay40.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay40.BackColor = Color.GreenYellow;
                        else this.labDay40.BackColor = System.Drawing.Color.White;
                        break;
                    case 41:
                        labDay41.Text = datInit.Day.ToString();
                        labDay41.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay41.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay41.BackColor = System.Drawing.Color.White;
                        if (i > iLastDayCell) this.labDay41.ForeColor = System.Drawing.Color.Gray;
                        else this.labDay41.ForeColor = System.Drawing.Color.Black;
                        if (datInit == g_Day) this.labDay41.BackColor = Color.GreenYellow;
                        else this.labDay41.BackColor = System.Drawing.Color.White;
                        break;
                    case 42:
                        labDay42.Text = datInit.Day.ToString();
                        labDay42.Tag = datInit;
                        if (datInit == DateTime.Today) this.labDay42.BackColor = System.Drawing.Color.OrangeRed;
                        else this.labDay42.BackColor = System.Drawing.Color.White;
                        // iLastDayCell never exceeds 37, so cell 42 always takes CornflowerBlue.
                        if (i > iLastDayCell) this.labDay42.ForeColor = System.Drawing.Color.CornflowerBlue;
                        else this.labDay42.ForeColor = System.Drawing.Color.Blue;
                        if (datInit == g_Day) this.labDay42.BackColor = Color.GreenYellow;
                        else this.labDay42.BackColor = System.Drawing.Color.White;
                        break;
                }
                // Each case's g_Day test paints every unmarked cell White, over today's OrangeRed,
                // so today is painted again here unless it is the marked day.
                if (datInit == DateTime.Today && datInit != g_Day) tableLayoutPanel3.Controls["labDay" + i].BackColor = Color.OrangeRed;
                // Advances after the cell is filled, so cell i holds the opening Sunday plus i - 1
                // days.
                datInit = datInit.AddDays(1);
            }
        }
        private void labYearBefore_Click(object sender, EventArgs e)
        {
            // AddYears keeps the month and day, except that 29 February becomes 28 February in a
            // non-leap year. Stepping below year 1 or above year 9999 throws
            // ArgumentOutOfRangeException.
            g_Day = g_Day.AddYears(-1);
            ShowCalendar();
        }
        private void labYearNext_Click(object sender, EventArgs e)
        {
            // Moves one year forward with the same month, so the mark stays on the same day number
            // where it exists.
            g_Day = g_Day.AddYears(1);
            ShowCalendar();
        }
        private void labMonthBefore_Click(object sender, EventArgs e)
        {
            // AddMonths clamps the day to the target month's length. If Value or the today button
            // left g_Day on the 31st, one month back into a 30-day month marks the 30th.
            g_Day = g_Day.AddMonths(-1);
            ShowCalendar();
        }
        private void labMonthNext_Click(object sender, EventArgs e)
        {
            // Moves one month forward, carrying December into January of the next year, with the
            // same day clamping.
            g_Day = g_Day.AddMonths(1);
            ShowCalendar();
        }
        private void labToDay_Click(object sender, EventArgs e)
        {
            // Unlike the constructor, this keeps today's full date. The redraw shows today's month
            // and marks today in GreenYellow instead of OrangeRed.
            g_Day = DateTime.Today;
            ShowCalendar();
        }
        /// <summary>
        /// Shared Click handler for all 42 day labels, wired in the designer.
        /// </summary>
        private void labDay_Click(object sender, EventArgs e)
        {
            // The cast holds because only day labels subscribe to this handler.
            Label lab = (Label)sender;
            // Reads the date that ShowCalendar stored, which may lie in the previous or next month
            // for leading or trailing cells. The view does not move and g_Day is unchanged, so the
            // GreenYellow mark stays where it was.
            SelectDate = (DateTime)lab.Tag;
            // Raises DateSelected with the control as sender and the label's click arguments
            // passed through. Subscribers read the chosen date from Value.
            if (dateselected != null) dateselected(this, e);
        }
    }
}
