/*
 * Drives the work calendar control on the test screen. Each day is a label and a remark box, found
 * by name and index, and the state lives in the "Table" rows of a DataSet keyed by CAL_DT.
 * Clicking a day label through Screen.Raise toggles its HOLI_TYPE code and its colour. The tests
 * check that the dirty flag survives being read and resets on uni_TakeVirgin. They also check that
 * past months are locked and that the special module colours Saturdays.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class CalendarTests
	{
		/// <summary>The control of a day of the shown month: "lblCalTitle" (the day) or "txtCalRemark".</summary>
		private static Control Day(uniCalendar cal, string part, DateTime day)
		{
			// Cells are numbered from 7 onward, shifted by the weekday of the month's first day.
			// For a month starting on a Wednesday (3), the 10th is 7 + 3 + 10 - 1 = 19.
			int index = 7 + (int)new DateTime(day.Year, day.Month, 1).DayOfWeek + day.Day - 1;
			// Find searches nested children too, and [0] throws if no control of that name exists.
			return cal.Controls.Find(part + "_" + index, true)[0];
		}

		private static DataRow Row(uniCalendar cal, DateTime day)
		{
			foreach (DataRow row in cal.GetDataSet().Tables["Table"].Rows)
			{
				// A linear scan over the live table; it returns null when the shown month has no
				// row for that day.
				if ((DateTime)row["CAL_DT"] == day) return row;
			}
			return null;
		}

		[Fact]
		public void ClickingADayChangesItsColourAndWritesTheCodeIntoTheDataSet()
		{
			using (Screen s = new Screen())
			{
				uniCalendar cal = s.View.calWork;
				DateTime today = DateTime.Today;
				// A weekend today is moved to the next Monday, so the clicked day is a weekday
				// that starts out black.
				DateTime workday = today.AddDays(today.DayOfWeek == DayOfWeek.Sunday ? 1 : today.DayOfWeek == DayOfWeek.Saturday ? 2 : 0);
				s.View.ShowWorkCalendar(workday.Year, workday.Month);
				DateTime sunday = workday.AddDays(-(int)workday.DayOfWeek);
				// If the week's Sunday falls in the previous month, the next Sunday is used so the
				// day is in the shown month. For example, for Wednesday the 2nd the Sunday before
				// belongs to the prior month, so the 6th is used.
				if (sunday.Month != workday.Month) sunday = sunday.AddDays(7);
				Assert.Equal(Color.Red, Day(cal, "lblCalTitle", sunday).ForeColor);
				Assert.Equal(Color.Black, Day(cal, "lblCalTitle", workday).ForeColor);
				Assert.False(((IUniInputControl)cal).uni_IsDirty);

				Control label = Day(cal, "lblCalTitle", workday);
				// Successive clicks cycle the day from black to red with HOLI_TYPE "0", then from
				// red to blue with "1".
				Screen.Raise(label, "OnClick", EventArgs.Empty);
				Assert.Equal(Color.Red, label.ForeColor);
				Assert.Equal("0", Row(cal, workday)["HOLI_TYPE"]);
				// Reading the dirty state leaves the changes for the save.
				Assert.True(((IUniInputControl)cal).uni_IsDirty);
				Assert.True(((IUniInputControl)cal).uni_IsDirty);
				Screen.Raise(label, "OnClick", EventArgs.Empty);
				Assert.Equal(Color.Blue, label.ForeColor);
				Assert.Equal("1", Row(cal, workday)["HOLI_TYPE"]);

				Control remark = Day(cal, "txtCalRemark", workday);
				remark.Text = "  설비 점검 ";
				Screen.Raise(remark, "OnLostFocus", EventArgs.Empty);
				Assert.Equal("설비 점검", Row(cal, workday)["REMARK"]);
				// GetDataSet returns the same instance on each call, so Row reads the live table
				// the clicks wrote into.
				Assert.Same(cal.GetDataSet(), cal.GetDataSet());
				cal.uni_TakeVirgin();
				Assert.False(((IUniInputControl)cal).uni_IsDirty);
			}
		}

		[Fact]
		public void PastDaysStayLockedAndTheSpecialModuleColoursSaturdays()
		{
			using (Screen s = new Screen())
			{
				uniCalendar cal = s.View.calWork;
				// With WorkBeforeData off, days of the previous month are shown read-only while
				// days of the next month stay editable.
				cal.WorkBeforeData = false;
				DateTime last = DateTime.Today.AddMonths(-1), next = DateTime.Today.AddMonths(1);
				s.View.ShowWorkCalendar(last.Year, last.Month);
				Assert.True(((TextBox)Day(cal, "txtCalRemark", new DateTime(last.Year, last.Month, 1))).ReadOnly);
				s.View.ShowWorkCalendar(next.Year, next.Month);
				Assert.False(((TextBox)Day(cal, "txtCalRemark", new DateTime(next.Year, next.Month, 1))).ReadOnly);

				// With the special module a Saturday that is no holiday is blue, any other such day black.
				DateTime saturday = new DateTime(next.Year, next.Month, 1);
				while (saturday.DayOfWeek != DayOfWeek.Saturday) saturday = saturday.AddDays(1);
				DateTime monday = saturday.AddDays(2);
				cal.SetSpecialModule = true;
				cal.BidingTable();
				DataSet ds = s.View.CalendarMonth(next.Year, next.Month);
				// The Select filter wraps the date in # delimiters in month/day/year order, the
				// form DataColumn expressions read.
				ds.Tables[0].Select("CAL_DT = #" + saturday.ToString("MM/dd/yyyy") + "#")[0]["HOLI_TYPE"] = "2";
				ds.Tables[0].Select("CAL_DT = #" + monday.ToString("MM/dd/yyyy") + "#")[0]["HOLI_TYPE"] = "1";
				// The Saturday gets type "2" and the Monday "1"; SetDataSet repaints the days from
				// these codes.
				cal.SetDataSet(ds);
				Assert.Equal(Color.Blue, Day(cal, "lblCalTitle", saturday).ForeColor);
				Assert.Equal(Color.Black, Day(cal, "lblCalTitle", monday).ForeColor);
				Screen.Raise(Day(cal, "lblCalTitle", saturday), "OnClick", EventArgs.Empty);
				// A click on the blue Saturday turns it red and writes "0" into its row.
				Assert.Equal(Color.Red, Day(cal, "lblCalTitle", saturday).ForeColor);
				Assert.Equal("0", Row(cal, saturday)["HOLI_TYPE"]);
				cal.SetSpecialModule = false;

				// Without the names of its table and columns the calendar builds nothing.
				cal.CalTable = null;
				cal.BidingTable();
				Assert.Empty(cal.Controls);
			}
		}
	}
}
