/*
 * Saves one VERSION value to a randomly named temp .ini and reads it through a second
 * ClientConfig, so the value must come from the file; an unwritten key gives the passed default.
 */
using System.IO;
using nsClientConfig;
using Xunit;

namespace Tests.BelviZo
{
	public class ClientConfigTests
	{
		[Fact]
		public void WrittenValuesAreReadBackFromTheFile()
		{
			string szFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
			ClientConfig oWrite = new ClientConfig();
			oWrite.strConfigFile = szFile;
			oWrite.ConfigWriteData("VERSION", "a.dll", "3");
			oWrite.ConfigFileWrite();

			ClientConfig oRead = new ClientConfig();
			oRead.strConfigFile = szFile;
			oRead.ConfigFileRead();
			Assert.Equal("3", oRead.ConfigReadData("VERSION", "a.dll", "0"));
			Assert.Equal("0", oRead.ConfigReadData("VERSION", "b.dll", "0"));
			File.Delete(szFile);
		}
	}
}
