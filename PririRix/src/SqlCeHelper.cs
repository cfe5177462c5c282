/*
 * Runs SQL text against a SQL Server Compact database named by the connection string given at
 * construction, opening a new connection for each call. DBQuery returns the result rows as a
 * DataTable and lets SqlCeException reach the caller. DBSave runs a non-query and reports the
 * outcome as a string instead of throwing.
 */
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace PririRix
{
    public class SqlCeHelper
    {
        private string sConnectionString;

        public SqlCeHelper(string pConnectionString)
        {
            sConnectionString = pConnectionString;
        }

        /// <summary>
        /// Select 
        /// </summary>
        /// <param name="pSQL"></param>
        /// <returns></returns>
        public DataTable DBQuery(string pSQL)
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(sConnectionString))
                {
                    conn.Open();
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(pSQL, conn);

                    // Fill adds the result columns and rows to dt. A query with no rows returns an
                    // empty table.
                    adapter.Fill(dt);

                    conn.Close();
                }
            }
            catch (SqlCeException)
            {
                throw;
            }


            return dt;
        }

        public string DBSave(string pSQL)
        {
            int iResult = 0;
            string msg = string.Empty;

            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(sConnectionString))
                {
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(pSQL, conn);

                    // The affected row count from ExecuteNonQuery becomes the message text.
                    iResult = cmd.ExecuteNonQuery();

                    // Success returns "OK " plus the row count, for example "OK 3". A
                    // SqlCeException returns its message instead, so callers tell the cases apart
                    // by the "OK " prefix.
                    msg = "OK " + iResult.ToString();


                    conn.Close();
                }
            }
            catch (SqlCeException ex)
            {
                iResult = -1;
                msg = ex.Message;
            }

            return msg;
        }
    }
}
