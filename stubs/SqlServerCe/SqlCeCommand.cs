// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite),
// written from the callers in src, not from the real product.
// This file: SqlCeCommand, SqlCeParameter and SqlCeParameterCollection.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// The value as SQLite stores it: DateTime in the text form of datetime columns, bool as
        /// 1/0 (bit), null as NULL.
        /// </summary>
        internal object SqliteValue()
        {
            switch (Value)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString(SqlTranslator.DateTimeFormat, CultureInfo.InvariantCulture);
                case bool b: return b ? 1 : 0;
                default: return Value;
            }
        }
    }

    /// <summary>
    /// A plain list with no indexer or lookup by name, unlike the real collection, which derives
    /// from DbParameterCollection.
    /// </summary>
    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public int Count => Items.Count;

        public SqlCeParameter Add(SqlCeParameter value)
        {
            Items.Add(value);
            return value;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value) =>
            Add(new SqlCeParameter(parameterName, value));

        public void AddRange(SqlCeParameter[] values) => Items.AddRange(values);

        public void Clear() => Items.Clear();
    }

    public class SqlCeCommand : DbCommand
    {
        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeTransaction Transaction { get; set; }
        public new SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public override int ExecuteNonQuery()
        {
            using (var command = CreateSqliteCommand())
            {
                try { return command.ExecuteNonQuery(); }
                catch (Exception e) { throw SqlCeException.Wrap(e); }
            }
        }

        /// <summary>First column of the first row (null when there is no row), typed as SQL CE types it.</summary>
        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader()
        {
            var command = CreateSqliteCommand();
            try { return new SqlCeDataReader(Connection, command, command.ExecuteReader()); }
            catch (Exception e) { command.Dispose(); throw SqlCeException.Wrap(e); }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader();

        private SqliteCommand CreateSqliteCommand()
        {
            if (Connection?.Inner == null)
                throw new InvalidOperationException("The command needs an open connection.");
            var command = new SqliteCommand(SqlTranslator.Translate(CommandText), Connection.Inner, Transaction?.Inner);
            foreach (var p in Parameters.Items)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.SqliteValue()));
            return command;
        }

        // DbCommand members that src never reaches (it uses only CommandText and ExecuteNonQuery
        // through a DbCommand variable).
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// The value is stored but ignored: CreateSqliteCommand always runs CommandText as
        /// translated SQL, unlike SQL CE, which also accepts TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// Throws here, whereas the real command's base-class connection and transaction properties
        /// work; only the typed Connection and Transaction properties are usable.
        /// </summary>
        protected override DbConnection DbConnection { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        protected override DbTransaction DbTransaction { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        protected override DbParameterCollection DbParameterCollection => throw new NotSupportedException();
        protected override DbParameter CreateDbParameter() => throw new NotSupportedException();
        public override void Cancel() { }
        public override void Prepare() { }
    }
}
