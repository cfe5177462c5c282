// Stand-in for System.Data.SqlServerCe (SQL Server Compact): the database file is opened with SQLite.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string pMessage, Exception pInner) : base(pMessage, pInner)
        {
        }
    }

    /// <summary>
    /// Takes the SQL CE connection string ("Data Source=file.sdf;..."); only the Data Source is used.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection sCon;

        public SqlCeConnection(string pConnectionString)
        {
            DbConnectionStringBuilderCe sb = new DbConnectionStringBuilderCe(pConnectionString);
            // Only Data Source is passed to SQLite, so other keywords such as Password are
            // ignored, unlike SQL Server Compact, which applies them.
            sCon = new SqliteConnection("Data Source=" + sb.DataSource);
        }

        public void Open()
        {
            try
            {
                sCon.Open();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }

        public void Close()
        {
            sCon.Close();
        }

        public void Dispose()
        {
            sCon.Dispose();
        }
    }

    internal class DbConnectionStringBuilderCe : System.Data.Common.DbConnectionStringBuilder
    {
        public DbConnectionStringBuilderCe(string pConnectionString)
        {
            ConnectionString = pConnectionString;
        }

        public string DataSource
        {
            get
            {
                object oValue;
                if (!TryGetValue("Data Source", out oValue) && !TryGetValue("DataSource", out oValue))
                {
                    throw new ArgumentException("Data Source가 없습니다.");
                }
                return oValue.ToString();
            }
        }
    }

    public class SqlCeCommand
    {
        private SqliteCommand sCommand;

        public SqlCeCommand(string pCommandText, SqlCeConnection pConnection)
        {
            sCommand = new SqliteCommand(pCommandText, pConnection.sCon);
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return sCommand.ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }
    }

    public class SqlCeDataAdapter
    {
        private SqliteDataAdapter sAdapter;

        public SqlCeDataAdapter(string pSelectCommandText, SqlCeConnection pConnection)
        {
            sAdapter = new SqliteDataAdapter(pSelectCommandText, pConnection.sCon);
        }

        public int Fill(DataTable pDataTable)
        {
            try
            {
                return sAdapter.Fill(pDataTable);
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }
    }
}
