// Stands in for the MES database (SQL Server): runs the T-SQL the files send, and the procedures kept in MESDB_PROC, on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace MesDb
{
    public class MesDbException : DbException
    {
        public MesDbException(string message) : base(message) { }
    }

    /// <summary>
    /// A batch is cut into statements at ';' and at the T-SQL statement words (DECLARE, SET, EXEC
    /// and a SELECT after them). DECLARE / SET / SELECT ... AS "@X" keep variables; EXEC, or a
    /// first word that is no SQL word, calls a procedure of MESDB_PROC with @name=value arguments;
    /// everything else goes to SQLite after (NOLOCK), DBO., N'..', TOP n, ISNULL, LEN and
    /// GETDATE() are put into SQLite's words. Each statement that returns columns is a result set.
    /// </summary>
    internal class Engine
    {
        private class Tok
        {
            public char Kind;       // W word, V @variable, S 'string', Q "name" or [name], N number, P punctuation
            public string Text;
            public bool Space;
            public string Up { get { return Text.ToUpperInvariant(); } }
            public Tok(char kind, string text, bool space) { Kind = kind; Text = text; Space = space; }
        }

        private static readonly HashSet<string> SqlWords = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "WITH", "REPLACE", "VALUES", "PRAGMA" };

        private readonly MesDbConnection con;
        public readonly List<DataTable> Tables = new List<DataTable>();
        public int Affected;
        private int nDepth;

        public Engine(MesDbConnection connection) { con = connection; }

        public static string Key(string name)
        {
            name = (name ?? "").Trim();
            return (name.StartsWith("@") ? name : "@" + name).ToUpperInvariant();
        }

        public void RunBatch(string szSql, Dictionary<string, object> vars)
        {
            foreach (List<Tok> st in Split(Lex(szSql)))
            {
                Translate(st);
                if (st.Count > 0) RunStatement(st, vars);
            }
        }

        public void RunProc(string szName, Dictionary<string, object> scope)
        {
            List<Tok> n = Lex(szName);
            szName = Unquote(n[n.Count - 1].Text);
            string szBody;
            using (SqliteCommand cmd = NewCommand("SELECT BODY FROM MESDB_PROC WHERE UPPER(NAME) = UPPER(@N)"))
            {
                cmd.Parameters.Add(new SqliteParameter("@N", szName));
                szBody = cmd.ExecuteScalar() as string;
            }
            if (szBody == null) throw new MesDbException("Could not find stored procedure '" + szName + "'.");
            if (++nDepth > 32) throw new MesDbException("Maximum stored procedure nesting level exceeded.");
            // The body sees only the arguments passed in: a parameter it uses but was not given
            // reads as NULL, and an extra argument is accepted, where SQL Server checks both
            // against the procedure's declared parameters.
            RunBatch(szBody, scope);
            nDepth--;
        }

        private void RunStatement(List<Tok> st, Dictionary<string, object> vars)
        {
            string szFirst = st[0].Kind == 'W' ? st[0].Up : "";
            if (szFirst == "DECLARE")
            {
                foreach (List<Tok> d in SplitCommas(st, 1))
                {
                    int eq = d.FindIndex(t => t.Text == "=");
                    vars[Key(d[0].Text)] = eq < 0 ? DBNull.Value : Eval(d.GetRange(eq + 1, d.Count - eq - 1), vars);
                }
            }
            else if (szFirst == "SET")
            {
                // SET NOCOUNT ON and the like have no meaning here
                if (st.Count > 2 && st[1].Kind == 'V' && st[2].Text == "=") vars[Key(st[1].Text)] = Eval(st.GetRange(3, st.Count - 3), vars);
            }
            else if (szFirst == "EXEC" || szFirst == "EXECUTE") Exec(st, 1, vars);
            else if (st[0].Kind == 'Q' || (st[0].Kind == 'W' && !SqlWords.Contains(szFirst))) Exec(st, 0, vars);
            else Query(st, vars);
        }

        private void Exec(List<Tok> st, int i, Dictionary<string, object> vars)
        {
            string szName = Unquote(st[i++].Text);
            // Only the last part of a dotted name is kept, so db.dbo.P and P call the same
            // MESDB_PROC row.
            while (i + 1 < st.Count && st[i].Text == ".") { szName = Unquote(st[i + 1].Text); i += 2; }
            Dictionary<string, object> args = new Dictionary<string, object>();
            List<KeyValuePair<string, string>> outs = new List<KeyValuePair<string, string>>();
            foreach (List<Tok> a in SplitCommas(st, i))
            {
                // Positional arguments are refused here, though SQL Server's EXEC accepts them.
                if (a.Count < 3 || a[0].Kind != 'V' || a[1].Text != "=")
                    throw new MesDbException("Procedure " + szName + ": arguments must be given as @name=value.");
                int end = a.Count;
                if (a[end - 1].Up == "OUTPUT" || a[end - 1].Up == "OUT")
                {
                    end--;
                    if (a[2].Kind == 'V') outs.Add(new KeyValuePair<string, string>(Key(a[0].Text), Key(a[2].Text)));
                }
                args[Key(a[0].Text)] = Eval(a.GetRange(2, end - 2), vars);
            }
            RunProc(szName, args);
            foreach (KeyValuePair<string, string> o in outs)
            {
                object v;
                vars[o.Value] = args.TryGetValue(o.Key, out v) ? v : DBNull.Value;
            }
        }

        private object Eval(List<Tok> expr, Dictionary<string, object> vars)
        {
            if (expr.Count == 0) return DBNull.Value;
            if (expr.Count == 1)
            {
                Tok t = expr[0];
                object v;
                if (t.Kind == 'S') return Unquote(t.Text);
                if (t.Kind == 'V') return vars.TryGetValue(Key(t.Text), out v) ? v : DBNull.Value;
                if (t.Up == "NULL") return DBNull.Value;
            }
            using (SqliteCommand cmd = Bind(expr, vars, "SELECT "))
                return cmd.ExecuteScalar() ?? DBNull.Value;
        }

        private void Query(List<Tok> st, Dictionary<string, object> vars)
        {
            using (SqliteCommand cmd = Bind(st, vars, ""))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                if (r.FieldCount == 0)
                {
                    // Counts add up over the batch and the procedures it calls, and stay 0 when
                    // nothing changed; SQL Server's ExecuteNonQuery gives -1 when no INSERT,
                    // UPDATE or DELETE ran or SET NOCOUNT ON is in effect, and that SET is ignored
                    // here.
                    if (r.RecordsAffected > 0) Affected += r.RecordsAffected;
                    return;
                }
                DataTable dt = Read(r);
                foreach (DataColumn c in dt.Columns)
                {
                    if (!c.ColumnName.StartsWith("@"))
                    {
                        Tables.Add(dt);
                        return;
                    }
                }
                // SELECT ... AS "@X" sets variables, as SELECT @X = ... does in T-SQL
                foreach (DataRow row in dt.Rows)
                    foreach (DataColumn c in dt.Columns) vars[Key(c.ColumnName)] = row[c];
            }
        }

        private SqliteCommand NewCommand(string szSql)
        {
            return new SqliteCommand(szSql, con.sqlite, con.trans == null ? null : con.trans.Inner);
        }

        /// <summary>Binds every @variable of the statement from vars (NULL when never set).</summary>
        private SqliteCommand Bind(List<Tok> st, Dictionary<string, object> vars, string szPrefix)
        {
            SqliteCommand cmd = NewCommand("");
            StringBuilder sb = new StringBuilder(szPrefix);
            Tok prev = null;
            foreach (Tok t in st)
            {
                string szText = t.Text;
                if (t.Kind == 'V' && !szText.StartsWith("@@"))
                {
                    szText = Key(szText);
                    if (!cmd.Parameters.Contains(szText))
                    {
                        object v;
                        // A variable never declared or set binds as NULL instead of raising SQL
                        // Server's error that it must be declared.
                        cmd.Parameters.Add(new SqliteParameter(szText, vars.TryGetValue(szText, out v) ? v ?? DBNull.Value : DBNull.Value));
                    }
                }
                if (prev != null && (t.Space || (prev.Kind != 'P' && t.Kind != 'P'))) sb.Append(' ');
                sb.Append(szText);
                prev = t;
            }
            cmd.CommandText = sb.ToString();
            return cmd;
        }

        private static DataTable Read(SqliteDataReader r)
        {
            DataTable dt = new DataTable();
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] v = new object[r.FieldCount];
                r.GetValues(v);
                rows.Add(v);
            }
            for (int c = 0; c < r.FieldCount; c++)
            {
                // one type per column: the values' own, double for mixed numbers, else text
                Type t = null;
                foreach (object[] v in rows)
                {
                    if (v[c] is DBNull) continue;
                    Type vt = v[c].GetType();
                    if (t == null) t = vt;
                    else if (t != vt) t = IsNumber(t) && IsNumber(vt) ? typeof(double) : typeof(string);
                }
                // Unlike SQL Server, which reports each column's declared type, the type here
                // follows the data, so the same query can give long on one run and double on
                // another.
                if (t == null) { try { t = r.GetFieldType(c); } catch (Exception) { } }
                if (t == null || t == typeof(object) || t == typeof(DBNull)) t = typeof(string);
                string szName = r.GetName(c), szCol = szName;
                for (int k = 1; szCol != "" && dt.Columns.Contains(szCol); k++) szCol = szName + k;
                dt.Columns.Add(szCol, t);
            }
            foreach (object[] v in rows)
            {
                for (int c = 0; c < v.Length; c++)
                    if (!(v[c] is DBNull) && v[c].GetType() != dt.Columns[c].DataType)
                        v[c] = Convert.ChangeType(v[c], dt.Columns[c].DataType, CultureInfo.InvariantCulture);
                dt.Rows.Add(v);
            }
            return dt;
        }

        private static bool IsNumber(Type t)
        {
            return t == typeof(long) || t == typeof(int) || t == typeof(double) || t == typeof(decimal) || t == typeof(short) || t == typeof(float);
        }

        private static string Unquote(string s)
        {
            if (s.Length >= 2 && s[0] == '\'') return s.Substring(1, s.Length - 2).Replace("''", "'");
            if (s.Length >= 2 && (s[0] == '"' || s[0] == '[')) return s.Substring(1, s.Length - 2);
            return s;
        }

        /// <summary>'?' markers become @_Q0, @_Q1 ... (bound from the parameters by position); N'..' loses its N.</summary>
        private static List<Tok> Lex(string s)
        {
            List<Tok> l = new List<Tok>();
            int i = 0, nQ = 0;
            bool space = false;
            while (i < s.Length)
            {
                char c = s[i];
                char n = i + 1 < s.Length ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { i++; space = true; continue; }
                if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; space = true; continue; }
                if (c == '/' && n == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; space = true; continue; }
                if ((c == 'N' || c == 'n') && n == '\'') { i++; c = '\''; }
                int st = i;
                char k;
                if (c == '\'')
                {
                    for (i++; i < s.Length; i++)
                    {
                        if (s[i] != '\'') continue;
                        if (i + 1 < s.Length && s[i + 1] == '\'') i++;
                        else break;
                    }
                    i++;
                    k = 'S';
                }
                else if (c == '"' || c == '[')
                {
                    int e = s.IndexOf(c == '"' ? '"' : ']', i + 1);
                    i = e < 0 ? s.Length : e + 1;
                    k = 'Q';
                }
                else if (c == '@' || c == '_' || char.IsLetter(c))
                {
                    for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '$' || s[i] == '#'); i++) { }
                    k = c == '@' ? 'V' : 'W';
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
                {
                    for (i++; i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'); i++) { }
                    k = 'N';
                }
                else if (c == '?')
                {
                    l.Add(new Tok('V', "@_Q" + nQ++, space));
                    i++;
                    space = false;
                    continue;
                }
                else
                {
                    i += (c == '<' && (n == '=' || n == '>')) || (c == '>' && n == '=') || (c == '!' && n == '=') || (c == '|' && n == '|') ? 2 : 1;
                    k = 'P';
                }
                l.Add(new Tok(k, s.Substring(st, Math.Min(i, s.Length) - st), space));
                space = false;
            }
            return l;
        }

        /// <summary>Statements end at ';' and where a T-SQL statement word starts a new one at bracket depth 0.</summary>
        private static List<List<Tok>> Split(List<Tok> toks)
        {
            List<List<Tok>> res = new List<List<Tok>>();
            List<Tok> cur = null;
            string szFirst = "";
            int depth = 0;
            foreach (Tok t in toks)
            {
                if (t.Text == ";" && depth == 0) { cur = null; continue; }
                if (cur != null && depth == 0 && t.Kind == 'W' && Starts(szFirst, t.Up)) cur = null;
                if (cur == null)
                {
                    cur = new List<Tok>();
                    res.Add(cur);
                    szFirst = t.Kind == 'W' ? t.Up : "";
                }
                if (t.Text == "(") depth++;
                else if (t.Text == ")") depth--;
                cur.Add(t);
            }
            return res;
        }

        private static bool Starts(string szFirst, string w)
        {
            if (w == "DECLARE" || w == "EXEC" || w == "EXECUTE") return true;
            bool dml = w == "SET" || w == "INSERT" || w == "UPDATE" || w == "DELETE";
            if (szFirst == "DECLARE" || szFirst == "SET" || szFirst == "EXEC" || szFirst == "EXECUTE") return dml || w == "SELECT";
            // Two SELECTs in a row, or an UPDATE then a SELECT, stay one statement unless ';'
            // parts them, so 'SELECT A FROM T SELECT B FROM U' goes to SQLite whole, where SQL
            // Server returns two result sets.
            return szFirst == "SELECT" && dml;
        }

        private static List<List<Tok>> SplitCommas(List<Tok> st, int from)
        {
            List<List<Tok>> res = new List<List<Tok>>();
            List<Tok> cur = new List<Tok>();
            int depth = 0;
            for (int i = from; i < st.Count; i++)
            {
                Tok t = st[i];
                if (t.Text == "(") depth++;
                else if (t.Text == ")") depth--;
                if (t.Text == "," && depth == 0) { res.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        private static void Translate(List<Tok> st)
        {
            for (int i = 0; i < st.Count; i++)
            {
                Tok t = st[i];
                if (t.Text == "(" && i + 2 < st.Count && st[i + 1].Up == "NOLOCK" && st[i + 2].Text == ")")
                {
                    int from = i > 0 && st[i - 1].Up == "WITH" ? i - 1 : i;
                    st.RemoveRange(from, i + 3 - from);
                    i = from - 1;
                    continue;
                }
                if (t.Kind != 'W') continue;
                // LENGTH counts trailing spaces, which SQL Server's LEN drops, so 'ab  ' gives 4
                // here and 2 there.
                string u = t.Up;
                if (u == "DBO" && i + 2 < st.Count && st[i + 1].Text == ".")
                {
                    st[i + 2].Space = t.Space;
                    st.RemoveRange(i, 2);
                    i--;
                }
                else if (u == "ISNULL") t.Text = "IFNULL";
                else if (u == "LEN") t.Text = "LENGTH";
                else if (u == "GETDATE" && i + 2 < st.Count && st[i + 1].Text == "(" && st[i + 2].Text == ")")
                {
                    // SQLite's datetime() gives text, so the value reads back as a string, not the
                    // DateTime that SQL Server returns.
                    t.Text = "datetime('now','localtime')";
                    st.RemoveRange(i + 1, 2);
                }
                else if (u == "TOP" && i > 0 && (st[i - 1].Up == "SELECT" || st[i - 1].Up == "DISTINCT"))
                {
                    // SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT
                    bool par = i + 1 < st.Count && st[i + 1].Text == "(";
                    // UPDATE TOP and DELETE TOP reach SQLite unchanged, and a TOP count that is an
                    // expression rather than a number or variable is left untranslated, though SQL
                    // Server accepts both.
                    int j = i + (par ? 2 : 1);
                    if (j >= st.Count || (st[j].Kind != 'N' && st[j].Kind != 'V')) continue;
                    Tok n = st[j];
                    st.RemoveRange(i, j - i + (par ? 2 : 1));
                    int k = i, depth = 0;
                    for (; k < st.Count; k++)
                    {
                        if (st[k].Text == "(") depth++;
                        else if (st[k].Text == ")" && depth-- == 0) break;
                    }
                    n.Space = true;
                    st.InsertRange(k, new Tok[] { new Tok('W', "LIMIT", true), n });
                    i--;
                }
            }
        }
    }
}
