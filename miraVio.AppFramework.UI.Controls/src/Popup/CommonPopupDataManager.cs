/*
 * Builds the SQL text for the common popup lookup from a PopupPassData (columns, FROM, WHERE,
 * ORDER BY). When asked, it runs that text through GeneralDataAccessControler.CommonQuerySQL and
 * returns the DataSet, handing the text back through strSQL. Every CPQuery overload first lets
 * SetFieldAlias rewrite ParentData.GridCellCodeAlias in place. It then turns the columns into
 * "code AS ALIAS" and filters the first column by codeValue or the second by nameValue, quoting
 * the value with setParam. The paged overloads wrap the query in ROW_NUMBER and count pages on
 * page one. The unicode overloads emit N'...' literals, and the non-paged one retries a failed "="
 * search with LIKE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Providers;

using enumDef = miraVio.AppFramework.UI.Variables.enumDef;

namespace miraVio.AppFramework.UI.Controls.Popup
{
    /// <summary>
    /// 공통 팝업 동적 쿼리 생성에 대한 구현
    /// </summary>
    public class CommonPopupDataManager
    {
        /// <summary>
        /// CPQuery : Common Popup Query : 공통 팝업 동적 쿼리
        /// </summary>
        /// 
        public static DataSet CPQuery(PopupPassData ParentData, string filterOperator, string codeValue, string nameValue, bool executeQuery, ref string strSQL)
        {
            // GridCellCode must be non-null and fixes the column count; the alias array is later
            // read with the same count, so a caller-supplied alias array shorter than GridCellCode
            // makes SetFieldAlias throw.
            int nColCount = ParentData.GridCellCode.Length;

            string chkSQLFromStatements, selectStatements, wherePhrase, chkSQLWhereStatements;
            string[] gridCellCodeNew = new string[nColCount];
            string valueAfterParam;

            DataSet ds = new DataSet();

            StringBuilder SQL = new StringBuilder();
            StringBuilder SQLTemp = new StringBuilder();
           
            DataSet tempDs = new DataSet();
            // Must run before the select list is built: it creates the alias array when it is null
            // and writes uppercase aliases straight into ParentData, so the caller's object is
            // changed and later calls see finished aliases.
            SetFieldAlias(ParentData);

            for (int indexN = 0; indexN < nColCount; indexN++)
            {
                // Example: code "a.item_cd" with no alias becomes "a.item_cd AS ITEM_CD"; the
                // pieces are then joined with ", ".
                gridCellCodeNew[indexN] = ParentData.GridCellCode[indexN] + " AS " + ParentData.GridCellCodeAlias[indexN];
            }

            selectStatements = string.Join(", ", gridCellCodeNew);
            chkSQLFromStatements = ParentData.SQLFromStatements;

            // The trimmed copy only decides whether a caller WHERE exists, so whitespace-only text
            // counts as none; the untrimmed SQLWhereStatements is what gets appended.
            if (ParentData.SQLWhereStatements != null)
            {
                chkSQLWhereStatements = ParentData.SQLWhereStatements.Trim();
            }
            else
            {
                chkSQLWhereStatements = null;
            }

            // The code value has priority: nameValue is looked at only when codeValue is blank,
            // and it filters the second column only when there is one. Both values must be
            // non-null because Trim is called on them. With both blank, only the caller's WHERE
            // applies.
            if (codeValue.Trim() != string.Empty)
            {
                valueAfterParam = setParam(codeValue, filterOperator);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    // Example: first column "a.item_cd", operator "=", codeValue "A1" and caller
                    // WHERE "a.use_yn = 'Y'" give "a.item_cd = 'A1' AND a.use_yn = 'Y'"; without
                    // the caller WHERE only the first part remains.
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    // The caller's condition is joined with AND as written, with no parentheses
                    // added, so a caller needing an OR grouped must bracket it in
                    // SQLWhereStatements.
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else if(nameValue.Trim() != string.Empty && ParentData.GridCellCode.Length >= 2)
            {
                valueAfterParam = setParam(nameValue, filterOperator);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    // With no filter and no caller condition, " 1 = 1 " keeps the fixed WHERE
                    // keyword valid.
                    wherePhrase = " 1 = 1 ";
                }
                else
                {
                    wherePhrase = ParentData.SQLWhereStatements;
                }

                valueAfterParam = string.Empty;
            }

            SQL.Remove(0, SQL.Length);

            // In the DISTINCT branch the column list gets no line break, so FROM lands on the same
            // line; the leading spaces in "  FROM " keep the words apart.
            if (ParentData.DistinctOrNot == true)
            {
                SQL.Append("SELECT DISTINCT ").Append(selectStatements);
            }
            else
            {
                SQL.Append("SELECT ").AppendLine(selectStatements);
            }

            SQL.Append("  FROM ").AppendLine(chkSQLFromStatements);
            SQL.Append(" WHERE ").AppendLine(wherePhrase);

            // Without SQLOrderBy the rows are sorted by the first selected column, the code
            // column.
            if (string.IsNullOrEmpty(ParentData.SQLOrderBy))
            {
                SQL.Append("ORDER BY 1");
            }
            else
            {
                SQL.AppendFormat("ORDER BY {0}", ParentData.SQLOrderBy);
            }

            // strSQL is set whether or not the query runs, so callers can get the text alone with
            // executeQuery false; ds is then the empty DataSet created above.
            strSQL = SQL.ToString();

            if (executeQuery == true)
            {
                ds = GeneralDataAccessControler.CommonQuerySQL(SQL.ToString());
            }

            return ds;
        }

        /// <summary>
        /// CPQuery : Common Popup Query : 공통 팝업 동적 쿼리
        /// </summary>
        /// 
        public static DataSet CPQuery(PopupPassData ParentData, string filterOperator, string codeValue, string nameValue, bool executeQuery, ref string strSQL, int nRowsOfPage, int nPageNumber,  ref int nMaxPage)
        {
            // Paged variant: builds the same filtered SELECT without ORDER BY, numbers its rows
            // with ROW_NUMBER, returns only page nPageNumber of nRowsOfPage rows, and on page one
            // also writes the page count to nMaxPage.
            int nColCount = ParentData.GridCellCode.Length;

            string chkSQLFromStatements, selectStatements, wherePhrase, chkSQLWhereStatements;
            string[] gridCellCodeNew = new string[nColCount];
            string valueAfterParam;

            string pageCountSQL = string.Empty;

            //1. DataSet ds : 자료 query
            DataSet ds = new DataSet();

            //2. StringBuilder SQL : 일반 Query.
            StringBuilder SQL = new StringBuilder();
            StringBuilder SQLTemp = new StringBuilder();
           
            DataSet tempDs = new DataSet();
            SetFieldAlias(ParentData);

            for (int indexN = 0; indexN < nColCount; indexN++)
            {
                gridCellCodeNew[indexN] = ParentData.GridCellCode[indexN] + " AS " + ParentData.GridCellCodeAlias[indexN];
            }

            selectStatements = string.Join(", ", gridCellCodeNew);
            chkSQLFromStatements = ParentData.SQLFromStatements;

            if (ParentData.SQLWhereStatements != null)
            {
                chkSQLWhereStatements = ParentData.SQLWhereStatements.Trim();
            }
            else
            {
                chkSQLWhereStatements = null;
            }

            if (codeValue.Trim() != string.Empty)
            {
                valueAfterParam = setParam(codeValue, filterOperator);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else if(nameValue.Trim() != string.Empty && ParentData.GridCellCode.Length >= 2)
            {
                valueAfterParam = setParam(nameValue, filterOperator);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = " 1 = 1 ";
                }
                else
                {
                    wherePhrase = ParentData.SQLWhereStatements;
                }

                valueAfterParam = string.Empty;
            }

            SQL.Remove(0, SQL.Length);

            if (ParentData.DistinctOrNot == true)
            {
                // Both branches end the select list with a line break, and this inner query gets
                // no ORDER BY; ordering is carried by the ROW_NUMBER clause built below.
                SQL.AppendLine("SELECT DISTINCT " + selectStatements);
            }
            else
            {
                SQL.AppendLine("SELECT " + selectStatements);
            }

            string rownum = string.Empty;

            // The ROW_NUMBER order comes from the first alias, or from SQLOrderBy when given. Each
            // comma part keeps only the text after its last '.', because the outer query reads
            // from the derived table "a", where only selected aliases exist. So the stripped names
            // must match selected aliases. Example: "a.item_cd, b.item_nm" gives "item_cd,
            // item_nm".
            if (string.IsNullOrEmpty(ParentData.SQLOrderBy))
            {
                rownum = string.Empty;
                string[] strLastPhase = ParentData.GridCellCodeAlias[0].Split(',');

                bool isFirst = true;
                foreach (string stTemp in strLastPhase)
                {
                    
                    string[] subTemp = stTemp.Split('.');

                    if (isFirst == true)
                    {
                        rownum = subTemp[subTemp.Length - 1] ;
                        isFirst = false;
                    }
                    else
                    {
                        rownum = rownum + ", " + subTemp[subTemp.Length - 1];
                    }
                }

               // Example: first alias "ITEM_CD" gives "ROW_NUMBER() OVER (ORDER BY ITEM_CD) AS
               // rownum".
               rownum = "ROW_NUMBER() OVER (ORDER BY " + rownum + ") AS rownum";
            }
            else
            {
                rownum = string.Empty;
                string[] strLastPhase = ParentData.SQLOrderBy.Split(',');
                bool isFirst = true;
                foreach (string stTemp in strLastPhase)
                {
                    string[] subTemp = stTemp.Split('.');

                    if (isFirst == true)
                    {
                        rownum = subTemp[subTemp.Length - 1];
                        isFirst = false;
                    }
                    else
                    {
                        rownum = rownum + ", " + subTemp[subTemp.Length - 1];
                    }
                }

                rownum = "ROW_NUMBER() OVER (ORDER BY " + rownum + ") AS rownum";
            }

            // The inner query text built here is used twice: inside the paged wrapper and as the
            // source of the page-count query.
            SQL.AppendLine("  FROM " + chkSQLFromStatements);
            SQL.AppendLine(" WHERE " + wherePhrase);
            
            // The T-SQL wrapper keeps rows (page - 1) * size + 1 through page * size; page 3 with
            // 20 rows per page keeps rows 41 to 60. Here strSQL holds this paged text, not the
            // plain query.
            strSQL =
@"
DECLARE @nPageNumber INT,
		  @nRowsPerPage INT

SET @nPageNumber = " + nPageNumber.ToString() + @"
SET @nRowsPerPage = " + nRowsOfPage.ToString() + @"

SELECT a.*
  FROM (SELECT a.*, " + rownum + 
@"
			 FROM (" + SQL.ToString() + @") a) a
 WHERE a.rownum BETWEEN (@nPageNumber - 1) * @nRowsPerPage + 1
						  AND @nPageNumber * @nRowsPerPage";

            if (executeQuery == true)
            {
                ds = GeneralDataAccessControler.CommonQuerySQL(strSQL);
            }

            // The page count is fetched only for page one, and it runs even when executeQuery is
            // false; for any other page nMaxPage keeps whatever the caller passed in.
            if (nPageNumber == 1)
            {
                // Integer ceiling division done in SQL: 45 rows at 20 per page gives (45 + 19) /
                // 20 = 3. nRowsOfPage must be positive, since 0 makes the database divide by zero.
                pageCountSQL = @"
SELECT (COUNT(*) + " + (nRowsOfPage - 1).ToString() + @") / " + nRowsOfPage.ToString() + @"
  FROM (" + SQL.ToString() + @") a";

                // 화면 로딩시 한번만 touch 하도로 한다. (전체 갯수)
                tempDs = GeneralDataAccessControler.CommonQuerySQL(pageCountSQL);
                // A missing table or row gives zero pages; otherwise the single scalar is parsed
                // as the page count.
                if (tempDs == null || tempDs.Tables.Count == 0 || tempDs.Tables[0].Rows.Count == 0)
                {
                    nMaxPage = 0;
                }
                else
                {
                    nMaxPage = Int32.Parse(tempDs.Tables[0].Rows[0][0].ToString());
                }
            }

            return ds;
        }

        /// <summary>
        /// CPQuery : Common Popup Query : 공통 팝업 동적 쿼리
        /// </summary>
        /// 
        public static DataSet CPQuery(PopupPassData ParentData, string filterOperator, string codeValue, string nameValue, bool executeQuery, ref string strSQL, bool unicode)
        {
            // Same as the first overload except that setParam emits N-prefixed literals when
            // unicode is true, and an "=" search that finds no rows is retried once with LIKE.
            int nColCount = ParentData.GridCellCode.Length;

            string chkSQLFromStatements, selectStatements, wherePhrase, chkSQLWhereStatements;
            string[] gridCellCodeNew = new string[nColCount];
            string valueAfterParam;

            DataSet ds = new DataSet();

            StringBuilder SQL = new StringBuilder();
            StringBuilder SQLTemp = new StringBuilder();
           
            DataSet tempDs = new DataSet();
            SetFieldAlias(ParentData);

            for (int indexN = 0; indexN < nColCount; indexN++)
            {
                gridCellCodeNew[indexN] = ParentData.GridCellCode[indexN] + " AS " + ParentData.GridCellCodeAlias[indexN];
            }

            selectStatements = string.Join(", ", gridCellCodeNew);
            chkSQLFromStatements = ParentData.SQLFromStatements;

            if (ParentData.SQLWhereStatements != null)
            {
                chkSQLWhereStatements = ParentData.SQLWhereStatements.Trim();
            }
            else
            {
                chkSQLWhereStatements = null;
            }

            if (codeValue.Trim() != string.Empty)
            {
                valueAfterParam = setParam(codeValue, filterOperator, unicode);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else if(nameValue.Trim() != string.Empty && ParentData.GridCellCode.Length >= 2)
            {
                valueAfterParam = setParam(nameValue, filterOperator, unicode);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = " 1 = 1 ";
                }
                else
                {
                    wherePhrase = ParentData.SQLWhereStatements;
                }

                valueAfterParam = string.Empty;
            }

            SQL.Remove(0, SQL.Length);

            if (ParentData.DistinctOrNot == true)
            {
                SQL.Append("SELECT DISTINCT ").Append(selectStatements);
            }
            else
            {
                SQL.Append("SELECT ").AppendLine(selectStatements);
            }

            SQL.Append("  FROM ").AppendLine(chkSQLFromStatements);
            SQL.Append(" WHERE ").AppendLine(wherePhrase);

            if (string.IsNullOrEmpty(ParentData.SQLOrderBy))
            {
                SQL.Append("ORDER BY 1");
            }
            else
            {
                SQL.AppendFormat("ORDER BY {0}", ParentData.SQLOrderBy);
            }

            strSQL = SQL.ToString();

            if (executeQuery == true)
            {
                ds = GeneralDataAccessControler.CommonQuerySQL(SQL.ToString());
            }

            /**
             * "=" 조건으로 조회되지 않을 때
             * 다시 "like" 로 처리하도록 한다.
             */
            if (filterOperator.Equals("="))
            {
                // Only an operator exactly equal to "=" gets here. An empty result includes the
                // executeQuery false case, where ds has no tables; the retry then also runs
                // nothing and changes nothing.
                if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1)
                {
                    string likeSQL = string.Empty;
                    // executeQuery and unicode pass through unchanged; the recursive call uses
                    // "LIKE", so it never retries again, and likeSQL receives its statement text.
                    DataSet likeDs = CPQuery(ParentData, "LIKE", codeValue, nameValue, executeQuery, ref likeSQL, unicode);
                    if (likeDs != null && likeDs.Tables.Count > 0)
                    {
                        //빈값일수도 있으니 한번 체크해줌
                        if (likeDs.Tables[0].Rows.Count.Equals(1))
                        {
                            ds = likeDs;
                            strSQL = likeSQL;
                        }
                    }
                }
            }

            return ds;
        }

        /// <summary>
        /// CPQuery : Common Popup Query : 공통 팝업 동적 쿼리
        /// </summary>
        /// 
        public static DataSet CPQuery(PopupPassData ParentData, string filterOperator, string codeValue, string nameValue, bool executeQuery, ref string strSQL, int nRowsOfPage, int nPageNumber, ref int nMaxPage, bool unicode)
        {
            // Paged variant with N-prefixed literals; it matches the other paged overload except
            // for how the ROW_NUMBER order is chosen when SQLOrderBy is empty, and it has no LIKE
            // retry.
            int nColCount = ParentData.GridCellCode.Length;

            string chkSQLFromStatements, selectStatements, wherePhrase, chkSQLWhereStatements;
            string[] gridCellCodeNew = new string[nColCount];
            string valueAfterParam;

            string pageCountSQL = string.Empty;

            //1. DataSet ds : 자료 query
            DataSet ds = new DataSet();

            //2. StringBuilder SQL : 일반 Query.
            StringBuilder SQL = new StringBuilder();
            StringBuilder SQLTemp = new StringBuilder();
           
            DataSet tempDs = new DataSet();
            SetFieldAlias(ParentData);

            for (int indexN = 0; indexN < nColCount; indexN++)
            {
                gridCellCodeNew[indexN] = ParentData.GridCellCode[indexN] + " AS " + ParentData.GridCellCodeAlias[indexN];
            }

            selectStatements = string.Join(", ", gridCellCodeNew);
            chkSQLFromStatements = ParentData.SQLFromStatements;

            if (ParentData.SQLWhereStatements != null)
            {
                chkSQLWhereStatements = ParentData.SQLWhereStatements.Trim();
            }
            else
            {
                chkSQLWhereStatements = null;
            }

            if (codeValue.Trim() != string.Empty)
            {
                valueAfterParam = setParam(codeValue, filterOperator, unicode);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[0] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else if(nameValue.Trim() != string.Empty && ParentData.GridCellCode.Length >= 2)
            {
                valueAfterParam = setParam(nameValue, filterOperator, unicode);

                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam;
                }
                else
                {
                    wherePhrase = ParentData.GridCellCode[1] + " " + filterOperator + " " + valueAfterParam + " AND " + ParentData.SQLWhereStatements;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(chkSQLWhereStatements))
                {
                    wherePhrase = " 1 = 1 ";
                }
                else
                {
                    wherePhrase = ParentData.SQLWhereStatements;
                }

                valueAfterParam = string.Empty;
            }

            SQL.Remove(0, SQL.Length);

            if (ParentData.DistinctOrNot == true)
            {
                SQL.AppendLine("SELECT DISTINCT " + selectStatements);
            }
            else
            {
                SQL.AppendLine("SELECT " + selectStatements);
            }

            string rownum = string.Empty;

            if (string.IsNullOrEmpty(ParentData.SQLOrderBy))
            {
                rownum = string.Empty;
                string[] strLastPhase;

                // 이름에 넣을 경우 -> 코드명 순으로 나오도록 하기 .
                if (!string.IsNullOrEmpty(nameValue) && string.IsNullOrEmpty(codeValue))
                {
                    int nCnt   = ParentData.GridCellCodeAlias.Length;
                    if (nCnt.Equals(1)) 
                        strLastPhase = ParentData.GridCellCodeAlias[0].Split(',');
                    else
                        strLastPhase = ParentData.GridCellCodeAlias[1].Split(',');
                }
                else
                {
                    strLastPhase = ParentData.GridCellCodeAlias[0].Split(',');
                }

                bool isFirst = true;
                foreach (string stTemp in strLastPhase)
                {
                    
                    string[] subTemp = stTemp.Split('.');

                    if (isFirst == true)
                    {
                        rownum = subTemp[subTemp.Length - 1] ;
                        isFirst = false;
                    }
                    else
                    {
                        rownum = rownum + ", " + subTemp[subTemp.Length - 1];
                    }
                }

               rownum = "ROW_NUMBER() OVER (ORDER BY " + rownum + ") AS rownum";
            }
            else
            {
                rownum = string.Empty;
                string[] strLastPhase = ParentData.SQLOrderBy.Split(',');
                bool isFirst = true;
                foreach (string stTemp in strLastPhase)
                {
                    string[] subTemp = stTemp.Split('.');

                    if (isFirst == true)
                    {
                        rownum = subTemp[subTemp.Length - 1];
                        isFirst = false;
                    }
                    else
                    {
                        rownum = rownum + ", " + subTemp[subTemp.Length - 1];
                    }
                }

                rownum = "ROW_NUMBER() OVER (ORDER BY " + rownum + ") AS rownum";
            }

            SQL.AppendLine("  FROM " + chkSQLFromStatements);
            SQL.AppendLine(" WHERE " + wherePhrase);

            strSQL =
@"
DECLARE @nPageNumber INT,
		  @nRowsPerPage INT

SET @nPageNumber = " + nPageNumber.ToString() + @"
SET @nRowsPerPage = " + nRowsOfPage.ToString() + @"

SELECT a.*
  FROM (SELECT a.*, " + rownum + 
@"
			 FROM (" + SQL.ToString() + @") a) a
 WHERE a.rownum BETWEEN (@nPageNumber - 1) * @nRowsPerPage + 1
						  AND @nPageNumber * @nRowsPerPage";

            if (executeQuery == true)
            {
                ds = GeneralDataAccessControler.CommonQuerySQL(strSQL);
            }

            // As in the other paged overload, the count runs only for page one and regardless of
            // executeQuery, using the inner query without paging.
            if (nPageNumber == 1)
            {
                pageCountSQL = @"
SELECT (COUNT(*) + " + (nRowsOfPage - 1).ToString() + @") / " + nRowsOfPage.ToString() + @"
  FROM (" + SQL.ToString() + @") a";

                // 화면 로딩시 한번만 touch 하도로 한다. (전체 갯수)
                tempDs = GeneralDataAccessControler.CommonQuerySQL(pageCountSQL);
                if (tempDs == null || tempDs.Tables.Count == 0 || tempDs.Tables[0].Rows.Count == 0)
                {
                    nMaxPage = 0;
                }
                else
                {
                    nMaxPage = Int32.Parse(tempDs.Tables[0].Rows[0][0].ToString());
                }
            }

            return ds;
        }
        
        /// <summary>
        /// 별칭 지정
        /// </summary>
        public static void SetFieldAlias(PopupPassData ParentData)
        {
            // Normalizes every alias in place on ParentData; because finished aliases are already
            // uppercase and trimmed, a second call changes nothing.
            int colCounts = ParentData.GridCellCode.Length;
            if (ParentData.GridCellCodeAlias == null)
            {
                ParentData.GridCellCodeAlias = new string[colCounts];
            }

            string tmpStr;
            string[] splitStr;
            for (int i = 0; i < colCounts; i++)
            {
                // A null or whitespace alias counts as missing and is derived from the column
                // text.
                if (ParentData.GridCellCodeAlias[i] == null || ParentData.GridCellCodeAlias[i].Trim() == "")
                {
                    tmpStr = ParentData.GridCellCode[i];
                    ParentData.GridCellCodeAlias[i] = tmpStr;
                    // Column text made only of letters, '_' and '.' yields a name from its dotted
                    // parts; anything else, such as a function call or a name with digits, gets a
                    // generated alias.
                    if (isValidToken(tmpStr))
                    {
                        splitStr = tmpStr.Split('.');
                        // Only the second dot-separated part is taken: "x.y.z" gives "y", and
                        // "a.item_cd" gives "item_cd"; text without a dot keeps itself.
                        if (splitStr.Length > 1)
                        {
                            ParentData.GridCellCodeAlias[i] = splitStr[1];
                        }
                    }
                    else
                    {
                        // Example: index 2 with column "isnull(a.qty,0)" gets "UD2"; index 3 with
                        // "amt1" gets "UD3" because digits are rejected.
                        ParentData.GridCellCodeAlias[i] = "UD" + i.ToString();
                    }
                    // Generated and caller aliases alike end uppercase and trimmed, so the AS
                    // names in the SQL, and the DataSet column names they produce, are uppercase.
                    ParentData.GridCellCodeAlias[i] = ParentData.GridCellCodeAlias[i].ToUpper().Trim();
                }
                else
                {
                    ParentData.GridCellCodeAlias[i] = ParentData.GridCellCodeAlias[i].ToUpper().Trim();
                }
            }
        }

        /// <summary>
        /// 문자가 허용범위 이내의 것인지 체크한다.(문자체류에 대한 체크만.)
        /// </summary>
        private static bool isValidToken(string pString)
        {
            // Null or empty text is invalid; otherwise the trimmed text is checked one character
            // at a time, failing at the first character isAlphaNumeric rejects and succeeding
            // after the last one passes.
            if (string.IsNullOrEmpty(pString))
            {
                return false;
            }
            pString = pString.Trim();
            string tempStr;
            do
            {
                tempStr = pString.Substring(0, 1);
                if (!isAlphaNumeric(tempStr))
                {
                    return false;
                }
                if (pString.Length > 1)
                {
                    pString = pString.Substring(1);
                }
                else
                {
                    break;
                }
            }
            while (!string.IsNullOrEmpty(pString));

            return true;
        }

        /// <summary>
        /// 영문자와 '_', '.' 문자만 체크한다.
        /// </summary>
        private static Boolean isAlphaNumeric(string pChar)
        {
            // Letters are matched by a culture-aware string comparison against "a" and "z" after
            // lowercasing; besides letters only '_' and '.' pass, so digits, spaces and
            // parentheses fail.
            pChar = pChar.ToLower();
            if (string.Compare(pChar, "a") >= 0 && string.Compare(pChar, "z") <= 0)
            {
                return true;
            }
            if (pChar.Equals("_"))
            {
                return true;
            }
            if (pChar.Equals("."))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 쿼리 파라메터 만들기
        /// </summary>
        private static string setParam(string param, string filterOperator)
        {
            // Wraps the value in single quotes, doubling each quote inside it, and adds % on both
            // sides when the trimmed operator is LIKE in any case. Example: "AB'C" gives "'AB''C'"
            // for "=" and "'%AB''C%'" for LIKE.
            string result = string.Empty;
            if (filterOperator.Trim().ToUpper() == "LIKE")
            {
                result = "'%";
                for (int i = 0; i < param.Length; i++)
                {
                    if (param[i] == '\'')
                    {
                        result += "''";
                    }
                    else
                    {
                        result += param[i].ToString();
                    }
                }
                result += "%'";
            }
            else
            {
                result = "'";
                for (int i = 0; i < param.Length; i++)
                {
                    if (param[i] == '\'')
                    {
                        result += "''";
                    }
                    else
                    {
                        result += param[i].ToString();
                    }
                }
                result += "'";
            }

            return result;
        }

        /// <summary>
        /// 쿼리 파라메터 만들기 Unicode
        /// </summary>
        private static string setParam(string param, string filterOperator, bool unicode)
        {
            // Same as the two-argument version, but with unicode true the literal gets the N
            // prefix that marks Unicode text in SQL Server: "AB'C" with LIKE gives "N'%AB''C%'".
            string result = string.Empty;
            if (filterOperator.Trim().ToUpper() == "LIKE")
            {
                if (unicode)
                {
                    result = "N'%";
                }
                else
                {
                    result = "'%";
                }
                for (int i = 0; i < param.Length; i++)
                {
                    if (param[i] == '\'')
                    {
                        result += "''";
                    }
                    else
                    {
                        result += param[i].ToString();
                    }
                }
                result += "%'";
            }
            else
            {
                if (unicode)
                {
                    result = "N'";
                }
                else
                {
                    result = "'";
                }
                for (int i = 0; i < param.Length; i++)
                {
                    if (param[i] == '\'')
                    {
                        result += "''";
                    }
                    else
                    {
                        result += param[i].ToString();
                    }
                }
                result += "'";
            }

            return result;
        }
    }
}
