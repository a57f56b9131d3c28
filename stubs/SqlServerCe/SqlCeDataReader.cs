// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite),
// written from the callers in src, not from the real product.
// This file: SqlCeDataReader, which gives values back in the CLR types SQL CE uses.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqlCeConnection connection;
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqlCeConnection connection, SqliteCommand command, SqliteDataReader inner)
        {
            this.connection = connection;
            this.command = command;
            this.inner = inner;
            connection.OpenReaders.Add(this);
        }

        public override bool Read()
        {
            try { return inner.Read(); }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
        }

        public override void Close()
        {
            if (inner.IsClosed) return;
            inner.Close();
            command.Dispose();
            connection.OpenReaders.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The value in the CLR type SQL CE gives for the column's declared type: int, smallint →
        /// short, bit → bool, datetime → DateTime, money/numeric → decimal, nvarchar → string. A
        /// column without a declared type (count(*), coalesce(max(ID) + 1, 1)) that holds an
        /// integer comes back as int, as SQL CE types those expressions.
        /// </summary>
        public override object GetValue(int ordinal)
        {
            object value;
            try { value = inner.GetValue(ordinal); }
            catch (Exception e) { throw SqlCeException.Wrap(e); }
            if (value == null || value is DBNull) return DBNull.Value;

            string type = (inner.GetDataTypeName(ordinal) ?? "").ToLowerInvariant();
            var inv = CultureInfo.InvariantCulture;
            if (type.StartsWith("int")) return Convert.ToInt32(value, inv);
            if (type.StartsWith("smallint")) return Convert.ToInt16(value, inv);
            if (type.StartsWith("bit")) return Convert.ToBoolean(value, inv);
            if (type.StartsWith("datetime")) return Convert.ToDateTime(value, inv);
            if (type.StartsWith("money") || type.StartsWith("numeric")) return Convert.ToDecimal(value, inv);
            if (type.StartsWith("nvarchar") || type.StartsWith("ntext")) return Convert.ToString(value, inv);
            if (type == "" && value is long n && n >= int.MinValue && n <= int.MaxValue) return (int)n;
            return value;
        }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int FieldCount => inner.FieldCount;
        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;
        public override bool IsClosed => inner.IsClosed;
        public override bool HasRows => inner.HasRows;
        public override int RecordsAffected => inner.RecordsAffected;
        public override int Depth => 0;
        public override bool NextResult() => false;
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        /// <summary>
        /// Throws here, whereas the real reader returns a table describing each column.
        /// </summary>
        public override DataTable GetSchemaTable() => throw new NotSupportedException();

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override string GetString(int ordinal) => (string)GetValue(ordinal);
        public override int GetInt32(int ordinal) => (int)GetValue(ordinal);
        public override short GetInt16(int ordinal) => (short)GetValue(ordinal);
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override bool GetBoolean(int ordinal) => (bool)GetValue(ordinal);
        public override DateTime GetDateTime(int ordinal) => (DateTime)GetValue(ordinal);
        public override decimal GetDecimal(int ordinal) => (decimal)GetValue(ordinal);
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));

        // Not used by src.
        public override float GetFloat(int ordinal) => throw new NotSupportedException();
        /// <summary>
        /// Like GetFloat above, this and the getters below throw NotSupportedException for every
        /// column, unlike SQL CE, which returns the value when the column holds that type.
        /// </summary>
        public override byte GetByte(int ordinal) => throw new NotSupportedException();
        public override char GetChar(int ordinal) => throw new NotSupportedException();
        public override Guid GetGuid(int ordinal) => throw new NotSupportedException();
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
    }
}
