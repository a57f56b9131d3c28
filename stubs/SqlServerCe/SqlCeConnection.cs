// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite),
// written from the callers in src, not from the real product.
// This file: SqlCeConnection, SqlCeTransaction, SqlCeEngine and SqlCeException.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Every database error reaches the callers as this exception.</summary>
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException = null) : base(message, innerException) { }

        internal static SqlCeException Wrap(Exception e) =>
            e as SqlCeException ?? new SqlCeException(e.Message, e);
    }

    public class SqlCeConnection : IDisposable
    {
        private readonly string connectionString;
        internal SqliteConnection Inner;
        internal readonly List<SqlCeDataReader> OpenReaders = new List<SqlCeDataReader>();

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The file named by "Data Source" in an SQL CE connection string, with backslashes turned
        /// into '/'. "encryption mode" and "password" have no SQLite counterpart and are ignored.
        /// </summary>
        internal static string FilePath(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }

        /// <summary>Like SQL CE, opening a database file that does not exist fails (it is not created).</summary>
        public void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string path = FilePath(connectionString);
            if (!File.Exists(path))
                throw new SqlCeException(string.Format(
                    "The database file cannot be found. Check the path to the database. [ Data Source = {0} ]", path));
            var inner = new SqliteConnection("Data Source=" + path + ";Version=3");
            try { inner.Open(); }
            catch (Exception e) { inner.Dispose(); throw SqlCeException.Wrap(e); }
            Inner = inner;
        }

        /// <summary>Closes readers left open, rolls back a transaction left open; closing twice is harmless.</summary>
        public void Close()
        {
            foreach (var reader in OpenReaders.ToArray()) reader.Close();
            Inner?.Dispose();
            Inner = null;
        }

        public void Dispose() => Close();

        public SqlCeTransaction BeginTransaction()
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            // Deferred ("BEGIN"): the write lock is taken at the first write rather than at once,
            // so a caller that opens a second connection and writes through it inside the
            // transaction (ServiceReportTable.DeleteRecords) is not locked out before its own
            // first write.
            try { return new SqlCeTransaction(this, Inner.BeginTransaction(IsolationLevel.ReadCommitted)); }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
        }
    }

    public class SqlCeTransaction
    {
        internal readonly SqlCeConnection Connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public void Commit()
        {
            try { Inner.Commit(); }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
        }

        public void Rollback()
        {
            try { Inner.Rollback(); }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
        }
    }

    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>Creates the empty database file; fails if it already exists, as SQL CE does.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePath(connectionString);
            if (File.Exists(path))
                throw new SqlCeException(string.Format(
                    "File already exists. Try using a different database name. [ File name = {0} ]", path));
            try { using (new FileStream(path, FileMode.CreateNew)) { } }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
        }
    }
}
