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

		/// <summary>Runs the SQL text on the database that the DB key names (MainDB, AdminDB): here every key is the one MES database.</summary>
		public static DataSet CommonQuerySQLUsingDBHint(string sql, string dbKey)
		{
			return CommonQuerySQL(sql);
		}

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

		/// <summary>
		/// Runs server-side statements: each id names a row of Z_DBAGENT_STATEMENT whose SQL takes that statement's
		/// parameters (SQL text) at {0}, {1} ...; the result sets of all of them, in order.
		/// </summary>
		public static DataSet DBAgentQryRS(string[] statementIds, string[][] parameters)
		{
			DataSet ds = new DataSet();
			using (MesDbConnection conn = new MesDbConnection(ConnectionString))
			{
				conn.Open();
				for (int i = 0; i < statementIds.Length; i++)
				{
					using (MesDbCommand cmd = new MesDbCommand("SELECT SQL_TEXT FROM Z_DBAGENT_STATEMENT WHERE STATEMENT_ID = @ID", conn))
					{
						cmd.Parameters.Add("@ID", statementIds[i]);
						object sql = cmd.ExecuteScalar();
						if (sql == null) throw new InvalidOperationException("Statement not found: " + statementIds[i]);
						cmd.Parameters.Clear();
						cmd.CommandText = string.Format(sql.ToString(), parameters[i]);
						using (MesDbDataAdapter adapter = new MesDbDataAdapter())
						{
							DataSet one = new DataSet();
							adapter.SelectCommand = cmd;
							adapter.Fill(one);
							while (one.Tables.Count > 0)
							{
								DataTable t = one.Tables[0];
								one.Tables.Remove(t);
								t.TableName = "Table" + (ds.Tables.Count == 0 ? "" : ds.Tables.Count.ToString());
								ds.Tables.Add(t);
							}
						}
					}
				}
			}
			return ds;
		}
	}
}
