/*
 * Tests CSVReader against temp files. It checks reading the section after a bracketed title, with
 * or without its first row as column titles. It also checks reading the last line and the first
 * line starting with a given word, and how blank lines and empty or missing files are handled.
 * Quoted fields keep their commas, and each test deletes its file.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using PririRix;
using Xunit;

namespace Tests.PririRix
{
	public class CsvReaderTests
	{
		private static string WriteCsv(string szText)
		{
			// A random name keeps tests from sharing a file; the caller deletes it.
			string szFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
			File.WriteAllText(szFile, szText);
			return szFile;
		}

		[Fact]
		public void SectionAfterTheTitleIsReadWithTheFirstRowAsTitles()
		{
			string szFile = WriteCsv("LOT REPORT\n[data]\nITEM,QTY,NOTE\nA-01,12,\"철,판\"\nB-02,7,구리\n");
			// The file holds [data] but [DATA] is asked for, so the title match ignores case.
			DataTable dt = new CSVReader(szFile).getDataFromHeaderTitle("[DATA]", true);
			Assert.Equal(3, dt.Columns.Count);
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("철,판", dt.Rows[0][2]);
			Assert.Equal("B-02", dt.Rows[1][0]);
			File.Delete(szFile);
		}

		[Fact]
		public void WithoutATitleRowEveryLineIsARow()
		{
			string szFile = WriteCsv("[data]\nA-01,12\nB-02,7,구리\n");
			DataTable dt = new CSVReader(szFile).getDataFromHeaderTitle("[data]", false);
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("A-01", dt.Rows[0][0]);
			// The rows differ in width; the second row has three fields, so the table gets a third
			// column.
			Assert.Equal("구리", dt.Rows[1][2]);
			File.Delete(szFile);
		}

		[Fact]
		public void BlankLinesAndEmptyFilesGiveNoRows()
		{
			string szFile = WriteCsv("[data]\nITEM,QTY\nA-01,12\n\n");
			CSVReader oReader = new CSVReader(szFile);
			Assert.Equal(1, oReader.getDataFromHeaderTitle("[data]", true).Rows.Count);
			// The file ends in a blank line, so the last line yields a table with no columns.
			Assert.Empty(oReader.LastDataLine().Columns);
			File.WriteAllText(szFile, "");
			Assert.Empty(oReader.LastDataLine().Rows);
			Assert.Empty(oReader.getDataFromHeaderTitle("[data]", false).Rows);
			File.Delete(szFile);
			// A missing file is not waited for: the open throws.
			Task tRead = Task.Run(() => oReader.LastDataLine());
			AggregateException e = Assert.Throws<AggregateException>(() => tRead.Wait(TimeSpan.FromSeconds(10)));
			Assert.IsType<FileNotFoundException>(e.InnerException);
		}

		[Fact]
		public void LastLineAndFirstLineHoldingAWordAreReadAsOneRow()
		{
			string szFile = WriteCsv("H,1\nSTART,a,b\nEND,9,\"x,y\"\n");
			CSVReader oReader = new CSVReader(szFile);
			DataTable dtLast = oReader.LastDataLine();
			Assert.Equal("x,y", dtLast.Rows[0][2]);
			// Lowercase start matches the START line, and only that one row is returned.
			DataTable dtWord = oReader.getLineStartWord("start");
			Assert.Equal(1, dtWord.Rows.Count);
			Assert.Equal("b", dtWord.Rows[0][2]);
			Assert.Empty(oReader.getLineStartWord("NONE").Rows);
			File.Delete(szFile);
		}
	}
}
