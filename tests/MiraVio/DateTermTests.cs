/*
 * Checks the from/to date term control. By default it spans the first of the month to today, and
 * it tracks a dirty state. Its value entry exposes three properties. The Tab key can copy an
 * edited from date into the to date, and the tests also cover the display format and locking of
 * its two pickers. Tab is delivered through the protected ProcessCmdKey by reflection, with a
 * default Message.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class DateTermTests
	{
		private static void PressTab(uniDateTerm term)
		{
			Message msg = new Message();
			typeof(uniDateTerm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(term, new object[] { msg, Keys.Tab });
		}

		[Fact]
		public void TheTermHoldsItsTwoDatesAndTellsAChange()
		{
			using (Screen s = new Screen())
			{
				uniDateTerm term = s.View.dtTerm;
				// Adding 1 - Day to today gives the first of the month; on the 17th, for example,
				// that subtracts 16 days.
				DateTime first = DateTime.Today.AddDays(1 - DateTime.Today.Day);
				Assert.Equal(first, term.uniFromValue);
				Assert.Equal(DateTime.Today, term.uniToValue);
				IUniInputControl input = term;
				Assert.False(input.uni_IsDirty);

				term.uniToValue = new DateTime(2027, 1, 31);
				Assert.True(input.uni_IsDirty);
				IValueEntry entry = term.uni_GetValueEntry();
				Assert.Equal(new DateTime(2027, 1, 31), entry.GetValue(1));
				// Setting index 0 to null clears the from picker, and index 2 then reads
				// DateTime.MinValue rather than null.
				entry.SetValue(0, null);
				Assert.Null(term.uniDateTimeF.Value);
				Assert.Equal(DateTime.MinValue, entry.GetValue(2));
				// Index 2 accepts a string and parses it into the from date.
				entry.SetValue(2, "2027-01-05");
				Assert.Equal(new DateTime(2027, 1, 5), term.uniFromValue);
				input.uni_TakeVirgin();
				Assert.False(input.uni_IsDirty);
			}
		}

		[Fact]
		public void TabCopiesAnEditedFromDateIntoTheToDate()
		{
			using (Screen s = new Screen())
			{
				uniDateTerm term = s.View.dtTerm;
				DateTime to = term.uniToValue;
				term.uniDateTimeF.Focus();
				Application.DoEvents();
				// Focus has to be real, so messages are pumped first and the focus is checked
				// before Tab is sent.
				Assert.True(term.uniDateTimeF.Focused);
				// Not edited yet: the end date stays.
				PressTab(term);
				Assert.Equal(to, term.uniToValue);

				term.uniFromValue = new DateTime(2027, 3, 2);
				term.uniTabSameValue = false;
				// With uniTabSameValue off, Tab leaves the to date alone even after an edit; once
				// it is on, Tab copies 2027-03-02.
				PressTab(term);
				Assert.Equal(to, term.uniToValue);
				term.uniTabSameValue = true;
				PressTab(term);
				Assert.Equal(new DateTime(2027, 3, 2), term.uniToValue);
			}
		}

		[Fact]
		public void TheDateBoxesShowTheirStyleAndKeepALockedValue()
		{
			using (Screen s = new Screen())
			{
				uniDateTerm term = s.View.dtTerm;
				term.Style = DateTime_Style.YYYYMM;
				// The YYYYMM style uses the yyyy-MM format, so 1 April 2027 shows as "2027-04".
				Assert.Equal("yyyy-MM", term.uniDateTimeT.FormatString);
				term.uniToValue = new DateTime(2027, 4, 1);
				Assert.Equal("2027-04", term.uniDateTimeT.Text);

				term.LockedField = true;
				Assert.Equal("Lock", term.uniDateTimeF.StyleSetName);
				Assert.False(term.uniDateTimeT.TabStop);
				// The user's pick is taken back while locked.
				((DateTimePicker)term.uniDateTimeT).Value = new DateTime(2027, 5, 1);
				Assert.Equal(new DateTime(2027, 4, 1), term.uniToValue);
				term.LockedField = false;
				term.RequiredField = true;
				// Once unlocked and marked required, the picker takes the Required style and keeps
				// a new pick.
				Assert.Equal("Required", term.uniDateTimeT.StyleSetName);
				((DateTimePicker)term.uniDateTimeT).Value = new DateTime(2027, 5, 1);
				Assert.Equal(new DateTime(2027, 5, 1), term.uniToValue);
			}
		}
	}
}
