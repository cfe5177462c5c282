// Stands in for the MES database (SQL Server): command, parameters and data adapter over the T-SQL engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace MesDb
{
    /// <summary>
    /// CommandType.Text runs a T-SQL batch (see Engine); CommandType.StoredProcedure runs the
    /// procedure named by CommandText with the parameters as its arguments. Parameters bind by
    /// name (@X) and, for '?' markers, by position. Output parameters read back the variable of
    /// their name when the batch or procedure ends.
    /// </summary>
    public class MesDbCommand : DbCommand
    {
        private string szText = "";
        private MesDbConnection con;
        /// <summary>
        /// The command's own transaction is stored but never used: statements run in whatever
        /// transaction the connection has open, whereas SqlCommand throws when the connection has a
        /// pending transaction that the command does not carry.
        /// </summary>
        private MesDbTransaction trans;
        private readonly MesDbParameterCollection prms = new MesDbParameterCollection();

        public MesDbCommand() { }
        public MesDbCommand(string cmdText, MesDbConnection connection) { CommandText = cmdText; con = connection; }
        public MesDbCommand(string cmdText, MesDbConnection connection, MesDbTransaction transaction) : this(cmdText, connection) { trans = transaction; }

        public override string CommandText { get { return szText; } set { szText = value ?? ""; } }
        /// <summary>
        /// Stored but not enforced, and 0 by default, where SqlCommand defaults to 30 seconds and
        /// aborts longer commands.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new MesDbConnection Connection { get { return con; } set { con = value; } }
        protected override DbConnection DbConnection { get { return con; } set { con = (MesDbConnection)value; } }
        public new MesDbParameterCollection Parameters { get { return prms; } }
        protected override DbParameterCollection DbParameterCollection { get { return prms; } }
        public new MesDbTransaction Transaction { get { return trans; } set { trans = value; } }
        protected override DbTransaction DbTransaction { get { return trans; } set { trans = (MesDbTransaction)value; } }

        /// <summary>
        /// Does nothing here, unlike SqlCommand, which tries to stop a running command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new MesDbParameter(); }

        public override int ExecuteNonQuery() { return Run().Affected; }

        public override object ExecuteScalar()
        {
            List<DataTable> t = Run().Tables;
            return t.Count > 0 && t[0].Rows.Count > 0 ? t[0].Rows[0][0] : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            List<DataTable> t = Run().Tables;
            if (t.Count == 0) t.Add(new DataTable());
            return new DataTableReader(t.ToArray());
        }

        private Engine Run()
        {
            if (con == null || con.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open connection.");
            Dictionary<string, object> vars = new Dictionary<string, object>();
            for (int i = 0; i < prms.Count; i++)
            {
                object v = prms[i].Value ?? DBNull.Value;
                vars[Engine.Key(prms[i].ParameterName)] = v;
                vars["@_Q" + i] = v;
            }
            Engine e = new Engine(con);
            if (CommandType == CommandType.StoredProcedure) e.RunProc(szText.Trim(), vars);
            else e.RunBatch(szText, vars);
            foreach (MesDbParameter p in prms)
            {
                object v;
                // Output values are set as soon as the command runs, since every result set is
                // read in advance; with SQL Server they arrive only once the data reader is
                // closed.
                if (p.Direction != ParameterDirection.Input && vars.TryGetValue(Engine.Key(p.ParameterName), out v)) p.Value = v;
            }
            return e;
        }
    }

    public class MesDbParameter : DbParameter
    {
        private string szName = "";
        public MesDbParameter() { }
        public MesDbParameter(string name, object value) { ParameterName = name; Value = value; }

        /// <summary>
        /// Stays String unless set and plays no part in binding, where SqlParameter infers its type
        /// from Value.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return szName; } set { szName = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class MesDbParameterCollection : DbParameterCollection
    {
        private readonly List<MesDbParameter> list = new List<MesDbParameter>();

        public new MesDbParameter this[int index] { get { return list[index]; } set { list[index] = value; } }
        public new MesDbParameter this[string name] { get { return list[IndexOf(name)]; } set { list[IndexOf(name)] = value; } }
        public MesDbParameter Add(string name, object value) { MesDbParameter p = new MesDbParameter(name, value); list.Add(p); return p; }

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return list; } }
        public override int Add(object value) { list.Add((MesDbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains((MesDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        public override int IndexOf(object value) { return list.IndexOf((MesDbParameter)value); }
        public override int IndexOf(string parameterName)
        {
            return list.FindIndex(p => Engine.Key(p.ParameterName) == Engine.Key(parameterName));
        }
        public override void Insert(int index, object value) { list.Insert(index, (MesDbParameter)value); }
        public override void Remove(object value) { list.Remove((MesDbParameter)value); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (MesDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (MesDbParameter)value; }
    }

    /// <summary>Fill(DataSet) gives one DataTable per result set (Table, Table1 ...).</summary>
    public class MesDbDataAdapter : DbDataAdapter
    {
        public MesDbDataAdapter() { }
        public MesDbDataAdapter(MesDbCommand selectCommand) { SelectCommand = selectCommand; }
        public MesDbDataAdapter(string selectCommandText, MesDbConnection connection) { SelectCommand = new MesDbCommand(selectCommandText, connection); }
    }
}
