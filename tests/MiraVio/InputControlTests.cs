/*
 * Checks how the input controls on a test screen behave. It covers which panel list each control
 * joins and how values pass through their value entries. It also covers when a control turns
 * dirty, how required and locked styles block input, when the value-changed event fires, and when
 * Enter runs a query. Each test builds a fresh Screen in a using block so it is disposed
 * afterwards. Controls are driven through their properties, through Screen.Edit, or through
 * Screen.Raise, which is given a handler name and event args.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.DataAuthentication;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class InputControlTests
	{
		[Fact]
		public void ControlsJoinTheConditionOrDataListOfTheirPanel()
		{
			using (Screen s = new Screen())
			{
				// Assert.Equal on sequences compares element by element, so both lists must hold
				// the controls in exactly this order, not just the same members.
				Assert.Equal(new IUniInputControl[] { s.View.txtItemCd, s.View.chkUse, s.View.rdoKind, s.View.mskDate, s.View.cboLine, s.View.dtTerm, s.View.popSupplier }, s.View.AllConditionInputControls);
				Assert.Equal(new IUniInputControl[] { s.View.txtItemNm, s.View.mskDate2, s.View.rtfRemark, s.View.picItem, s.View.webEditor, s.View.cboUnit, s.View.treeMenu, s.View.calWork, s.View.popUnit, s.View.bcpSupplier, s.View.grdItem }, s.View.AllDataInputControls);
				// A control in no panel at all counts as data.
				uniTextBox loose = new uniTextBox { Name = "txtLoose" };
				// uni_Init ties the control to the view even though it sits in no panel, which is
				// what makes it show up in the data list.
				loose.uni_Init(s.View);
				Assert.Contains(loose, s.View.AllDataInputControls);
			}
		}

		[Fact]
		public void ValuesSetThroughTheValueEntryAreReadBack()
		{
			using (Screen s = new Screen())
			{
				var cases = new Dictionary<IUniInputControl, object>
				{
					{ s.View.txtItemCd, "A100" }, { s.View.mskDate, "2024-01-31" }, { s.View.chkUse, true }, { s.View.rdoKind, "M" },
					{ s.View.webEditor, "<p>내용</p>" }
				};
				foreach (var c in cases)
				{
					IValueEntry entry = c.Key.uni_GetValueEntry();
					// Index 0 is the plain value for these controls, so whatever is set must come
					// back equal, including the bool for the check box.
					entry.SetValue(0, c.Value);
					Assert.Equal(c.Value, entry.GetValue(0));
				}
				// Setting the value M on the radio selects the option whose displayed text is
				// checked here.
				Assert.Equal("원자재", s.View.rdoKind.Text);
				IValueEntry rtf = s.View.rtfRemark.uni_GetValueEntry();
				// For the remark box, index 1 takes plain text, while index 0 returns the RTF
				// markup, as the contains check on \rtf shows.
				rtf.SetValue(1, "비고 내용");
				Assert.Equal("비고 내용", rtf.GetValue(1));
				Assert.Contains("\\rtf", (string)rtf.GetValue(0));
				// The picture box offers no value entry at all.
				Assert.Null(s.View.picItem.uni_GetValueEntry());
			}
		}

		[Fact]
		public void AChangeSinceTheVirginValueMakesTheControlDirty()
		{
			using (Screen s = new Screen())
			{
				IUniInputControl[] inputs = { s.View.txtItemCd, s.View.chkUse, s.View.rdoKind, s.View.mskDate, s.View.txtItemNm, s.View.rtfRemark, s.View.picItem };
				// The control name is passed as the failure message, so a failing loop names the
				// control.
				foreach (IUniInputControl c in inputs) Assert.False(c.uni_IsDirty, c.Name);
				s.View.txtItemCd.Text = "A200";
				s.View.chkUse.Checked = true;
				s.View.rdoKind.CheckedIndex = 1;
				s.View.mskDate.Text = "20240201";
				s.View.txtItemNm.Text = "너트";
				s.View.rtfRemark.Text = "변경";
				// The picture box's snapshot was empty: an image given now is a change too.
				s.View.picItem.Image = new System.Drawing.Bitmap(4, 4);
				foreach (IUniInputControl c in inputs) Assert.True(c.uni_IsDirty, c.Name);
				// uni_TakeVirgin makes the current value the new snapshot, so every control reads
				// clean again.
				foreach (IUniInputControl c in inputs) c.uni_TakeVirgin();
				foreach (IUniInputControl c in inputs) Assert.False(c.uni_IsDirty, c.Name);
			}
		}

		[Fact]
		public void RequiredAndLockedFieldsTakeTheirStyles()
		{
			using (Screen s = new Screen())
			{
				uniTextBox txt = s.View.txtItemNm;
				Assert.Equal("Required", txt.StyleSetName);
				txt.LockedField = true;
				// Locking switches the style from Required to Lock and makes the box read-only;
				// unlocking restores both, because the field is still required.
				Assert.Equal("Lock", txt.StyleSetName);
				Assert.True(txt.ReadOnly);
				txt.LockedField = false;
				Assert.Equal("Required", txt.StyleSetName);
				Assert.False(txt.ReadOnly);

				uniCheckBox chk = s.View.chkUse;
				chk.RequiredField = true;
				Assert.Equal("Required", chk.StyleSetName);
				chk.LockedField = true;
				Assert.Equal("Lock", chk.StyleSetName);
				MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
				Screen.Raise(chk, "OnMouseDown", left);
				Screen.Raise(chk, "OnClick", System.EventArgs.Empty);
				Screen.Raise(chk, "OnMouseUp", left);
				Screen.Raise(chk, "OnKeyUp", new KeyEventArgs(Keys.Space));
				// While locked, neither the mouse down, click and up sequence nor a Space key-up
				// toggles the box.
				Assert.False(chk.Checked);
				chk.LockedField = false;
				Screen.Raise(chk, "OnKeyUp", new KeyEventArgs(Keys.Space));
				// Once unlocked, a single Space key-up is enough to check it.
				Assert.True(chk.Checked);

				uniRadioButton rdo = s.View.rdoKind;
				rdo.LockedField = true;
				rdo.CheckedIndex = 1;
				// A locked radio ignores the new index and stays on 0.
				Assert.Equal(0, rdo.CheckedIndex);
			}
		}

		[Fact]
		public void ValueChangedIsRaisedOnlyAfterTheViewAcceptsTheValue()
		{
			using (Screen s = new Screen())
			{
				List<string> changed = new List<string>();
				s.View.txtItemNm.uniValueChanged += delegate { changed.Add(s.View.txtItemNm.Text); };
				// Registers a rule for txtItemNm; the asserts below show that 볼트 is accepted and
				// 와셔 is rejected.
				s.View.AllAuthObjects.Add(new AuthenticationObject("txtItemNm", "볼트", "너트"));
				s.Edit(s.View.txtItemNm, "볼트");
				s.Edit(s.View.txtItemNm, "볼트");
				// The second identical edit changes nothing, so only one event is recorded.
				Assert.Equal(new[] { "볼트" }, changed);
				// A value the view rejects is cleared and raises nothing.
				s.Edit(s.View.txtItemNm, "와셔");
				Assert.Equal("", s.View.txtItemNm.Text);
				Assert.Equal(new[] { "볼트" }, changed);
				// The remark box raises it when it is left changed.
				s.View.rtfRemark.uniValueChanged += delegate { changed.Add(s.View.rtfRemark.Text); };
				s.Edit(s.View.rtfRemark, "비고");
				Assert.Equal(new[] { "볼트", "비고" }, changed);
			}
		}

		[Fact]
		public void EnterRunsTheQueryOnlyInTheConditionPanel()
		{
			using (Screen s = new Screen())
			{
				s.View.txtItemCd.Text = "A100";
				Screen.Raise(s.View.txtItemCd, "OnKeyPress", new KeyPressEventArgs('\r'));
				Screen.Raise(s.View.rdoKind, "OnKeyPress", new KeyPressEventArgs('\r'));
				// Enter in each of the two condition controls logs one Query, and the status label
				// shows the entered code.
				Assert.Equal(new[] { "Query", "Query" }, s.View.CommandLog);
				Assert.Equal("조회: A100", s.View.lblStatus.Text);

				s.View.txtItemNm.QueryIfEnterKeyPressed = true;
				Screen.Raise(s.View.txtItemNm, "OnKeyPress", new KeyPressEventArgs('\r'));
				Screen.Raise(s.View.txtItemCd, "OnKeyPress", new KeyPressEventArgs('a'));
				// Enter in a data-panel control does not query even with QueryIfEnterKeyPressed
				// set, and a plain character does not query either, so the count stays 2.
				Assert.Equal(2, s.View.CommandLog.Count);
			}
		}
	}
}
