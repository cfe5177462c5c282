/*
 * Runs SQL text through one shared static OleDb connection, by default to an Access-format file
 * named Client.mdb, and builds a language-text lookup on top of it. DBOpen creates the connection,
 * QueryOpen fills a DataSet, and QueryExec runs statements that change rows. Both log OleDb
 * failures through ShowErrors, which also keeps the last message in s_ErrMgs. GetDataSql turns
 * their results into "OK" or "99" plus that message. The getLANG_NM methods look up display text
 * in the CD_DD_NAME tables for Global.LANG_CD and fall back to the key they were given. The
 * setLANG_NM methods first check whether a row exists, then update it or insert a new one.
 */
using System;
using System.Data;
using PririRix.nsGlobal;
using System.Data.OleDb;

namespace PririRix
{
    /// <summary>
    /// Summary description for DataBaseClient.
    /// </summary>
    class DataBaseClient
    {
        /// <summary>
        /// Shared by every static method in this class; it is null until DBOpen runs, and each
        /// DBOpen call assigns a new connection object to it.
        /// </summary>
        public static OleDbConnection sCon;
        private OleDbTransaction sTrans;
        /// <summary>
        /// Overwritten by each ShowErrors call and never reset on success; GetDataSql appends it to
        /// "99" when a call returns false.
        /// </summary>
        public static string s_ErrMgs="";

        public DataBaseClient()
        {
        }

        // 문자열 값의 작은따옴표를 SQL 리터럴용으로 이스케이프
        private static string SqlText(string pValue)
        {
            // Doubles each quote so the value can sit inside a '...' literal; for example, O'Brien
            // becomes O''Brien. A null input stays null, and when concatenated into SQL it adds
            // nothing.
            return pValue == null ? null : pValue.Replace("'", "''");
        }

        //
        // Da Database Open
        //ReturnValue : if true - Success, if false - Fail
        //
        public static bool DBOpen()
        {
            // The connection object is assigned before the try block, so sCon is non-null even
            // when Open fails.
            sCon = new OleDbConnection();
            try
            {
                //2010-11-30 LocalClient.mdb -> Client.mdb
                if (Global.szDBUserConnectStr == "")
                {
                    // The default string is written back into Global, so later calls and other
                    // readers see it as the configured value.
                    Global.szDBUserConnectStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=Client.mdb; User ID=;Password=;";
                }
                
                sCon.ConnectionString = Global.szDBUserConnectStr;
                // Only OleDbException is caught below; any other exception, for example from a
                // malformed connection string, reaches the caller.
                sCon.Open();
                return true;
            }
            catch (OleDbException oleDBException)
            {
                ShowErrors(oleDBException);
            }
            return false;
        }

        //
        // Du Database Closed
        // ReturnValue : if true - Success, if false - Fail
        //
        public static bool DBClose()
        {
            try
            {
                // Needs DBOpen to have run first; with sCon null this line throws
                // NullReferenceException, which the OleDbException handler does not catch.
                if (sCon.State == ConnectionState.Open)
                {
                    sCon.Close();
                }
                return true;
            }
            catch (OleDbException oleDBException)
            {
                ShowErrors(oleDBException);
            }
            return false;
        }
        //
        // Do Connection Error Check ( OleDB )
        //
        private static void ShowErrors(OleDbException e)
        {
            ShowErrors(e, "");
        }
        //
        // Do Connection Error Check ( OleDB with Query )
        //
        private static void ShowErrors(OleDbException e,string szQuery)
        {
            s_ErrMgs = e.Message;
            string strLine;
            // The error code is printed in hex; for example, -2147467259 appears as 80004005.
            strLine = " Msg : " + e.Message + " | Code : " + e.ErrorCode.ToString("X") + " | Source : " + e.Source;
            
            // An empty query string selects the two-argument LogWrite, so entries from DBOpen and
            // DBClose carry no SQL text.
            if (szQuery.Length <= 0)
            {
                Log.LogWrite("DB", strLine);
            }
            else
            {
                Log.LogWrite("DB", strLine, szQuery);
            }
        }

        //
        // Select Query
        // ReturnValue : if true - Success, if false - Fail
        // szSQLTmp : Query Question
        // dsTmp : If if succeeds, by storing the result value, the server will respond.
        //
        public static bool QueryOpen(string szSQLTmp, ref DataSet dsTmp)
        {
            try
            {
                // Reconnects only when no connection object exists, not when one exists but is
                // closed; the result of DBOpen is ignored here, and any failure shows up when Fill
                // runs.
                if (sCon == null)
                {
                    //Self Reconnect
                    DBOpen();
                }
                // Clearing the set first stops rows or tables from an earlier result being mixed
                // into this one when the caller reuses the DataSet.
                dsTmp.Tables.Clear();
                dsTmp.Clear();
                OleDbDataAdapter sAdapter = new OleDbDataAdapter();
                //SiteConnection
                sAdapter.SelectCommand = new OleDbCommand(szSQLTmp, sCon);
                // DataAdapter.Fill opens a closed connection for the duration of the call and
                // closes it again, so SELECTs work even when sCon is not open.
                sAdapter.Fill(dsTmp);
                return true;
            }
            catch (OleDbException oleDBException)
            {
                ShowErrors(oleDBException, szSQLTmp);
            }
            return false;
        }

        //
        // Result of Query Option ( Insert, Delete, Update )
        // ReturnValue : if true - Success, if false - Fail
        // szSQLTmp : Query Question
        // nSRCount : 영향을 받은 Row수
        //
        public static bool QueryExec(string szSQLTmp)
        {
            try
            {
                // Unlike Fill, ExecuteNonQuery needs an already-open connection; a closed one
                // throws InvalidOperationException, which is not caught here.
                OleDbCommand sCommand = new OleDbCommand(szSQLTmp, sCon);
                int nSRCount = sCommand.ExecuteNonQuery();
                // A statement that succeeds but touches no rows, such as an UPDATE with no
                // matching WHERE, still returns false. In that case no error is logged, and
                // s_ErrMgs keeps whatever it held before.
                if (nSRCount > 0) 
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (OleDbException oleDBException)
            {
                ShowErrors(oleDBException, szSQLTmp);
            }
            return false;
        }

        //2014.09.01  LANG_NM 조회
        public static string getLANG_NM_SYS(string pLANG_NO)
        {
            // The key itself is the fallback result, so callers show the raw key whenever no
            // translation is found.
            string szLANG_NM = pLANG_NO;

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // An empty key or an empty current language skips the database entirely.
            if (pLANG_NO == "" || Global.LANG_CD == "" ) return szLANG_NM;
            GetDataSql("Select LANG_NM FROM CD_DD_NAME_SYS WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
            // Exactly one row is required; both zero rows and duplicate rows fall back to the key.
            if (dt != null && dt.Rows.Count == 1 )
            {
                szLANG_NM = dt.Rows[0][0].ToString();
            }

            return szLANG_NM;
        }

        public static string getLANG_NM(string pLANG_NO)
        {
            string szLANG_NM = pLANG_NO;

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            if (pLANG_NO == "" || Global.LANG_CD == "") return szLANG_NM;
            // Same lookup pattern as getLANG_NM_SYS, but against CD_DD_NAME.
            GetDataSql("Select LANG_NM FROM CD_DD_NAME WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
            if (dt != null && dt.Rows.Count == 1)
            {
                szLANG_NM = dt.Rows[0][0].ToString();
            }

            return szLANG_NM;
        }

        // 2015-02-05 : CD_DD_NAME_REPLACE 의 사용자 지정 대치 문자로 변경
        public static string getLANG_NM_REPLACE(string pREPLACE_TYPE, string pLANG_NO)
        {
            string szLANG_NM = pLANG_NO;

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            if (pLANG_NO == "" || Global.LANG_CD == "") return szLANG_NM;
            // Loads every replacement pair for the language and type; pLANG_NO is not a filter
            // here but the text to which the pairs are applied.
            GetDataSql("Select LANG_NO, LANG_NM FROM CD_DD_NAME_REPLACE WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND REPLACE_TYPE = '" + SqlText(pREPLACE_TYPE) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Pairs are applied in row order, and later pairs see the result of earlier
                    // ones. For example, "Item No" with the row ("No", "Number") becomes "Item
                    // Number". A row whose first column is empty makes String.Replace throw
                    // ArgumentException.
                    szLANG_NM = szLANG_NM.Replace(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                }
            }

            return szLANG_NM;
        }

        //2014.09.01  LANG_NM 조회 (출하등록 Program 전용)
        public static string getLANG_NM_PRG(string pLANG_NO)
        {
            // Passing an empty program ID sends the call to the plain CD_DD_NAME branch below.
            return getLANG_NM_PRG(pLANG_NO, "");
        }

        public static string getLANG_NM_PRG(string pLANG_NO, string pPROGRAM_ID)
        {
            string szLANG_NM = pLANG_NO;

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            if (pLANG_NO == "" || Global.LANG_CD == "") return szLANG_NM;
            if (pPROGRAM_ID != "")
            {
                GetDataSql("Select LANG_NM FROM CD_DD_NAME_PRG WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND PROGRAM_ID = '" + SqlText(pPROGRAM_ID) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
                if (dt != null)
                {
                    // Takes the first matching row; unlike getLANG_NM, more than one row does not
                    // fall back to the key.
                    if (dt.Rows.Count >= 1)
                    {
                        szLANG_NM = dt.Rows[0][0].ToString();
                    }
                    else
                    {
                        // Falls back to the general table when no program-specific text exists; dt
                        // is reused, and GetDataSql replaces it only if the query returns a table.
                        GetDataSql("Select LANG_NM FROM CD_DD_NAME WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
                        if (dt != null && dt.Rows.Count >= 1)
                        {
                            szLANG_NM = dt.Rows[0][0].ToString();
                        }
                    }
                }
            }
            else
            {
                GetDataSql("Select LANG_NM FROM CD_DD_NAME WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
                if (dt != null && dt.Rows.Count >= 1)
                {
                    szLANG_NM = dt.Rows[0][0].ToString();
                }
            }

            return szLANG_NM;
        }

        public static string getLANG_NM_MSG(string pLANG_NO)
        {
            string szLANG_NM = pLANG_NO;

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            if (pLANG_NO == "" || Global.LANG_CD == "") return szLANG_NM;
            // Same pattern as getLANG_NM, but against CD_DD_NAME_MSG.
            GetDataSql("Select LANG_NM FROM CD_DD_NAME_MSG WHERE LANG_CD = '" + SqlText(Global.LANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);
            if (dt != null && dt.Rows.Count == 1)
            {
                szLANG_NM = dt.Rows[0][0].ToString();
            }

            return szLANG_NM;
        }

        public static void setLANG_NM(string pLANG_CD, string pLANG_NO, string pLANG_NM)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // Checks for an existing row. If this SELECT fails, dt stays the empty table created
            // above, so the code goes on to INSERT.
            GetDataSql("SELECT 'Y' AS Y FROM CD_DD_NAME WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    // The one-argument GetDataSql runs through QueryExec; its "OK" or "99" result
                    // is discarded, so callers get no sign of failure.
                    GetDataSql("UPDATE CD_DD_NAME SET LANG_NM = '" + SqlText(pLANG_NM) + "'" + " WHERE LANG_CD = '" + SqlText(pLANG_CD) + "'" + " AND LANG_NO = '" + SqlText(pLANG_NO) + "' ");
                }
                else
                {
                    GetDataSql("INSERT INTO CD_DD_NAME (LANG_CD, LANG_NO, LANG_NM) VALUES ('" + SqlText(pLANG_CD) + "'," + "'" + SqlText(pLANG_NO) + "'," + "'" + SqlText(pLANG_NM) + "'" + ")");
                }
            }
        }


        public static void setLANG_NM_PRG(string pLANG_CD, string pProgram_ID, string pLANG_NO, string pLANG_NM)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // The existence check includes PROGRAM_ID, so the same key can hold different text for
            // each program.
            GetDataSql("SELECT 'Y' AS Y FROM CD_DD_NAME_PRG WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND PROGRAM_ID = '" + SqlText(pProgram_ID) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    GetDataSql("UPDATE CD_DD_NAME_PRG SET LANG_NM = '" + SqlText(pLANG_NM) + "' WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND PROGRAM_ID = '" + SqlText(pProgram_ID) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ");
                }
                else
                {
                    GetDataSql("INSERT INTO CD_DD_NAME_PRG (LANG_CD, PROGRAM_ID, LANG_NO, LANG_NM) VALUES ('" + SqlText(pLANG_CD) + "'," + "'" + SqlText(pProgram_ID) + "'," + "'" + SqlText(pLANG_NO) + "'," + "'" + SqlText(pLANG_NM) + "'" + ")");
                }
            }
        }

        public static void setLANG_NM_SYS(string pLANG_CD, string pLANG_NO, string pLANG_NM)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // Same check-then-update-or-insert steps as setLANG_NM, against CD_DD_NAME_SYS.
            GetDataSql("SELECT 'Y' AS Y FROM CD_DD_NAME_SYS WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    GetDataSql("UPDATE CD_DD_NAME_SYS SET LANG_NM = '" + SqlText(pLANG_NM) + "'" + " WHERE LANG_CD = '" + SqlText(pLANG_CD) + "'" + " AND LANG_NO = '" + SqlText(pLANG_NO) + "' ");
                }
                else
                {
                    GetDataSql("INSERT INTO CD_DD_NAME_SYS (LANG_CD, LANG_NO, LANG_NM) VALUES ('" + SqlText(pLANG_CD) + "'," + "'" + SqlText(pLANG_NO) + "'," + "'" + SqlText(pLANG_NM) + "'" + ")");
                }
            }

        }

        public static void setLANG_NM_MSG(string pLANG_CD, string pLANG_NO, string pLANG_NM)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // Same check-then-update-or-insert steps as setLANG_NM, against CD_DD_NAME_MSG.
            GetDataSql("SELECT 'Y' AS Y FROM CD_DD_NAME_MSG WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    GetDataSql("UPDATE CD_DD_NAME_MSG SET LANG_NM = '" + SqlText(pLANG_NM) + "'" + " WHERE LANG_CD = '" + SqlText(pLANG_CD) + "'" + " AND LANG_NO = '" + SqlText(pLANG_NO) + "' ");
                }
                else
                {
                    GetDataSql("INSERT INTO CD_DD_NAME_MSG (LANG_CD, LANG_NO, LANG_NM) VALUES ('" + SqlText(pLANG_CD) + "'," + "'" + SqlText(pLANG_NO) + "'," + "'" + SqlText(pLANG_NM) + "'" + ")");
                }
            }
        }

        // 2015-02-05 : CD_DD_NAME_REPLACE 의 사용자 지정 대치 문자로 변경
        public static void setLANG_NM_REPLACE(string pLANG_CD, string pREPLACE_TYPE, string pLANG_NO, string pLANG_NM)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            // The key here is language, REPLACE_TYPE and LANG_NO together, matching the pairs read
            // by getLANG_NM_REPLACE.
            GetDataSql("SELECT 'Y' AS Y FROM CD_DD_NAME_REPLACE WHERE LANG_CD = '" + SqlText(pLANG_CD) + "' AND REPLACE_TYPE = '" + SqlText(pREPLACE_TYPE) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ", ref dt, ref nCnt);

            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    GetDataSql("UPDATE CD_DD_NAME_REPLACE SET LANG_NM = '" + SqlText(pLANG_NM) + "'" + " WHERE LANG_CD = '" + SqlText(pLANG_CD) + "'" + " AND REPLACE_TYPE = '" + SqlText(pREPLACE_TYPE) + "' AND LANG_NO = '" + SqlText(pLANG_NO) + "' ");
                }
                else
                {
                    GetDataSql("INSERT INTO CD_DD_NAME_REPLACE (LANG_CD, REPLACE_TYPE, LANG_NO, LANG_NM) VALUES ('" + SqlText(pLANG_CD) + "'," + "'" + SqlText(pREPLACE_TYPE) + "','" + SqlText(pLANG_NO) + "'," + "'" + SqlText(pLANG_NM) + "'" + ")");
                }
            }
        }

        //2014.09.26 공통 전 언어 체크 날짜를 가지고 온다
        public static string getLANG_CHECK_DT(string pUPDT_CD)
        {
            // Returned when there is not exactly one row for the code, so a missing entry looks
            // like a very old check date.
            string szUPDT_DT = "1900-01-01 00:00:00";

            System.Data.DataTable dt = new System.Data.DataTable();
            int nCnt = 0;

            GetDataSql("SELECT UPDT_DT FROM CD_DD_CHECK WHERE UPDT_CD = '" + SqlText(pUPDT_CD) + "' ", ref dt, ref nCnt);
            if (dt != null && dt.Rows.Count == 1)
            {
                szUPDT_DT = dt.Rows[0][0].ToString();
            }

            return szUPDT_DT;
        }

        public static void setLANG_CHECK_DT(string pUPDT_CD, string pUPDT_DT)
        {
            // Update only: if no row exists for pUPDT_CD, nothing is written, and the result is
            // discarded.
            GetDataSql("UPDATE CD_DD_CHECK SET UPDT_DT = '" + SqlText(pUPDT_DT) + "'" + " WHERE UPDT_CD = '" + SqlText(pUPDT_CD) + "'" + " ");
        }




        //
        // 조회 Query
        // Return Value : OK or Error
        // p_SQL : Query문
        // p_DataTable : DataTable , if succeeds, by storing the result value, the server will respond.
        // nCnt : 조회된 행수
        //
        public static string GetDataSql(string p_SQL, ref System.Data.DataTable p_DataTable, ref int nCnt)
        {
            // nCnt is left as the caller passed it; callers get the row count from
            // p_DataTable.Rows.Count.
            string szRtn = "";
            DataSet dSet = new DataSet();
            if (QueryOpen(p_SQL, ref dSet))
            {
                if (dSet.Tables.Count > 0)
                {
                    // Only the first table is returned; when the query returns no table,
                    // p_DataTable keeps its previous value.
                    p_DataTable = dSet.Tables[0];
                }
                szRtn = "OK";
            }
            else
            {
                // The failure result is "99" followed directly by the stored message; for example,
                // "99Syntax error in FROM clause."
                szRtn = "99" + s_ErrMgs;
            }

            return szRtn;
        }

        //
        // 저장 Query
        // Return Value : OK or Error 
        // p_SQL : Query문
        //
        public static string GetDataSql(string p_SQL)
        {
            string szRtn = "";
            if (QueryExec(p_SQL))
            {
                szRtn = "OK";
            }
            else
            {
                // Also reached when the statement ran without error but changed no rows, in which
                // case the text after "99" is whatever message was stored last.
                szRtn = "99" + s_ErrMgs;
            }
            return szRtn;
        }
    }
}
