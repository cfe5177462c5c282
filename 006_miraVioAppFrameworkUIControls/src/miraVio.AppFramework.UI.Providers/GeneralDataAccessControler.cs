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

		/// <summary>Runs the SQL text on the database that the DB key names (MainDB, AdminDB): here every key is the one MES database.</summary>
		public static DataSet CommonQuerySQLUsingDBHint(string sql, string dbKey)
		{
			return CommonQuerySQL(sql);
		}

		/// <summary>
		/// The DB agent: runs the named statements (SQL_TEXT of Z_DBAGENT_STATEMENT by STATEMENT_ID), the n-th
		/// SQL fragment of each statement's parameters put in place of its {n}; the result sets of all, in order.
		/// </summary>
		public static DataSet DBAgentQryRS(string[] statementIds, string[][] parameters)
		{
			DataSet ds = new DataSet();
			using (MesDbConnection conn = new MesDbConnection(ConnectionString))
			{
				conn.Open();
				for (int i = 0; i < statementIds.Length; i++)
				{
					string szSql;
					using (MesDbCommand cmd = new MesDbCommand())
					{
						cmd.Connection = conn;
						cmd.CommandText = "SELECT SQL_TEXT FROM Z_DBAGENT_STATEMENT WHERE STATEMENT_ID = @ID";
						cmd.Parameters.Add(new MesDbParameter("@ID", statementIds[i]));
						szSql = cmd.ExecuteScalar() as string;
					}
					if (szSql == null)
					{
						throw new MesDbException("Could not find statement '" + statementIds[i] + "'.");
					}
					using (MesDbCommand cmd = new MesDbCommand())
					using (MesDbDataAdapter adapter = new MesDbDataAdapter())
					{
						cmd.Connection = conn;
						cmd.CommandText = string.Format(szSql, parameters[i] ?? new string[0]);
						adapter.SelectCommand = cmd;
						DataSet part = new DataSet();
						adapter.Fill(part);
						while (part.Tables.Count > 0)
						{
							DataTable dt = part.Tables[0];
							part.Tables.Remove(dt);
							dt.TableName = "Table" + (ds.Tables.Count == 0 ? "" : ds.Tables.Count.ToString());
							ds.Tables.Add(dt);
						}
					}
				}
			}
			return ds;
		}
	}
}
