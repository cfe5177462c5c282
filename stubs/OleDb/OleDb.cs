// Stands in for System.Data.OleDb (not implemented by Mono): the members PririRix calls, handing on to MesDb (the file is the Data Source).
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;
using MesDb;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3, DBTimeStamp = 135, Numeric = 131, VarChar = 200
    }

    /// <summary>
    /// Each failure gets the fixed ErrorCode above, Source "MesDb" and no Errors, unlike
    /// System.Data.OleDb, whose code and errors come from the provider.
    /// </summary>
    public sealed class OleDbException : ExternalException
    {
        // DB_E_ERRORSINCOMMAND, the code a provider gives for a failing statement
        internal OleDbException(DbException e) : base(e.Message, unchecked((int)0x80040E14)) { Source = "MesDb"; }
    }

    public sealed class OleDbConnection : MesDbConnection
    {
        public OleDbConnection() { }

        public override void Open()
        {
            try { base.Open(); }
            catch (DbException e) { throw new OleDbException(e); }
        }
        public new OleDbTransaction BeginTransaction()
        {
            try { return new OleDbTransaction(this); }
            catch (DbException e) { throw new OleDbException(e); }
        }
    }

    public sealed class OleDbTransaction : MesDbTransaction
    {
        internal OleDbTransaction(OleDbConnection connection) : base(connection) { }
        public override void Commit()
        {
            try { base.Commit(); }
            catch (DbException e) { throw new OleDbException(e); }
        }
        public override void Rollback()
        {
            try { base.Rollback(); }
            catch (DbException e) { throw new OleDbException(e); }
        }
    }

    public sealed class OleDbCommand : MesDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection) : base(cmdText, connection) { }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : base(cmdText, connection, transaction) { }

        public override int ExecuteNonQuery()
        {
            try { return base.ExecuteNonQuery(); }
            catch (DbException e) { throw new OleDbException(e); }
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try { return base.ExecuteDbDataReader(behavior); }
            catch (DbException e) { throw new OleDbException(e); }
        }
    }

    public sealed class OleDbParameter : MesDbParameter
    {
        /// <summary>
        /// Only stored, with default VarChar; System.Data.OleDb defaults it to VarWChar, and
        /// setting it there also sets DbType.
        /// </summary>
        public OleDbType OleDbType { get; set; } = OleDbType.VarChar;
    }

    public sealed class OleDbDataAdapter : MesDbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) : base(selectCommand) { }
    }
}
