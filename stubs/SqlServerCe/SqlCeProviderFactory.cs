// Stand-in for SQL Server Compact 3.5's provider factory: LINQ to SQL asks DbProviderFactories for
// "System.Data.SqlServerCe.3.5" when a connection string names an .sdf file. Connections,
// commands and parameters are SQLite's (the factory "Mono.Data.Sqlite" of Mono's machine.config),
// wrapped so that they carry SQL Server Compact's type names.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        private static DbProviderFactory sqlite;

        /// <summary>
        /// The SQLite factory that does the work.
        /// </summary>
        internal static DbProviderFactory Sqlite
        {
            get { return sqlite ?? (sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite")); }
        }

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public override DbParameter CreateParameter()
        {
            return Sqlite.CreateParameter();
        }
    }
}
