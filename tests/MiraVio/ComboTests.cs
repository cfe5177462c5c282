/*
 * Checks the combo control. Entries that the data authority withholds are removed from bound
 * tables at load, or from item lists each time the list drops down. The value entry keeps value,
 * index and text in step, and the Required and Lock styles follow the flags. Enter runs a query
 * only from the condition combo. The authority for "cboPlain" is registered as "CBOPLAIN" and
 * still applies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.DataAuthentication;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class ComboTests
	{
		private static string[] Shown(uniCombo combo)
		{
			List<string> texts = new List<string>();
			// Reads the base ComboBox item list, whose ToString gives the text shown for each
			// item.
			for (int i = 0; i < ((ComboBox)combo).Items.Count; i++) texts.Add(((ComboBox)combo).Items[i].ToString());
			return texts.ToArray();
		}

		private static void DropDown(uniCombo combo)
		{
			// OnDropDown is protected, so it is invoked by reflection to run the filtering that a
			// real drop-down triggers.
			typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void TheListsHoldOnlyTheCodesTheUserMaySee()
		{
			using (Screen s = new Screen())
			{
				// Bound unit codes: the rows the user may not see leave the table at load.
				uniCombo unit = s.View.cboUnit;
				Assert.Equal(new[] { "개", "킬로그램", "박스" }, Shown(unit));
				Assert.Equal(3, ((DataTable)unit.DataSource).Rows.Count);

				// Line items: filtered each time the list drops down.
				uniCombo line = s.View.cboLine;
				// Before the drop-down all three line items are present; afterwards one has been
				// filtered out.
				Assert.Equal(3, line.Items.Count);
				DropDown(line);
				Assert.Equal(new[] { "압출 1라인", "가류 라인" }, Shown(line));

				IValueEntry entry = unit.uni_GetValueEntry();
				Assert.Equal(new[] { "Value", "SelectedIndex", "SelectedText" }, entry.PropertyNames);
				Assert.False(unit.uni_IsDirty);
				// Setting the Value "KG" selects index 1 and its display text. Setting the display
				// text "박스" selects the value "BOX" in the other direction.
				entry.SetValue(0, "KG");
				Assert.Equal(1, entry.GetValue(1));
				Assert.Equal("킬로그램", entry.GetValue(2));
				Assert.True(unit.uni_IsDirty);
				entry.SetValue(2, "박스");
				Assert.Equal("BOX", entry.GetValue(0));
			}
		}

		[Fact]
		public void TheAuthorityFiltersOnTheCodeColumnElseMinorCdElseTheFirst()
		{
			using (Screen s = new Screen())
			{
				DataSet ds = new DataSet();
				DataTable codes = ds.Tables.Add("codes");
				codes.Columns.Add("name");
				codes.Columns.Add("code");
				codes.Rows.Add("개", "EA");
				codes.Rows.Add("미터", "M");
				DataTable plain = new DataTable();
				plain.Columns.Add("unit");
				plain.Rows.Add("EA");
				plain.Rows.Add("M");
				// cboCode is limited to M and CBOPLAIN to EA; cboFree has no authority entry, so
				// it keeps both rows.
				s.View.AllAuthObjects.Add(new AuthenticationObject("cboCode", "M"));
				s.View.AllAuthObjects.Add(new AuthenticationObject("CBOPLAIN", "EA"));

				uniCombo byCode = new uniCombo { Name = "cboCode", DataSource = ds, DataMember = "codes", ValueMember = "code", DisplayMember = "name" };
				uniCombo byFirst = new uniCombo { Name = "cboPlain", DataSource = plain };
				uniCombo free = new uniCombo { Name = "cboFree", DataSource = plain.Copy() };
				s.View.pnlData.Controls.AddRange(new Control[] { byCode, byFirst, free });
				foreach (uniCombo c in new[] { byCode, byFirst, free })
				{
					c.uni_Init(s.View);
					// Each combo is initialised and then loaded, and the authority filter is in
					// place once uni_Load returns.
					c.uni_Load();
				}
				// cboCode filters on its ValueMember "code" column. cboPlain has no value member,
				// so it filters on its first column, "unit".
				Assert.Equal(new[] { "미터" }, Shown(byCode));
				Assert.Equal(new[] { "EA" }, Shown(byFirst));
				Assert.Equal(new[] { "EA", "M" }, Shown(free));
			}
		}

		[Fact]
		public void RequiredAndLockedCombosTakeTheirStyles()
		{
			using (Screen s = new Screen())
			{
				uniCombo unit = s.View.cboUnit;
				Assert.Equal("Required", unit.StyleSetName);
				unit.LockedField = true;
				// Locked takes precedence over Required: the style stays Lock after Required is
				// cleared. Clearing Locked then gives Default, since Required is now off.
				Assert.Equal("Lock", unit.StyleSetName);
				Assert.True(unit.ReadOnly);
				Assert.False(unit.TabStop);
				unit.RequiredField = false;
				Assert.Equal("Lock", unit.StyleSetName);
				unit.LockedField = false;
				Assert.Equal("Default", unit.StyleSetName);
				Assert.False(unit.ReadOnly);
				Assert.True(unit.TabStop);
			}
		}

		[Fact]
		public void EnterRunsTheQueryFromTheConditionComboOnly()
		{
			using (Screen s = new Screen())
			{
				Screen.Raise(s.View.cboLine, "OnKeyPress", new KeyPressEventArgs('\r'));
				Screen.Raise(s.View.cboLine, "OnKeyPress", new KeyPressEventArgs('a'));
				Screen.Raise(s.View.cboUnit, "OnKeyPress", new KeyPressEventArgs('\r'));
				// Only the Enter on cboLine logs a query; the letter key and the Enter on cboUnit
				// add nothing.
				Assert.Equal(new[] { "Query" }, s.View.CommandLog);
			}
		}
	}
}
