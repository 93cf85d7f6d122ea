// Stand-in for SQL Server Compact 3.5's connection: "Data Source=<file>.sdf" opens that file as a
// SQLite database. Guids are kept as lower-case text (BinaryGUID=False). DataSource is the file's
// full path, as SQL Server Compact gives it.
using System.Data.Common;
using System.IO;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Setting the connection string keeps only Data Source, resolved through |DataDirectory| into
    /// a full path, and hands SQLite that path with BinaryGUID=False. Every other keyword is
    /// dropped, where SQL Server Compact would use or reject it. Commands and transactions wrap
    /// their SQLite counterparts.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly DbConnection _inner = SqlCeProviderFactory.Sqlite.CreateConnection();
        private string _connectionString = string.Empty;
        private string _path = string.Empty;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal DbConnection Inner
        {
            get { return _inner; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? string.Empty;
                var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
                object source;
                string path = builder.TryGetValue("Data Source", out source) ? (string)source : string.Empty;
                if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                {
                    string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    path = Path.Combine(directory, path.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
                }
                _path = path.Length == 0 ? path : Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
                _inner.ConnectionString = "Data Source=" + _path + ";BinaryGUID=False";
            }
        }

        public override string Database
        {
            get { return _inner.Database; }
        }

        public override string DataSource
        {
            get { return _path; }
        }

        public override string ServerVersion
        {
            get { return "3.5.8080.0"; }
        }

        public override ConnectionState State
        {
            get { return _inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            _inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            if (!File.Exists(_path))
                throw new InvalidOperationException("The database file cannot be found: " + _path);
            _inner.Open();
        }

        public override void Close()
        {
            _inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The requested isolation level is ignored here, so SQLite's default applies; SQL
            // Server Compact applies the level asked for.
            return new SqlCeTransaction(this, _inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A transaction of the stand-in connection (LINQ to SQL checks that it is this connection's).
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;

        internal SqlCeTransaction(SqlCeConnection connection, DbTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        internal DbTransaction Inner { get; private set; }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
