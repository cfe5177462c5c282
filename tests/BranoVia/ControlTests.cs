/*
 * Exercises the touch controls one at a time: each test builds a control, drives it through the
 * Touch helpers or by setting properties, and asserts on the values, events and colours that
 * follow. Several tests reach private members by name, such as the keyboard's key list and child
 * controls looked up as "textBox1" or "tButton1", so renaming those members breaks the tests
 * rather than the controls. Press and NumericKey find a key by its caption and touch it. Press
 * serves both the standalone keyboard and the one inside the text popup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BranoVia;
using Xunit;

namespace Tests.BranoVia
{
	/// <summary>
	/// Tests in the same xUnit collection run one after another, never in parallel with each other.
	/// </summary>
	[Collection("BranoVia")]
	public class ControlTests
	{
		[Fact]
		public void ButtonClickIsRaisedByATouch()
		{
			TButton oButton = new TButton();
			object oSender = null;
			// The handler stores the sender, so the assert below proves that the button passes
			// itself, not an inner child, as the sender of ButtonClick.
			oButton.ButtonClick += delegate (object s, EventArgs e) { oSender = s; };
			Touch.Click(oButton);
			Assert.Same(oButton, oSender);
		}

		[Fact]
		public void LabelPaintsItsBordersAndText()
		{
			TLabel oLabel = new TLabel();
			oLabel.Size = new Size(120, 40);
			oLabel.BorderBackColor = Color.White;
			oLabel.BorderColor = Color.Red;
			oLabel.BorderLeft = true;
			oLabel.ForeColor = Color.Black;
			oLabel.TextAlign = ContentAlignment.MiddleCenter;
			oLabel.Value = "작업지시";
			using (Bitmap oShot = new Bitmap(120, 40))
			{
				oLabel.DrawToBitmap(oShot, new Rectangle(0, 0, 120, 40));
				// Only the left border is switched on. The middle of the left edge must be the red
				// border, and the rightmost column, which has no border, must show the white
				// BorderBackColor.
				Assert.Equal(Color.Red.ToArgb(), oShot.GetPixel(0, 20).ToArgb());
				Assert.Equal(Color.White.ToArgb(), oShot.GetPixel(119, 20).ToArgb());
				int nInk = 0;
				// The scan skips three pixels on each side so that border pixels are not counted.
				// A pixel counts as ink when its red channel is under 100. Both white and red have
				// a red channel of 255, so only the black text can pass, and more than 50 such
				// pixels shows that the text was drawn.
				for (int x = 3; x < 117; x++)
					for (int y = 0; y < 40; y++)
						if (oShot.GetPixel(x, y).R < 100) nInk++;
				Assert.True(nInk > 50);
			}
		}

		[Fact]
		public void KeyboardKeysEditTheValueAndEnterIsRaisedAlone()
		{
			TKeyboard oKeyboard = new TKeyboard();
			oKeyboard.Size = new Size(987, 414);
			int nEdits = 0, nEnters = 0;
			oKeyboard.EditValue += delegate { nEdits++; };
			oKeyboard.EnterKeyDown += delegate { nEnters++; };

			// Three character keys and one removal make four EditValue events: "A", "A7", "A7B",
			// then "A7".
			Press(oKeyboard, "A");
			Press(oKeyboard, "7");
			Press(oKeyboard, "B");
			Assert.Equal("A7B", oKeyboard.Value);
			Press(oKeyboard, "지움");
			Assert.Equal("A7", oKeyboard.Value);
			Assert.Equal(4, nEdits);

			// Enter raises only EnterKeyDown. The edit count stays at 4 and the value is left as
			// it was.
			Press(oKeyboard, "엔터 Enter");
			Assert.Equal(1, nEnters);
			Assert.Equal(4, nEdits);
			Assert.Equal("A7", oKeyboard.Value);

			// This key empties the whole value, while the key above removes only the last
			// character.
			Press(oKeyboard, "삭제");
			Assert.Equal("", oKeyboard.Value);
		}

		private static void Press(TKeyboard oKeyboard, string szKey)
		{
			// The keys are read from the private field s_KeyLists. If that field is renamed,
			// GetField returns null and GetValue throws NullReferenceException.
			CKey[] oKeys = (CKey[])typeof(TKeyboard).GetField("s_KeyLists", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oKeyboard);
			// Array.Find returns null when no key has that caption, so a wrong caption fails on
			// the next line.
			CKey oKey = Array.Find(oKeys, k => k.Key == szKey);
			// The touch lands on the centre of the key, using integer division. For example, a key
			// at (10, 20) with size 60×40 is touched at (40, 40).
			Touch.Down(oKeyboard, oKey.Location.X + oKey.Size.Width / 2, oKey.Location.Y + oKey.Size.Height / 2);
		}

		[Fact]
		public void CalendarDayTouchSelectsThatDate()
		{
			TCalendar oCalendar = new TCalendar();
			oCalendar.Value = new DateTime(2024, 2, 10);
			object oSender = null;
			oCalendar.DateSelected += delegate (object s, EventArgs e) { oSender = s; };

			// February 2024 starts on a Thursday: cell 10 is the 6th, cell 1 the Sunday before, 28 January.
			Touch.Click(Touch.Find<Label>(oCalendar, "labDay10"));
			Assert.Same(oCalendar, oSender);
			// Touching a cell sets Value to the date in that cell. As cell 1 shows, this works
			// even when the date lies outside the month on display.
			Assert.Equal(new DateTime(2024, 2, 6), oCalendar.Value);
			Touch.Click(Touch.Find<Label>(oCalendar, "labDay1"));
			Assert.Equal(new DateTime(2024, 1, 28), oCalendar.Value);
		}

		[Fact]
		public void CalendarMarksTodayApartFromTheChosenDay()
		{
			TCalendar oCalendar = new TCalendar();
			// The chosen day is the first of the current month, or the second when today is the
			// first. It is therefore always in this month and never equal to today.
			DateTime dtOther = DateTime.Today.Day == 1 ? DateTime.Today.AddDays(1) : DateTime.Today.AddDays(1 - DateTime.Today.Day);
			oCalendar.Value = dtOther;
			// The grid has 42 day cells, six weeks of seven days, and each cell's Tag holds its
			// date. The today colour is checked before the chosen-day colour.
			for (int i = 1; i <= 42; i++)
			{
				Label oDay = Touch.Find<Label>(oCalendar, "labDay" + i);
				if ((DateTime)oDay.Tag == DateTime.Today) Assert.Equal(Color.OrangeRed, oDay.BackColor);
				else if ((DateTime)oDay.Tag == dtOther) Assert.Equal(Color.GreenYellow, oDay.BackColor);
				else Assert.Equal(Color.White, oDay.BackColor);
			}
		}

		[Fact]
		public void NumericUpDownStepsByIncrementWithinItsLimits()
		{
			TNumericUpDown oNumeric = new TNumericUpDown();
			oNumeric.Maximum = 20;
			oNumeric.Minimum = 10;
			oNumeric.Increment = 4;
			oNumeric.Value = "18";
			TButton oPlus = Touch.Find<TButton>(oNumeric, "tButton1");
			TButton oMinus = Touch.Find<TButton>(oNumeric, "tButton2");

			// The values are Minimum 10, Maximum 20, Increment 4 and Value 18. Plus gives 22,
			// clamped to 20. Minus twice gives 16 and then 12. One more Minus gives 8, clamped to
			// 10.
			Touch.Click(oPlus);
			Assert.Equal(20, oNumeric.ValueInt);
			Touch.Click(oMinus);
			Touch.Click(oMinus);
			Assert.Equal(12, oNumeric.ValueInt);
			Touch.Click(oMinus);
			Assert.Equal(10, oNumeric.ValueInt);
		}

		[Fact]
		public void NumericUpDownClampsATypedValueOnEnter()
		{
			TNumericUpDown oNumeric = new TNumericUpDown();
			oNumeric.Maximum = 20;
			int nEnters = 0;
			oNumeric.EnterKeyDown += delegate { nEnters++; };
			oNumeric.Value = "50";
			// The value 50 is over the Maximum of 20. Enter brings it down to 20 and raises
			// EnterKeyDown once.
			Touch.Key(Touch.Find<MaskedTextBox>(oNumeric, "textBox1"), Keys.Return);
			Assert.Equal("20", oNumeric.Value);
			Assert.Equal(1, nEnters);

			// A Maximum under the Minimum takes the Minimum down with it.
			oNumeric.Minimum = 15;
			oNumeric.Maximum = 5;
			Assert.Equal(5, oNumeric.Minimum);
		}

		[Fact]
		public void NumericUpDownClampsADigitTypedAfterAGapOnEnter()
		{
			TNumericUpDown oNumeric = new TNumericUpDown();
			oNumeric.Maximum = 100;
			oNumeric.Value = "10";
			MaskedTextBox oBox = Touch.Find<MaskedTextBox>(oNumeric, "textBox1");
			// The caret is placed at 5, past the two digits of "10", so the '3' lands after a gap
			// in the masked text. Enter then leaves the value at the Maximum of 100.
			oBox.SelectionStart = 5;
			Touch.Type(oBox, '3');
			Touch.Key(oBox, Keys.Return);
			Assert.Equal("100", oNumeric.Value);
		}

		[Fact]
		public void NumericUpDownValueChangedSeesThePlainNumberTyped()
		{
			TNumericUpDown oNumeric = new TNumericUpDown();
			oNumeric.Value = "10";
			MaskedTextBox oBox = Touch.Find<MaskedTextBox>(oNumeric, "textBox1");
			string szSeen = null;
			oNumeric.ValueChanged += delegate { szSeen = oNumeric.Value + "/" + oNumeric.ValueInt; };
			// The caret goes right after "10", so the typed '5' makes 105. The handler records
			// Value and ValueInt while ValueChanged runs, which proves both already hold 105 when
			// the event fires.
			oBox.SelectionStart = 2;
			Touch.Type(oBox, '5');
			Assert.Equal("105/105", szSeen);
		}

		[Fact]
		public void CheckBoxValueAndValueCharFollowATouch()
		{
			TCheckBox oCheck = new TCheckBox();
			oCheck.ValueChar_Check = "1";
			oCheck.ValueChar_unCheck = "0";
			int nChanges = 0;
			oCheck.CheckedChange += delegate { nChanges++; };
			PictureBox oBox = Touch.Find<PictureBox>(oCheck, "pictureBox1");

			// A touch on the picture toggles the box. Value becomes 1, and ValueChar takes
			// ValueChar_Check or ValueChar_unCheck to match. Each toggle raises CheckedChange
			// once.
			Touch.Click(oBox);
			Assert.Equal(1, oCheck.Value);
			Assert.Equal("1", oCheck.ValueChar);
			Assert.True(oCheck.Checked);
			Touch.Click(oBox);
			Assert.Equal("0", oCheck.ValueChar);
			Assert.Equal(2, nChanges);

			// Value 2 is the disabled "clear" state: a touch changes nothing.
			oCheck.Value = 2;
			Touch.Click(oBox);
			Assert.Equal(2, oCheck.Value);
			Assert.Equal(2, nChanges);
		}

		[Fact]
		public void CheckBoxBorderLeftMovesTheCaptionToo()
		{
			TCheckBox oCheck = new TCheckBox();
			oCheck.BorderLeft = true;
			// The caption label's left margin follows BorderLeft: 2 when it is set and 0 when it
			// is cleared.
			Assert.Equal(2, Touch.Find<TLabel>(oCheck, "tLabel1").Margin.Left);
			oCheck.BorderLeft = false;
			Assert.Equal(0, Touch.Find<TLabel>(oCheck, "tLabel1").Margin.Left);
		}

		/// <summary>
		/// Codes is a three-row code/name table used by both combo tests.
		/// </summary>
		private static DataTable Codes()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("code");
			dt.Columns.Add("name");
			dt.Rows.Add("C1", "하나");
			dt.Rows.Add("C2", "둘");
			dt.Rows.Add("C3", "셋");
			return dt;
		}

		[Fact]
		public void ComboFillsFromATableAndGivesTheChosenRowsValue()
		{
			TCombo oCombo = new TCombo();
			// After DataSource and ValueMember are set, the first row is selected, so Value reads
			// "C1" at once.
			oCombo.Clear();
			oCombo.DataSource = Codes();
			oCombo.ValueMember = "code";
			oCombo.DisplayMember = "name";
			Assert.Equal("C1", oCombo.Value);

			oCombo.SelectedIndex = 2;
			Assert.Equal("C3", oCombo.Value);
			// The caption label shows the DisplayMember of the selected row. Setting Value looks
			// up the row with that code and selects it.
			Assert.Equal("셋", Touch.Find<TLabel>(oCombo, "tLabel1").Value);
			oCombo.Value = "C2";
			Assert.Equal(1, oCombo.SelectedIndex);
			Assert.Equal("둘", Touch.Find<TLabel>(oCombo, "tLabel1").Value);
		}

		[Fact]
		public void ComboRefusesARowItHasNot()
		{
			TCombo oCombo = new TCombo();
			oCombo.DataSource = Codes();
			oCombo.ValueMember = "code";
			// There are three rows, so index 3 is out of range. It throws and leaves the selection
			// at 0.
			Assert.Throws<ArgumentOutOfRangeException>(() => oCombo.SelectedIndex = 3);
			Assert.Equal(0, oCombo.SelectedIndex);

			// A code the table does not hold deselects everything: the index becomes -1 and Value
			// becomes empty.
			oCombo.Value = "C9";
			Assert.Equal(-1, oCombo.SelectedIndex);
			Assert.Equal("", oCombo.Value);
			oCombo.Clear();
			// After Clear, even index 0 is out of range.
			Assert.Throws<ArgumentOutOfRangeException>(() => oCombo.SelectedIndex = 0);
		}

		[Fact]
		public void TimeRoundJoinsItsFieldsAndTheDialWritesTheChosenOne()
		{
			TTimeRound oTime = new TTimeRound();
			oTime.Size = new Size(257, 282);
			oTime.Value = "8:30";
			Assert.Equal("8:30", oTime.Value);
			int nChanges = 0;
			oTime.ValueChanged += delegate { nChanges++; };

			// The first field is chosen; a touch on the dial's right side is a quarter of 60.
			TNumericRound oDial = Touch.Find<TNumericRound>(oTime, "tNumericRound1");
			// The dial's right edge is a quarter of its range of 60, which is 15, and it goes into
			// the first field: 8 becomes 15.
			Touch.Down(oDial, oDial.Width - 1, oDial.Height / 2);
			Assert.Equal("15:30", oTime.Value);
			Assert.True(nChanges > 0);

			// Typing in the second field raises ValueChanged too.
			nChanges = 0;
			// Setting the second field's Value directly also raises the outer ValueChanged,
			// exactly once.
			Touch.Find<TNumericUpDown>(oTime, "tNumericUpDown2").Value = "45";
			Assert.Equal("15:45", oTime.Value);
			Assert.Equal(1, nChanges);
		}

		[Fact]
		public void TimeRoundTappedFieldIsTheOneTheDialWrites()
		{
			TTimeRound oTime = new TTimeRound();
			oTime.Size = new Size(257, 282);
			oTime.Value = "8:30";
			TNumericRound oDial = Touch.Find<TNumericRound>(oTime, "tNumericRound1");

			// Tapping the second field's text box moves the dial to that field, so the same
			// right-edge touch now writes 15 there.
			Touch.Click(Touch.Find<MaskedTextBox>(Touch.Find<TNumericUpDown>(oTime, "tNumericUpDown2"), "textBox1"));
			Touch.Down(oDial, oDial.Width - 1, oDial.Height / 2);
			Assert.Equal("8:15", oTime.Value);

			Touch.Click(Touch.Find<MaskedTextBox>(Touch.Find<TNumericUpDown>(oTime, "tNumericUpDown1"), "textBox1"));
			// The bottom centre of the dial is half of 60, which is 30. After the first field is
			// tapped, that value goes into the first field.
			Touch.Down(oDial, oDial.Width / 2, oDial.Height - 1);
			Assert.Equal("30:15", oTime.Value);
		}

		[Fact]
		public void DialWithoutRangeTakesNoTouch()
		{
			TNumericRound oDial = new TNumericRound();
			oDial.ValueMaxInt = 0;
			oDial.Value = "";
			int nChanges = 0;
			oDial.ValueChanged += delegate { nChanges++; };
			// With ValueMaxInt at 0 the dial has no range. The touch changes nothing and raises no
			// event.
			Touch.Down(oDial, oDial.Width - 1, oDial.Height / 2);
			Assert.Equal(0, oDial.ValueInt);
			Assert.Equal(0, nChanges);
		}

		[Fact]
		public void ProgressBarRateIsValueOverMaxCappedAtOne()
		{
			TProgressBar oBar = new TProgressBar();
			oBar.ValueMax = 200;
			oBar.Value = 50;
			// ValueRate is Value / ValueMax. 50/200 gives 0.25 and 50/100 gives 0.5. 300/100 gives
			// 3, which is capped at 1. A ValueMax of 0 gives 0 rather than a division by zero.
			Assert.Equal(0.25M, oBar.ValueRate);
			oBar.ValueMax = 100;
			Assert.Equal(0.5M, oBar.ValueRate);
			oBar.Value = 300;
			Assert.Equal(1M, oBar.ValueRate);
			oBar.ValueMax = 0;
			Assert.Equal(0M, oBar.ValueRate);
		}

		[Fact]
		public void OpenComboWithoutDefaultPopupLeavesThePopupToItsOwner()
		{
			TOpenCombo oCombo = new TOpenCombo();
			int nOpens = 0, nEnters = 0;
			oCombo.OpenPopup += delegate { nOpens++; };
			oCombo.EnterKeyDown += delegate { nEnters++; };
			// Without a default popup, the button raises OpenPopup for the owner to handle and
			// does not raise EnterKeyDown.
			Touch.Click(Touch.Find<TButton>(oCombo, "button1"));
			Assert.Equal(1, nOpens);
			Assert.Equal(0, nEnters);

			oCombo.Value = "AB-1";
			// After Enter, ValueName reads the same as Value until it is set on its own.
			Touch.Key(Touch.Find<TextBox>(oCombo, "textBox1"), Keys.Return);
			Assert.Equal(1, nEnters);
			Assert.Equal("AB-1", oCombo.ValueName);
			// The name shown keeps the value apart.
			oCombo.ValueName = "배관 AB";
			Assert.Equal("AB-1", oCombo.Value);
			Assert.Equal("배관 AB", oCombo.ValueName);
		}

		[Fact]
		public void NumericPopupEditsAtTheCaretAndEnterConfirms()
		{
			using (frmEditNumeric f = new frmEditNumeric())
			{
				f.Value = "12";
				// Starting from "12", the removal key drops the "2". Then "5", "." and "0" are
				// inserted at the caret, which gives "15.0". The dialog stays open, with
				// DialogResult None, until Enter sets OK.
				Touch.Click(NumericKey(f, "지움"));
				Touch.Click(NumericKey(f, "5"));
				Touch.Click(NumericKey(f, "."));
				Touch.Click(NumericKey(f, "0"));
				Assert.Equal("15.0", f.Value);
				Assert.Equal(DialogResult.None, f.DialogResult);
				Touch.Click(NumericKey(f, "엔터 Enter"));
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
		}

		[Fact]
		public void NumericPopupCloseMarkCancels()
		{
			using (frmEditNumeric f = new frmEditNumeric())
			{
				f.Value = "7";
				Touch.Click(NumericKey(f, "삭제"));
				Assert.Equal("", f.Value);
				WindowsForm oTitle = Touch.Find<WindowsForm>(f, "windowsForm1");
				// A click near the left end of the title bar leaves DialogResult at None. Only a
				// click 10 px from its right edge sets Cancel.
				Touch.MouseClick(oTitle, 10, 10);
				Assert.Equal(DialogResult.None, f.DialogResult);
				Touch.MouseClick(oTitle, oTitle.Width - 10, 10);
				Assert.Equal(DialogResult.Cancel, f.DialogResult);
			}
		}

		private static TButton NumericKey(frmEditNumeric f, string szCaption)
		{
			// Every child of tableLayoutPanel1 is cast to TButton, so any other kind of control
			// there makes the cast throw. When no caption matches, the method returns null.
			foreach (Control c in Touch.Find<TableLayoutPanel>(f, "tableLayoutPanel1").Controls)
				if (((TButton)c).Caption == szCaption) return (TButton)c;
			return null;
		}

		[Fact]
		public void TextPopupFollowsItsKeyboardAndEnterConfirms()
		{
			using (frmEditText f = new frmEditText())
			{
				f.Value = "X";
				TKeyboard oKeyboard = Touch.Find<TKeyboard>(f, "tKeyboard1");
				// A key on the embedded keyboard updates both the popup's Value and its text box,
				// and the keyboard's Enter confirms the popup with OK.
				Press(oKeyboard, "9");
				Assert.Equal("X9", f.Value);
				Assert.Equal("X9", Touch.Find<TextBox>(f, "textBox1").Text);
				Press(oKeyboard, "엔터 Enter");
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
		}
	}
}
