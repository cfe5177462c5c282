// Stands in for the MES database (SQL Server): a connection to a SQLite file, created from seed.sql (or the seed named after the file) when missing.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace MesDb
{
    /// <summary>
    /// ConnectionString "Data Source=&lt;path of the .db file&gt;"; other keys (Provider, Initial
    /// Catalog, User ID ...) are ignored, so an OLE DB string works as it is.
    /// </summary>
    public class MesDbConnection : DbConnection
    {
        private string szConnStr = "";
        internal SqliteConnection sqlite;
        internal MesDbTransaction trans;

        public MesDbConnection() { }
        public MesDbConnection(string connectionString) { szConnStr = connectionString; }

        public override string ConnectionString
        {
            get { return szConnStr; }
            set { szConnStr = value ?? ""; }
        }
        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = szConnStr;
                object v;
                return b.TryGetValue("Data Source", out v) ? v.ToString().Trim() : "";
            }
        }
        public override string Database { get { return Path.GetFileNameWithoutExtension(DataSource); } }
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State { get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }
        /// <summary>
        /// Always throws, where SqlConnection switches to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            if (sqlite != null) throw new InvalidOperationException("The connection is already open.");
            string szFile = DataSource;
            if (szFile == "") throw new InvalidOperationException("The ConnectionString has no Data Source.");
            if (!File.Exists(szFile)) Seed(szFile);
            SqliteConnection con = new SqliteConnection("Data Source=" + szFile + ";Default Timeout=30");
            con.Open();
            sqlite = con;
        }

        public override void Close()
        {
            if (sqlite == null) return;
            if (trans != null) trans.Rollback();
            sqlite.Close();
            sqlite.Dispose();
            sqlite = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The requested isolation level is ignored and every transaction reports Serializable,
        /// while SqlConnection begins the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new MesDbTransaction(this); }
        public new MesDbTransaction BeginTransaction() { return new MesDbTransaction(this); }
        protected override DbCommand CreateDbCommand() { return new MesDbCommand("", this); }

        /// <summary>Builds the file under a temporary name, then moves it in place: from the seed named
        /// after the file (Client.mdb: Client.sql) beside it or beside the program, else from the embedded seed.sql.</summary>
        private static void Seed(string szFile)
        {
            string szSql;
            string szOwn = Path.GetFileNameWithoutExtension(szFile) + ".sql";
            foreach (string szPath in new[] { Path.Combine(Path.GetDirectoryName(Path.GetFullPath(szFile)), szOwn), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, szOwn) })
            {
                if (File.Exists(szPath)) { Build(szFile, File.ReadAllText(szPath, System.Text.Encoding.UTF8)); return; }
            }
            using (Stream s = typeof(MesDbConnection).Assembly.GetManifestResourceStream("MesDb.seed.sql"))
            using (StreamReader r = new StreamReader(s, System.Text.Encoding.UTF8))
                szSql = r.ReadToEnd();
            Build(szFile, szSql);
        }

        private static void Build(string szFile, string szSql)
        {
            string szDir = Path.GetDirectoryName(Path.GetFullPath(szFile));
            Directory.CreateDirectory(szDir);
            string szTmp = Path.Combine(szDir, Guid.NewGuid().ToString("N") + ".seed");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + szTmp))
            {
                con.Open();
                using (SqliteTransaction t = con.BeginTransaction())
                using (SqliteCommand cmd = new SqliteCommand(szSql, con, t))
                {
                    cmd.ExecuteNonQuery();
                    t.Commit();
                }
            }
            try { File.Move(szTmp, szFile); }
            catch (IOException) { File.Delete(szTmp); }   // another connection seeded it first
        }
    }

    public class MesDbTransaction : DbTransaction
    {
        private MesDbConnection con;
        private SqliteTransaction inner;

        public MesDbTransaction(MesDbConnection connection)
        {
            if (connection.State != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
            if (connection.trans != null) throw new InvalidOperationException("A transaction is already in progress.");
            inner = connection.sqlite.BeginTransaction();
            con = connection;
            con.trans = this;
        }

        internal SqliteTransaction Inner { get { return inner; } }
        protected override DbConnection DbConnection { get { return con; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }

        public override void Commit() { Done().Commit(); }
        public override void Rollback() { Done().Rollback(); }

        private SqliteTransaction Done()
        {
            if (con == null) throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            con.trans = null;
            con = null;
            return inner;
        }
    }
}
