// Stand-in for System.Data.SqlServerCe, the ADO.NET provider of SQL Server Compact. The Compact
// engine can't run here: the provider's classes are all present with the members the code calls,
// commands, parameters and ranges are built as the real provider builds them, and opening a
// connection (which would start the engine on the .sdf file) fails with SqlCeException, as the real
// provider does when its engine is not installed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 1,
        Scrollable = 2,
        Sensitive = 4,
        Insensitive = 8,
    }

    [Flags]
    public enum DbRangeOptions
    {
        InclusiveStart = 0,
        InclusiveEnd = 0,
        ExclusiveStart = 1,
        ExclusiveEnd = 2,
        ExcludeNulls = 4,
        Prefix = 8,
        Match = 16,
        Default = 0,
    }

    public enum DbSeekOptions
    {
        FirstEqual = 0,
        LastEqual = 1,
        AfterEqual = 2,
        After = 3,
        BeforeEqual = 4,
        Before = 5,
    }

    [Serializable]
    public sealed class SqlCeException : DbException
    {
        public SqlCeException(string message)
            : base(message)
        {
        }

        public SqlCeException(string message, int nativeError)
            : base(message)
        {
            NativeError = nativeError;
        }

        public int NativeError { get; private set; }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString;
        private ConnectionState state = ConnectionState.Closed;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = connectionString ?? string.Empty;
                object ds;
                return b.TryGetValue("Data Source", out ds) ? Convert.ToString(ds) : string.Empty;
            }
        }

        public override string ServerVersion
        {
            get { return "3.5"; }
        }

        public override ConnectionState State
        {
            get { return state; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact has one database per file.");
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void Open()
        {
            if (string.IsNullOrEmpty(DataSource))
                throw new ArgumentException("The connection string names no Data Source (.sdf file).");
            // 25039: the native SQL Server Compact engine components are not installed.
            throw new SqlCeException("The SQL Server Compact engine is not available on this machine; cannot open " + DataSource + ".", 25039);
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (state != ConnectionState.Open)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            throw new SqlCeException("The SQL Server Compact engine is not available on this machine.", 25039);
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        private SqlDbType sqlDbType = SqlDbType.NVarChar;

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public SqlCeParameter(string name, SqlDbType type)
        {
            ParameterName = name;
            SqlDbType = type;
        }

        public SqlCeParameter(string name, SqlDbType type, int size)
            : this(name, type)
        {
            Size = size;
        }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set { sqlDbType = value; }
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter Add(string name, SqlDbType type)
        {
            return Add(new SqlCeParameter(name, type));
        }

        public SqlCeParameter Add(string name, SqlDbType type, int size)
        {
            return Add(new SqlCeParameter(name, type, size));
        }

        public SqlCeParameter AddWithValue(string name, object value)
        {
            return Add(new SqlCeParameter(name, value ?? DBNull.Value));
        }

        public new SqlCeParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new SqlCeParameter this[string name]
        {
            get { return items[IndexOf(name)]; }
            set { items[IndexOf(name)] = value; }
        }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
                Add(v);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot { get { return items; } }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        private SqlCeConnection connection;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        /// <summary>
        /// With CommandType.TableDirect: the index the table is opened on, for SetRange and Seek.
        /// </summary>
        public string IndexName { get; set; }

        /// <summary>
        /// Range set on the index: options, start and end key values.
        /// </summary>
        public DbRangeOptions RangeOptions { get; private set; }
        public object[] RangeStart { get; private set; }
        public object[] RangeEnd { get; private set; }

        public void SetRange(DbRangeOptions dbRangeOptions, object[] startData, object[] endData)
        {
            if (CommandType != CommandType.TableDirect)
                throw new InvalidOperationException("SetRange needs CommandType.TableDirect.");
            if (string.IsNullOrEmpty(IndexName))
                throw new InvalidOperationException("SetRange needs an IndexName.");
            RangeOptions = dbRangeOptions;
            RangeStart = startData;
            RangeEnd = (dbRangeOptions & DbRangeOptions.Match) != 0 ? startData : endData;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override void Prepare()
        {
            CheckOpen();
        }

        public override int ExecuteNonQuery()
        {
            CheckOpen();
            return 0;
        }

        public override object ExecuteScalar()
        {
            CheckOpen();
            return null;
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            CheckOpen();
            return null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            CheckOpen();
            return null;
        }

        private void CheckOpen()
        {
            if (connection == null)
                throw new InvalidOperationException("The command has no connection.");
            if (connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command's connection is not open.");
        }
    }

    /// <summary>
    /// A reader over a table or query result. No engine runs here, so no reader is ever returned
    /// by a command; the type is present for the code that names it.
    /// </summary>
    public class SqlCeDataReader : DbDataReader
    {
        internal SqlCeDataReader()
        {
        }

        public bool Seek(DbSeekOptions dbSeekOptions, params object[] index)
        {
            throw new InvalidOperationException("The reader is closed.");
        }

        public override bool Read() { throw Closed(); }
        public override bool NextResult() { throw Closed(); }
        public override void Close() { }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { throw Closed(); } }
        public override bool HasRows { get { throw Closed(); } }
        public override bool IsClosed { get { return true; } }
        public override int RecordsAffected { get { return -1; } }
        public override object this[int ordinal] { get { throw Closed(); } }
        public override object this[string name] { get { throw Closed(); } }
        public override bool GetBoolean(int ordinal) { throw Closed(); }
        public override byte GetByte(int ordinal) { throw Closed(); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw Closed(); }
        public override char GetChar(int ordinal) { throw Closed(); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw Closed(); }
        public override string GetDataTypeName(int ordinal) { throw Closed(); }
        public override DateTime GetDateTime(int ordinal) { throw Closed(); }
        public override decimal GetDecimal(int ordinal) { throw Closed(); }
        public override double GetDouble(int ordinal) { throw Closed(); }
        public override IEnumerator GetEnumerator() { throw Closed(); }
        public override Type GetFieldType(int ordinal) { throw Closed(); }
        public override float GetFloat(int ordinal) { throw Closed(); }
        public override Guid GetGuid(int ordinal) { throw Closed(); }
        public override short GetInt16(int ordinal) { throw Closed(); }
        public override int GetInt32(int ordinal) { throw Closed(); }
        public override long GetInt64(int ordinal) { throw Closed(); }
        public override string GetName(int ordinal) { throw Closed(); }
        public override int GetOrdinal(string name) { throw Closed(); }
        public override string GetString(int ordinal) { throw Closed(); }
        public override object GetValue(int ordinal) { throw Closed(); }
        public override int GetValues(object[] values) { throw Closed(); }
        public override bool IsDBNull(int ordinal) { throw Closed(); }

        protected static InvalidOperationException Closed()
        {
            return new InvalidOperationException("The reader is closed.");
        }
    }

    /// <summary>
    /// An updatable, scrollable cursor over a table.
    /// </summary>
    public sealed class SqlCeResultSet : SqlCeDataReader
    {
        internal SqlCeResultSet()
        {
        }

        public bool Scrollable { get { return true; } }
        public bool Updatable { get { return true; } }
        public SqlCeUpdatableRecord CreateRecord() { throw Closed(); }
        public void Insert(SqlCeUpdatableRecord record) { throw Closed(); }
        public void Insert(SqlCeUpdatableRecord record, DbInsertOptions options) { throw Closed(); }
        public void Update() { throw Closed(); }
        public void Delete() { throw Closed(); }
        public void SetValue(int ordinal, object value) { throw Closed(); }
        public bool ReadFirst() { throw Closed(); }
        public bool ReadLast() { throw Closed(); }
    }

    public enum DbInsertOptions
    {
        KeepCurrentPosition = 0,
        PositionOnInsertedRow = 1,
    }

    /// <summary>
    /// A row being built for SqlCeResultSet.Insert: values by ordinal.
    /// </summary>
    public sealed class SqlCeUpdatableRecord
    {
        private readonly object[] values;

        private readonly string[] names;

        internal SqlCeUpdatableRecord(int fieldCount)
        {
            values = new object[fieldCount];
        }

        internal SqlCeUpdatableRecord(string[] names) : this(names.Length)
        {
            this.names = names;
        }

        /// <summary>The ordinal of the named column (names compare without case, as in the engine).</summary>
        public int GetOrdinal(string name)
        {
            for (int i = 0; names != null && i < names.Length; i++)
            {
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            throw new IndexOutOfRangeException(name);
        }

        public void SetValue(int ordinal, object value)
        {
            values[ordinal] = value ?? DBNull.Value;
        }

        public object GetValue(int ordinal)
        {
            return values[ordinal];
        }

        public int FieldCount
        {
            get { return values.Length; }
        }
    }

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbCommand CreateCommand() { return new SqlCeCommand(); }
        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
        public override DbParameter CreateParameter() { return new SqlCeParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }
}
