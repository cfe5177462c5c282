/*
 * Runs SQL text and stored procedures over an OleDb connection and logs provider errors to daily
 * files. A DataBase instance keeps one connection, an optional transaction and the last error
 * text. Callers open with DBOpen, optionally begin a transaction, run QueryOpen, QueryExec or
 * their Trans variants, commit or roll back, and close with DBClose. Every query method catches
 * only OleDbException, records the message through ShowErrors, which writes a line with Log, and
 * returns false. The static GetDataSql and GetDataSqlProcedur use a direct connection when
 * Global.szDBConnectStr is set and otherwise hand the request to FuncUtil.GetDataSql.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data.OleDb;
using PririRix.nsGlobal;
using nsFuncUtil;

namespace PririRix
{
    public class DataBase
    {
        /// <summary>
        /// Replaced by a new connection on every DBOpen, so a reference taken before DBOpen is not
        /// the connection that gets opened.
        /// </summary>
        public System.Data.OleDb.OleDbConnection sCon;

        /// <summary>
        /// Set by QueryTransBegin. The Trans query methods refuse to run while it is null.
        /// </summary>
        private System.Data.OleDb.OleDbTransaction sTrans;

        private string szConnStr = "";


        public DataBase(string ConnStr)
        {
            sCon = new System.Data.OleDb.OleDbConnection();
            szConnStr = ConnStr;
        }

        public string szErrMgs = "";

        public bool DBOpen()
        {
            // Builds a fresh connection each time from the string stored by the constructor; the
            // connection created in the constructor is discarded.
            sCon = new System.Data.OleDb.OleDbConnection();
            sCon.ConnectionString = szConnStr;
            try
            {
                sCon.Open();
                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, "");
            }
            return false;
        }
        public bool DBClose()
        {
            try
            {
                // Closing is skipped unless the state is Open, so calling DBClose on a
                // never-opened or already-closed connection still returns true.
                if (sCon.State == ConnectionState.Open)
                {
                    sCon.Close();
                }

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, "");
            }

            return false;
        }

        public bool QueryTransBegin()
        {
            try
            {
                // BeginTransaction needs an open connection, so DBOpen must have succeeded first.
                // Every Trans query passes this transaction to its command.
                sTrans = sCon.BeginTransaction();

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (sTrans != null)
                {
                    sTrans.Rollback();
                }
                ShowErrors(e, "");
            }

            return false;
        }
        /// <summary>
        /// If the provider fails during Commit, the transaction is rolled back before the error is
        /// recorded and false is returned.
        /// </summary>
        public bool QueryTransCommit()
        {
            try
            {
                sTrans.Commit();

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (sTrans != null)
                {
                    sTrans.Rollback();
                }
                ShowErrors(e, "");
            }

            return false;
        }
        public bool QueryTransRollback()
        {
            try
            {
                sTrans.Rollback();

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (sTrans != null)
                {
                    sTrans.Rollback();
                }
                ShowErrors(e, "");
            }

            return false;
        }

        public bool QueryTransOpen(string szSQLTmp, ref System.Data.DataSet dsTmp)
        {
            try
            {
                // Without a begun transaction this returns false with "trans is null", leaving
                // dsTmp untouched and writing no log line.
                if (sTrans == null)
                {
                    szErrMgs = "trans is null";
                    return false;
                }

                // Both the table list and the rows are cleared, so the caller's DataSet holds only
                // this query's result. Fill then adds one table per result set.
                dsTmp.Tables.Clear();
                dsTmp.Clear();

                System.Data.OleDb.OleDbDataAdapter myAdapter = new System.Data.OleDb.OleDbDataAdapter();
                myAdapter.SelectCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon, sTrans);
                myAdapter.Fill(dsTmp);

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }

            return false;
        }
        public bool QueryTransExec(string szSQLTmp)
        {
            try
            {
                if (sTrans == null)
                {
                    szErrMgs = "trans is null";
                    return false;
                }

                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon, sTrans);
                int nRowCntTmp = myCommand.ExecuteNonQuery();
                // Success means at least one affected row. An UPDATE that matches nothing returns
                // false with szErrMgs unchanged, and so does any statement for which the provider
                // reports -1.
                if (nRowCntTmp > 0)
                {
                    return true;
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }

            return false;
        }
        public bool QueryTransExec(string szSQLTmp, string szParameter)
        {
            try
            {
                if (sTrans == null)
                {
                    szErrMgs = "trans is null";
                    return false;
                }

                System.Data.OleDb.OleDbCommand prmCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon, sTrans);
                prmCommand.Parameters.Clear();

                string[] szParameterValue;
                //parameter find
                if (szParameter.Length > 0)
                {
                    int nParameterCnt;
                    // Values arrive in one string separated by (char)5. For "A" + (char)5 + "B",
                    // two parameters are added: @Parameter_0 = A and @Parameter_1 = B. OleDb binds
                    // by position, so the values must be in the order of the placeholders in
                    // szSQLTmp, and a trailing separator adds an empty-string parameter.
                    szParameterValue = szParameter.Split((char)05);
                    for (nParameterCnt = 0; nParameterCnt < szParameterValue.Length; nParameterCnt++)
                    {
                        System.Data.OleDb.OleDbParameter param = new System.Data.OleDb.OleDbParameter();
                        param.ParameterName = "@Parameter_" + nParameterCnt.ToString();
                        param.Value = szParameterValue[nParameterCnt];
                        prmCommand.Parameters.Add(param);
                    }
                }

                prmCommand.Prepare();

                int nRowCntTmp = prmCommand.ExecuteNonQuery();

                if (nRowCntTmp > 0)
                {
                    return true;
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }

            return false;
        }

        public bool QueryOpen(string szSQLTmp, ref System.Data.DataSet dsTmp)
        {
            try
            {
                dsTmp.Tables.Clear();
                dsTmp.Clear();

                System.Data.OleDb.OleDbDataAdapter myAdapter = new System.Data.OleDb.OleDbDataAdapter();
                // This command is not enlisted in sTrans; use the Trans variants while a
                // transaction is open on sCon.
                myAdapter.SelectCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon);
                myAdapter.Fill(dsTmp);

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }
            return false;
        }

        public bool QueryExec(string szSQLTmp)
        {
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon);
                int nRowCntTmp = myCommand.ExecuteNonQuery();
                if (nRowCntTmp > 0)
                {
                    return true;
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }

            return false;
        }
        public bool QueryExec(string szSQLTmp, string szParameter)
        {
            try
            {
                System.Data.OleDb.OleDbCommand prmCommand = new System.Data.OleDb.OleDbCommand(szSQLTmp, sCon);
                prmCommand.Parameters.Clear();

                string[] szParameterValue;

                //parameter find
                if (szParameter.Length > 0)
                {
                    int nParameterCnt;
                    // Packs values the same way as the transactional overload: one
                    // (char)5-separated string, named @Parameter_0 upward, and bound by position.
                    szParameterValue = szParameter.Split((char)05);
                    for (nParameterCnt = 0; nParameterCnt < szParameterValue.Length; nParameterCnt++)
                    {
                        System.Data.OleDb.OleDbParameter param = new System.Data.OleDb.OleDbParameter();
                        param.ParameterName = "@Parameter_" + nParameterCnt.ToString();
                        param.Value = szParameterValue[nParameterCnt];
                        prmCommand.Parameters.Add(param);
                    }
                }

                prmCommand.Prepare();

                // The timeout is 100 seconds here, while QueryExec's other overload keeps the
                // provider default and QueryProcedure sets 0.
                prmCommand.CommandTimeout = 100;
                int nRowCntTmp = prmCommand.ExecuteNonQuery();

                if (nRowCntTmp > 0)
                {
                    return true;
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                ShowErrors(e, szSQLTmp);
            }

            return false;
        }

        public bool QueryProcedure(string pSP, string pParaID, string pParaType, string pParaValue,
                                   string pParaOutputID, string pParaOutputType, string pParaOutputValue, ref System.Data.DataSet dsTmp)
        {
            try
            {
                string[] szSPValue = pSP.Split((char)8);
                string[] szParaID = pParaID.Split((char)8);
                string[] szParaType = pParaType.Split((char)8);
                string[] szParaSValue = pParaValue.Split((char)8);
                string[] szParaOutputID = pParaOutputID.Split((char)8);
                string[] szParaOutputType = pParaOutputType.Split((char)8);
                string[] szParaOutputSValue = pParaOutputValue.Split((char)8);
                int nMsgPosition = -1;
                string szProc = szSPValue[0];

                System.Data.OleDb.OleDbCommand storedProcCommand = new System.Data.OleDb.OleDbCommand(szProc, sCon);
                storedProcCommand.CommandType = CommandType.StoredProcedure;

                string[] splitVal = new string[0];
                string szPType = "";
                string szPLength = "";
                int nOutputPos = 0;
                int nOutputCount = 0;
                bool ynOut = false;
                string OutputParameter = "";

                // pParaType and pParaValue need at least as many items as pParaID, or indexing
                // throws an IndexOutOfRangeException, which is not caught here.
                for (int i = 0; i < szParaID.Length; i++)
                {
                    ynOut = false;
                    // A type item without a size part yields one piece and an empty length. With a
                    // size part, the closing parenthesis is stripped, so a size part of "50)"
                    // gives a length of 50.
                    splitVal = szParaType[i].Split((char)40);
                    if (splitVal.Length == 2)
                    {
                        szPType = splitVal[0];
                        // The check is nOutputPos > 0, not >= 0, so "OUTPUT" counts only when something
                        // comes before it in the size text, as in "20) OUTPUT".
                        nOutputPos = splitVal[1].ToUpper().IndexOf("OUTPUT");
                        if (nOutputPos > 0)
                        {
                            ynOut = true;
                            szPLength = splitVal[1].Replace(")", "").ToUpper().Replace("OUTPUT", "").Trim();
                            // OutputParameter collects the marked IDs joined by (char)8.
                            // nOutputCount rises only for the first one, so it acts as a flag that
                            // at least one was marked.
                            if (OutputParameter == "")
                            {
                                OutputParameter += szParaID[i];
                                nOutputCount++;
                            }
                            else
                            {
                                OutputParameter = OutputParameter + (char)8 + szParaID[i];
                            }
                        }
                        else
                        {
                            ynOut = false;
                            szPLength = splitVal[1].Replace(")", "").Trim();
                        }
                    }
                    else
                    {
                        szPType = splitVal[0];
                        szPLength = "";
                    }

                    // An item with an empty type letter is skipped, so no parameter is created for
                    // that ID.
                    if (szPType != "")
                    {
                        storedProcCommand.Parameters.Add(AddParameter(szParaID[i], szPType, szPLength));
                        if (ynOut == true)
                        {
                            storedProcCommand.Parameters[szParaID[i]].Direction = ParameterDirection.Output;
                        }

                        // The literal text NULL, in any case, is sent as DBNull. Any other value
                        // is assigned as the string itself, leaving conversion to the parameter's
                        // OleDbType.
                        if (szParaSValue[i].ToUpper() == "NULL")
                        {
                            storedProcCommand.Parameters[szParaID[i]].Value = System.DBNull.Value;
                        }
                        else
                        {
                            storedProcCommand.Parameters[szParaID[i]].Value = szParaSValue[i];
                        }
                    }
                }

                // When outputs were marked inline, the separate output lists are ignored and
                // szParaOutputID is rebuilt from the marked IDs. nMsgPosition records which of
                // them is @RTN_MSG, matched regardless of case.
                if (nOutputCount > 0)
                {
                    szParaOutputID = OutputParameter.Split((char)8);
                    for (int i = 0; i < szParaOutputID.Length; i++)
                    {
                        if (szParaOutputID[i].ToUpper() == "@RTN_MSG")
                        {
                            nMsgPosition = i;
                        }
                    }
                }
                else
                {
                    // Otherwise outputs come from pParaOutputID. An empty first ID means there are
                    // none, and each listed output needs matching type and value items.
                    for (int i = 0; i < szParaOutputID.Length; i++)
                    {
                        if (szParaOutputID[0] != "")
                        {
                            splitVal = szParaOutputType[i].Split((char)40);
                            if (splitVal.Length == 2)
                            {
                                szPType = splitVal[0];
                                szPLength = splitVal[1].Replace(")", "");
                            }
                            else
                            {
                                szPType = splitVal[0];
                                szPLength = "";
                            }

                            if (szPType != "")
                            {
                                storedProcCommand.Parameters.Add(AddParameter(szParaOutputID[i], szPType, szPLength));
                                storedProcCommand.Parameters[szParaOutputID[i]].Direction = ParameterDirection.Output;
                                if (szParaOutputSValue[i].ToUpper() == "NULL")
                                {
                                    storedProcCommand.Parameters[szParaOutputID[i]].Value = System.DBNull.Value;
                                }
                                else
                                {
                                    storedProcCommand.Parameters[szParaOutputID[i]].Value = szParaOutputSValue[i];
                                }
                            }

                            if (szParaOutputID[i].ToUpper() == "@RTN_MSG")
                            {
                                nMsgPosition = i;
                            }
                        }
                    }

                }
                // A timeout of 0 lets the procedure run with no time limit.
                storedProcCommand.CommandTimeout = 0;

                // The execution type defaults to N, and "Proc" + (char)8 + "N" behaves the same.
                // Any other second item fills dsTmp from the procedure's result sets instead.
                string szExecType = "N";
                if (szSPValue.Length == 2)
                {
                    szExecType = szSPValue[1].ToUpper();
                }

                if (szExecType == "N")
                {
                    storedProcCommand.ExecuteNonQuery();

                    // On the N path with @RTN_MSG present, outputs are copied into a one-row table
                    // only if the message is empty and there are at least two outputs. With
                    // @RTN_MSG as the only output, nothing is added to dsTmp.
                    if (nMsgPosition >= 0)
                    {
                        if (storedProcCommand.Parameters[szParaOutputID[nMsgPosition]].Value.ToString().Length > 0)
                        {
                            szErrMgs = storedProcCommand.Parameters[szParaOutputID[nMsgPosition]].Value.ToString();
                            return false;
                        }
                        else
                        {
                            if (szParaOutputID.Length > 1)
                            {
                                if (szParaOutputID[0] != "")
                                {
                                    dsTmp.Tables.Add();
                                    for (int i = 0; i < szParaOutputID.Length; i++)
                                    {
                                        dsTmp.Tables[0].Columns.Add(szParaOutputID[i]);
                                    }

                                    dsTmp.Tables[0].Rows.Add();
                                    for (int i = 0; i < szParaOutputID.Length; i++)
                                    {
                                        dsTmp.Tables[0].Rows[0][i] = storedProcCommand.Parameters[szParaOutputID[i]].Value.ToString();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without @RTN_MSG, each output becomes a column of a single-row table,
                        // named after its parameter and holding its value as text. For outputs @A
                        // and @B, dsTmp gets one table with columns @A and @B.
                        if (szParaOutputID.Length > 0)
                        {
                            if (szParaOutputID[0] != "")
                            {
                                dsTmp.Tables.Add();
                                for (int i = 0; i < szParaOutputID.Length; i++)
                                {
                                    dsTmp.Tables[0].Columns.Add(szParaOutputID[i]);
                                }

                                dsTmp.Tables[0].Rows.Add();
                                for (int i = 0; i < szParaOutputID.Length; i++)
                                {
                                    dsTmp.Tables[0].Rows[0][i] = storedProcCommand.Parameters[szParaOutputID[i]].Value.ToString();
                                }

                            }
                        }
                    }
                }
                else
                {
                    // This path returns result-set rows. Output values are read only afterwards,
                    // to check @RTN_MSG once Fill has run the procedure.
                    OleDbDataAdapter myAdapter = new OleDbDataAdapter(storedProcCommand);
                    myAdapter.Fill(dsTmp);

                    if (nMsgPosition >= 0)
                    {
                        if (storedProcCommand.Parameters[szParaOutputID[nMsgPosition]].Value.ToString().Length > 0)
                        {
                            szErrMgs = storedProcCommand.Parameters[szParaOutputID[nMsgPosition]].Value.ToString();
                            return false;
                        }
                    }
                }

                storedProcCommand.Dispose();

                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                // The logged text joins every raw argument, so the parameter values appear in the
                // log file.
                ShowErrors(e, "QueryProcedure " + pSP + " " + pParaID + "," + pParaType + "," + pParaValue + "," + pParaOutputID + "," + pParaOutputType + "," + pParaOutputValue);
            }

            return false;
        }

        private OleDbParameter AddParameter(string pParametaName, string pType, string pLen)
        {
            string[] szSplitVal = pLen.Split(Global.Separation.COMMA);
            OleDbParameter myParam = new OleDbParameter();
            myParam.ParameterName = pParametaName;
            switch (pType.ToUpper())
            {
                case "V":
                    myParam.OleDbType = OleDbType.VarChar;
                    myParam.Size = Convert.ToInt32(szSplitVal[0]);
                    break;
                case "I":
                    myParam.OleDbType = OleDbType.Integer;
                    break;
                case "N":
                    myParam.OleDbType = OleDbType.Numeric;
                    if (szSplitVal.Length > 1)
                    {
                        myParam.Precision = Convert.ToByte(szSplitVal[0]);
                        myParam.Scale = Convert.ToByte(szSplitVal[1]);
                    }
                    else
                    {
                        myParam.Precision = Convert.ToByte(szSplitVal[0]);
                        myParam.Scale = (byte)0;
                    }
                    break;
                case "D":
                    myParam.OleDbType = OleDbType.DBTimeStamp;
                    break;
                default:
                    myParam.Size = 20;
                    break;
            }
            return myParam;
        }


        private void ShowErrors(System.Data.OleDb.OleDbException e)
        {
            ShowErrors(e, "");
        }
        /// <summary>
        /// Stores the message in szErrMgs for the caller, then writes it to the DB log with the
        /// error code in hexadecimal. The query text is added only when one is given.
        /// </summary>
        private void ShowErrors(System.Data.OleDb.OleDbException e, string szQuery)
        {
            szErrMgs = e.Message;

            string szLogMsg;
            szLogMsg = " Msg : " + e.Message +
                       " | Code : " + e.ErrorCode.ToString("X") +
                       " | Source : " + e.Source;

            if (szQuery.Length <= 0)
            {
                Log.LogWrite("DB", szLogMsg);
            }
            else
            {
                Log.LogWrite("DB", szLogMsg, szQuery);
            }
        }

        /// <summary>
        /// With a connection string set, this opens a private DataBase, runs p_SQL and closes it
        /// again. p_DataTable receives the first table, or keeps its previous value when no table
        /// came back. nCnt is used only in the other branch.
        /// </summary>
        public static string GetDataSql(System.Windows.Forms.Form p_MainForm, string p_SQL, ref System.Data.DataTable p_DataTable, ref int nCnt)
        {
            string szRtt = "";

            if (Global.szDBConnectStr != "")
            {
                System.Data.DataSet tmpDataSet = new DataSet();

                DataBase dBase = new DataBase(Global.szDBConnectStr);

                dBase.DBOpen();
                if (dBase.QueryOpen(p_SQL, ref tmpDataSet))
                {
                    if (tmpDataSet.Tables.Count > 0)
                    {
                        p_DataTable = tmpDataSet.Tables[0];
                    }
                    szRtt = "OK";
                }
                else
                {
                    // Failure is returned as "99" followed by szErrMgs, so the message starts at
                    // the third character.
                    szRtt = "99" + dBase.szErrMgs;
                }

                dBase.DBClose();
            }
            else
            {
                // Without a local connection string, the SQL is prefixed with WorkCd.SQLQUERY and
                // passed, with the configured server IP and port, to FuncUtil.GetDataSql. Its
                // return value is returned as it is.
                p_SQL = nsWorkCode.WorkCode.WorkCd.SQLQUERY + p_SQL;
                szRtt = FuncUtil.GetDataSql(p_MainForm, p_SQL, ref p_DataTable, ref nCnt, Global.workinfo.szServerIP, Global.workinfo.szPortNo);
            }

            return szRtt;
        }

        public static string GetDataSqlProcedur(System.Windows.Forms.Form p_MainForm, string p_SQL_Procedur, ref System.Data.DataTable p_DataTable, ref int nCnt)
        {
            string szRtt = "";

            if (Global.szDBConnectStr != "")
            {
                // The procedure string must split on Global.Separation.COLUMNS into exactly seven
                // items, in the order of QueryProcedure's parameters. Any other count returns a
                // "99" message without touching the database.
                string[] szProcValue = p_SQL_Procedur.Split(Global.Separation.COLUMNS);
                if (szProcValue.Length != 7)
                {
                    szRtt = "99잘못된 프로시져 문자열 입니다!";
                    return szRtt;
                }

                string szSP = szProcValue[0];
                string szParaID = szProcValue[1];
                string szParaType = szProcValue[2];
                string szParaValue = szProcValue[3];
                string szParaOutputID = szProcValue[4];
                string szParaOutputType = szProcValue[5];
                string szParaOutputValue = szProcValue[6];

                System.Data.DataSet tmpDataSet = new DataSet();

                DataBase dBase = new DataBase(Global.szDBConnectStr);

                dBase.DBOpen();
                if (dBase.QueryProcedure(szSP, szParaID, szParaType, szParaValue, szParaOutputID, szParaOutputType, szParaOutputValue, ref tmpDataSet))
                {
                    if (tmpDataSet != null && tmpDataSet.Tables.Count > 0)
                    {
                        p_DataTable = tmpDataSet.Tables[0];
                    }
                    szRtt = "OK";
                }
                else
                {
                    szRtt = "99" + dBase.szErrMgs;
                }

                dBase.DBClose();
            }
            else
            {
                // The remote path sends the unsplit string with the SQLPROCEDURE prefix, so the
                // seven-part check above applies only to the local path.
                p_SQL_Procedur = nsWorkCode.WorkCode.WorkCd.SQLPROCEDURE + p_SQL_Procedur;
                szRtt = FuncUtil.GetDataSql(p_MainForm, p_SQL_Procedur, ref p_DataTable, ref nCnt, Global.workinfo.szServerIP, Global.workinfo.szPortNo);
            }

            return szRtt;
        }
    }

    class Log
    {
        public Log()
        {
        }

        /// <summary>
        /// Appends one line to Log\&lt;yyyy-MM-dd&gt;&lt;flag&gt;.log beside the executing module.
        /// Every exception is swallowed so that logging can never break a database call.
        /// </summary>
        public static void LogWrite(string szFlg, string szStr)
        {
            try
            {
                string szPath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                // The module's folder + Log + yyyy-MM-dd<flag>.log, on any system and culture.
                szPath = Path.GetDirectoryName(szPath);
                string szFileName = Path.Combine(Path.Combine(szPath, "Log"), System.DateTime.Now.ToString("yyyy-MM-dd") + szFlg + @".log");

                // 폴더명만 빼옴 (log파일은 제외하고)
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(szFileName));

                if (di.Exists == false)
                {
                    di.Create();
                }

                // OpenOrCreate with ReadWrite sharing, followed by the seek to the end, appends to
                // the existing file and lets other writers hold it open at the same time. The file
                // name changes with the local date, so each day and flag get their own file.
                FileStream AppLogFile = new FileStream(szFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamWriter FileWriter = new StreamWriter(AppLogFile);

                FileWriter.BaseStream.Seek(0, SeekOrigin.End);
                // Each line holds the local time to the second, a space, the message and a CRLF.
                FileWriter.Write("{0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                FileWriter.Write(" " + szStr);
                FileWriter.Write("\r\n");
                FileWriter.Flush();
                FileWriter.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uses the same file and line layout as the two-argument overload, with the SQL appended
        /// in square brackets. ShowErrors calls this when it has query text.
        /// </summary>
        public static void LogWrite(string szFlg, string szStr, string szSql)
        {
            try
            {
                string szPath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                szPath = Path.GetDirectoryName(szPath);
                string szFileName = Path.Combine(Path.Combine(szPath, "Log"), System.DateTime.Now.ToString("yyyy-MM-dd") + szFlg + @".log");

                // 폴더명만 빼옴 (log파일은 제외하고)
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(szFileName));

                if (di.Exists == false)
                {
                    di.Create();
                }

                FileStream AppLogFile = new FileStream(szFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamWriter FileWriter = new StreamWriter(AppLogFile);

                FileWriter.BaseStream.Seek(0, SeekOrigin.End);
                FileWriter.Write("{0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                FileWriter.Write(" " + szStr);
                FileWriter.Write(" [" + szSql + "]");
                FileWriter.Write("\r\n");
                FileWriter.Flush();
                FileWriter.Close();
            }
            catch
            {
            }
        }
    }
}
