using System;
using System.Data;
using System.IO;
using MesDb;

namespace miraVio.AppFramework.UI.Providers
{
	/// <summary>The framework's data provider: runs SQL on the MES database.</summary>
	public static class GeneralDataAccessControler
	{
		/// <summary>Connection string of the MES database ("Data Source=&lt;file&gt;").</summary>
		public static string ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "miraVio.db");

		/// <summary>Runs the SQL text; one DataTable per result set.</summary>
		public static DataSet CommonQuerySQL(string sql)
		{
			DataSet ds = new DataSet();
			using (MesDbConnection conn = new MesDbConnection(ConnectionString))
			using (MesDbCommand cmd = new MesDbCommand())
			{
				cmd.Connection = conn;
				cmd.CommandText = sql;
				conn.Open();
				using (MesDbDataAdapter adapter = new MesDbDataAdapter())
				{
					adapter.SelectCommand = cmd;
					adapter.Fill(ds);
				}
			}
			return ds;
		}
	}
}
