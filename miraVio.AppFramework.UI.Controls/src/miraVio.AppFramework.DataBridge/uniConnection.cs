using miraVio.AppFramework.UI.Providers;
using MesDb;

namespace miraVio.AppFramework.DataBridge
{
	/// <summary>
	/// An open connection to the framework database named by its key (gDBKeyMainDB, gDBKeyAdminDB ...); every key
	/// reaches the MES database of GeneralDataAccessControler.
	/// </summary>
	public class uniConnection : MesDbConnection
	{
		public uniConnection(string dbKey) : base(GeneralDataAccessControler.ConnectionString)
		{
			Open();
		}
	}

	/// <summary>A command run on a uniConnection.</summary>
	public class uniCommand : MesDbCommand
	{
	}
}
