// Stand-in for SQL Server: hands LINQ to SQL's T-SQL to SQLite unchanged but for "SELECT TOP (n) ..." → "SELECT ... LIMIT n".
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class Factory : DbProviderFactory
    {
        public static readonly Factory Instance = new Factory();
        public override DbConnection CreateConnection() => new Connection();
    }

    public sealed class Connection : DbConnection
    {
        internal readonly SqliteConnection inner = new SqliteConnection();
        public override string ConnectionString { get => inner.ConnectionString; set => inner.ConnectionString = value; }
        public override string Database => inner.Database;
        public override string DataSource => inner.DataSource;
        public override string ServerVersion => inner.ServerVersion;
        public override ConnectionState State => inner.State;
        public override void Open() => inner.Open();
        public override void Close() => inner.Close();
        public override void ChangeDatabase(string name) => inner.ChangeDatabase(name);
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => inner.BeginTransaction(level);
        protected override DbCommand CreateDbCommand() => new Command { Connection = this };
    }

    sealed class Command : DbCommand
    {
        static readonly Regex Top = new Regex(@"^SELECT TOP \((\d+)\) (.*)$", RegexOptions.Singleline);
        readonly SqliteCommand inner = new SqliteCommand();
        Connection connection;
        /// <summary>
        /// SqlCommand keeps the text as given, but this stub rewrites a leading TOP (n) to LIMIT n,
        /// and reading the text back returns the rewritten form.
        /// </summary>
        public override string CommandText { get => inner.CommandText; set => inner.CommandText = Top.Replace(value, "SELECT $2 LIMIT $1"); }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        /// <summary>
        /// These two values are only stored here and never reach the SQLite command.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get => connection; set { connection = (Connection)value; inner.Connection = connection?.inner; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (SqliteTransaction)value; }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);
        public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
        public override object ExecuteScalar() => inner.ExecuteScalar();
        public override void Prepare() => inner.Prepare();
        public override void Cancel() => inner.Cancel();
    }
}
