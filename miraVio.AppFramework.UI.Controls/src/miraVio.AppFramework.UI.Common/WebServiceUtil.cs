namespace miraVio.AppFramework.UI.Common
{
	/// <summary>Addresses of the AP web server's services.</summary>
	public static class WebServiceUtil
	{
		/// <summary>"http://&lt;apServer&gt;/&lt;virtualDirectory&gt;", with no slash at the end.</summary>
		public static string MakeWebServiceUrlPrefix(string apServer, string virtualDirectory)
		{
			string server = apServer.Trim().TrimEnd('/');
			if (!server.StartsWith("http://") && !server.StartsWith("https://"))
			{
				server = "http://" + server;
			}
			string dir = (virtualDirectory ?? "").Trim().Trim('/');
			return dir.Length == 0 ? server : server + "/" + dir;
		}
	}
}
