// Stand-in for SQL Server Compact 3.5's data reader: SQLite's reader, with the typed reads that
// SQLite's loose column types need (Guids kept as text, money as real, tinyint and bit as
// integer).
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Each typed getter runs the raw SQLite value through Convert with the invariant culture, so a
    /// value stored as another type, such as text or a long, is converted or fails with Convert's
    /// exception. SQL Server Compact's reader returns the column's own type instead. GetGuid also
    /// parses text.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly DbDataReader _inner;

        internal SqlCeDataReader(DbDataReader inner)
        {
            _inner = inner;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _inner.Depth; } }
        public override int FieldCount { get { return _inner.FieldCount; } }
        public override bool HasRows { get { return _inner.HasRows; } }
        public override bool IsClosed { get { return _inner.IsClosed; } }
        public override int RecordsAffected { get { return _inner.RecordsAffected; } }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override IEnumerator GetEnumerator() { return _inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return _inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override string GetName(int ordinal) { return _inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return Convert.ToString(_inner.GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override bool IsDBNull(int ordinal) { return _inner.IsDBNull(ordinal); }
        public override bool NextResult() { return _inner.NextResult(); }
        public override bool Read() { return _inner.Read(); }

        public override Guid GetGuid(int ordinal)
        {
            object value = _inner.GetValue(ordinal);
            // Text that is not a Guid throws FormatException.
            return value is Guid ? (Guid)value : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public override object GetValue(int ordinal)
        {
            return _inner.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            return _inner.GetValues(values);
        }

        public override void Close()
        {
            _inner.Close();
        }
    }
}
