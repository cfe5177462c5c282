/*
 * Checks DD's translation of form texts, grid headers and single strings from the public, program,
 * system and message tables of a client dictionary database. The Dictionary helper points the user
 * connection at a new database file once per run, and Use only switches the language. Every test
 * calls Use first, which also runs that setup before any lookup. MakeForm builds a small form
 * whose texts and headers the tests compare after each change.
 */
using System.IO;
using System.Windows.Forms;
using global::PririRix;
using global::PririRix.nsGlobal;
using Xunit;

namespace Tests.PririRix
{
	/// <summary>
	/// DataBaseClient keeps its first connection, so every dictionary test uses one new Client.mdb,
	/// built from 001's Client.sql beside the program.
	/// </summary>
	static class Dictionary
	{
		/// <summary>
		/// Runs once, the first time Use is called, creating a new temporary folder for the
		/// database file.
		/// </summary>
		static Dictionary()
		{
			string szDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			Global.szDBUserConnectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path.Combine(szDir, "Client.mdb") + "; User ID=;Password=;";
		}

		public static void Use(string pLANG_CD)
		{
			Global.LANG_CD = pLANG_CD;
		}
	}

	[Collection("PririRix")]
	public class DictionaryTests
	{
		/// <summary>
		/// Hands back the label, button, panel label and grid so the test can read their texts
		/// after translation.
		/// </summary>
		private static Form MakeForm(out Label pLabel, out Button pButton, out Label pInPanel, out DataGridView pGrid)
		{
			Form oForm = new Form();
			oForm.Text = "작업지시";
			pLabel = new Label();
			pLabel.Text = "품목";
			pButton = new Button();
			pButton.Text = "조회";
			Panel oPanel = new Panel();
			pInPanel = new Label();
			pInPanel.Text = "수량";
			oPanel.Controls.Add(pInPanel);
			pGrid = new DataGridView();
			pGrid.Columns.Add("ITEM_CD", "품목");
			pGrid.Columns.Add("QTY", "수량");
			pGrid.Columns.Add("REMARK", "비고");
			oForm.Controls.AddRange(new Control[] { pLabel, pButton, oPanel, pGrid });
			return oForm;
		}

		[Fact]
		public void FormControlsAndGridHeadersAreTranslated()
		{
			Label oLabel, oInPanel;
			Button oButton;
			DataGridView oGrid;
			Form oForm = MakeForm(out oLabel, out oButton, out oInPanel, out oGrid);
			Dictionary.Use("EN");
			// Only public texts are used. The label inside the panel keeps its text while the same
			// word as a grid header is translated, and a header with no entry stays as it was.
			DD.PubChange_Form(oForm);
			Assert.Equal("Work Order", oForm.Text);
			Assert.Equal("Item", oLabel.Text);
			Assert.Equal("Search", oButton.Text);
			Assert.Equal("수량", oInPanel.Text);
			Assert.Equal(new[] { "Item", "Quantity", "비고" }, new[] { oGrid.Columns[0].HeaderText, oGrid.Columns[1].HeaderText, oGrid.Columns[2].HeaderText });

			// A new form is needed because the first one's texts are English now; with KO the
			// texts stay as they are.
			oForm = MakeForm(out oLabel, out oButton, out oInPanel, out oGrid);
			Dictionary.Use("KO");
			DD.PubChange_Form(oForm);
			Assert.Equal("품목", oLabel.Text);
			Assert.Equal("조회", oButton.Text);
		}

		[Fact]
		public void ProgramTextsComeBeforeThePublicOnes()
		{
			Label oLabel, oInPanel;
			Button oButton;
			DataGridView oGrid;
			Form oForm = MakeForm(out oLabel, out oButton, out oInPanel, out oGrid);
			Dictionary.Use("EN");
			// Entries for POP_B0004P1 come first, and a word it lacks falls back to the public
			// text, as the button does.
			DD.PrgChange_Form(oForm, "POP_B0004P1");
			Assert.Equal("Work Order", oForm.Text);
			Assert.Equal("Work Item", oLabel.Text);
			Assert.Equal("Search", oButton.Text);
			Assert.Equal("Work Qty", oGrid.Columns[1].HeaderText);

			DataGridView oOther = new DataGridView();
			oOther.Columns.Add("ITEM_CD", "품목");
			// A program with no entry for the word gets the public text.
			DD.PrgChange_Grid(oOther, "POP_B0005P1");
			Assert.Equal("Item", oOther.Columns[0].HeaderText);
			Assert.Equal("Work Item", DD.PrgChange_String("품목", "POP_B0004P1"));
			// Without a program ID, only the public table is used.
			Assert.Equal("Item", DD.PrgChange_String("품목"));
		}

		[Fact]
		public void SystemAndMessageTextsComeFromTheirOwnTables()
		{
			Dictionary.Use("EN");
			Form oForm = new Form();
			Button oButton = new Button();
			oButton.Text = "확인";
			oForm.Controls.Add(oButton);
			DD.SysChange_Form(oForm);
			Assert.Equal("OK", oButton.Text);
			Assert.Equal("Saved.", DD.MsgChange_String("저장 완료."));
			// The system lookup leaves a word found only in the public table as it is.
			Assert.Equal("품목", DD.SysChange_String("품목"));
			// An empty string comes back empty.
			Assert.Equal("", DD.MsgChange_String(""));
		}

		[Fact]
		public void StoredEntriesAreUsedAndTheirCheckDateKept()
		{
			Dictionary.Use("EN");
			DD.Pub_Set("EN", "출하", "Shipment", "2026-12-13 10:00:00");
			Assert.Equal("Shipment", DD.PubChange_String("출하"));
			// Setting the same word again replaces its text, and the check stamp returned is the
			// one passed with the latest set.
			DD.Pub_Set("EN", "출하", "Shipping", "2026-12-13 11:00:00");
			Assert.Equal("Shipping", DD.PubChange_String("출하"));
			Assert.Equal("2026-12-13 11:00:00", DD.Pub_GetCheckDT());

			DD.Prg_Set("EN", "POP_B0004P1", "출하", "Ship Out", "2026-12-13 12:00:00");
			Assert.Equal("Ship Out", DD.PrgChange_String("출하", "POP_B0004P1"));
			Assert.Equal("2026-12-13 12:00:00", DD.Prg_GetCheckDT());

			string szMsgDate = DD.Msg_GetCheckDT();
			// A set with an empty language does not move the message check stamp.
			DD.Msg_Set("", "출하", "x", "2030-01-01 00:00:00");
			Assert.Equal(szMsgDate, DD.Msg_GetCheckDT());
		}
	}
}
