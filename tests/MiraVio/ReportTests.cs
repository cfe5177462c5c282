/*
 * Checks how uniEasyBase turns a report ID into a document name, a form size and the environment
 * it passes to a report control, from the MES database and the session values in CommonVariable.
 * The first test runs without a Screen, so it points the static connection at a new database file
 * itself and sets and resets the language. The second reads the session through a Screen.
 */
using System.IO;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;
using Xunit;

namespace Tests.MiraVio
{
	[Collection("MiraVio")]
	public class ReportTests
	{
		[Fact]
		public void TheReportNameAndFormSizeComeFromTheDatabase()
		{
			GeneralDataAccessControler.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
			// With EN set, the stored name for B1001RA1 and type D carries the language suffix.
			// The language is set back to KO at the end because the second test expects KO.
			CommonVariable.gLang = "EN";
			Assert.Equal("B1001RA1_EN.RQD", uniEasyBase.AskEBDocumentName("B1001RA1", "D"));
			// A report the database does not know keeps its own ID and type.
			Assert.Equal("B9999RA1.R", uniEasyBase.AskEBDocumentName("B9999RA1", "R"));

			int width = 0, height = 0;
			// Width and height are overwritten on each call; an ID the database does not know gets
			// 1024 by 768.
			uniEasyBase.AskEBDocumentName2("B1001RA1", ref width, ref height);
			Assert.Equal(new[] { 800, 600 }, new[] { width, height });
			uniEasyBase.AskEBDocumentName2("B1002RA1", ref width, ref height);
			Assert.Equal(new[] { 1015, 715 }, new[] { width, height });
			uniEasyBase.AskEBDocumentName2("B9999RA1", ref width, ref height);
			Assert.Equal(new[] { 1024, 768 }, new[] { width, height });
			CommonVariable.gLang = "KO";
		}

		[Fact]
		public void TheReportEnvironmentFollowsTheSession()
		{
			using (Screen s = new Screen())
			{
				CommonVariable.gAPServer = "127.0.0.1";
				CommonVariable.gDatabase = "MESDB";
				// The file name splits at its extension: B1002RA1 becomes the ID and ebr gives
				// document type R. Server, database and language come from CommonVariable.
				uniEasyBase.PassEasyBaseEnvironment(s.View.easyBase, "B1002RA1.ebr", "plant=P1");
				Assert.Equal("B1002RA1", s.View.easyBase.EasyBaseID);
				Assert.Equal(enumDef.EasyBaseDocType.R, s.View.easyBase.EasyBaseDocType);
				Assert.Equal(new[] { "plant=P1", "127.0.0.1", "MESDB", "KO" },
					new[] { s.View.easyBase.RunVar, s.View.easyBase.EBServer_IP, s.View.easyBase.UsingDB, s.View.easyBase.Language });
			}
		}
	}
}
