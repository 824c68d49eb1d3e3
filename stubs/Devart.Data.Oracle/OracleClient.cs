// Stand-in for Devart dotConnect for Oracle's ADO.NET classes (the package is not served here):
// the connection, command, parameter and connection-string builder members that the suite calls.
// Opening a connection hands on to System.Data.OracleClient, so a machine without an Oracle
// client or server reports that provider's own connect error. A command runs as a
// System.Data.OracleClient command: each parameter's type (OracleDbType, cursors included) and
// value are handed on, and output, input-output and return values are copied back after it ran.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using InnerType = System.Data.OracleClient.OracleType;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Devart's OracleDbType has many more members, LOB types among them. Of the members listed
    /// here, Long, Raw, Boolean and Int64 have no entry in the command's type table. A parameter of
    /// one of those types is therefore handed on without an explicit OracleType, and
    /// System.Data.OracleClient infers one from the value.
    /// </summary>
    public enum OracleDbType
    {
        VarChar, Char, NChar, NVarChar, Number, Date, TimeStamp, TimeStampLTZ, TimeStampTZ,
        IntervalDS, IntervalYM, Integer, Float, Double, RowId, Cursor,
        Long, Raw, Boolean, Int64
    }

    public enum OracleConnectMode
    {
        Default, SysDba, SysOper
    }

    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        private static readonly Dictionary<string, string> Aliases =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "Server", "Data Source" }, { "Host", "Data Source" },
                { "UserId", "User ID" }, { "User", "User ID" }, { "Uid", "User ID" },
                { "Pwd", "Password" }, { "ConnectMode", "Connect Mode" }
            };

        public OracleConnectionStringBuilder()
        {
        }

        public OracleConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        private static string Canonical(string keyword)
        {
            string name;
            return Aliases.TryGetValue(keyword.Trim(), out name) ? name : keyword.Trim();
        }

        public override object this[string keyword]
        {
            get { return base[Canonical(keyword)]; }
            set { base[Canonical(keyword)] = value; }
        }

        public override bool TryGetValue(string keyword, out object value)
        {
            return base.TryGetValue(Canonical(keyword), out value);
        }

        public override bool ContainsKey(string keyword)
        {
            return base.ContainsKey(Canonical(keyword));
        }

        public override bool Remove(string keyword)
        {
            return base.Remove(Canonical(keyword));
        }

        private string GetText(string keyword)
        {
            object value;
            return TryGetValue(keyword, out value) ? Convert.ToString(value) : string.Empty;
        }

        public string Server
        {
            get { return GetText("Data Source"); }
            set { this["Data Source"] = value; }
        }

        public string UserId
        {
            get { return GetText("User ID"); }
            set { this["User ID"] = value; }
        }

        public string Password
        {
            get { return GetText("Password"); }
            set { this["Password"] = value; }
        }

        public bool Unicode
        {
            get { return string.Equals(GetText("Unicode"), "true", StringComparison.OrdinalIgnoreCase); }
            set { this["Unicode"] = value; }
        }

        public OracleConnectMode ConnectMode
        {
            get
            {
                string text = GetText("Connect Mode");
                return text.Length == 0 ? OracleConnectMode.Default : (OracleConnectMode)Enum.Parse(typeof(OracleConnectMode), text, true);
            }
            set { this["Connect Mode"] = value; }
        }
    }

    public class OracleConnection : DbConnection
    {
        private string connectionString = string.Empty;
        private System.Data.OracleClient.OracleConnection inner;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return new OracleConnectionStringBuilder(connectionString).Server; }
        }

        public override string ServerVersion
        {
            get { return inner == null ? string.Empty : inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal System.Data.OracleClient.OracleConnection Inner
        {
            get { return inner; }
        }

        /// <summary>
        /// Only Server, UserId, Password and Unicode are handed on. Connect Mode and every other
        /// key are dropped, so SysDba or SysOper opens an ordinary session in this stub, whereas
        /// Devart connects with that privilege.
        /// </summary>
        public override void Open()
        {
            var source = new OracleConnectionStringBuilder(connectionString);
            var target = new System.Data.OracleClient.OracleConnectionStringBuilder();
            target.DataSource = source.Server;
            target.UserID = source.UserId;
            target.Password = source.Password;
            target.Unicode = source.Unicode;
            var connection = new System.Data.OracleClient.OracleConnection(target.ConnectionString);
            connection.Open();
            inner = connection;
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Close();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("Oracle connections have no database to change to.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (inner == null) throw new InvalidOperationException("The connection is not open.");
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public override string CommandText { get; set; }
        /// <summary>
        /// Never copied to the inner command, so the timeout is ignored in this stub, unlike
        /// Devart, which applies it to execution.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        public new OracleParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// The body is empty, so cancelling does nothing in this stub, while Devart's Cancel asks
        /// the server to stop the running command.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OracleParameter();
        }

        private static readonly Dictionary<OracleDbType, InnerType> InnerTypes = new Dictionary<OracleDbType, InnerType>
        {
            { OracleDbType.VarChar, InnerType.VarChar }, { OracleDbType.Char, InnerType.Char },
            { OracleDbType.NChar, InnerType.NChar }, { OracleDbType.NVarChar, InnerType.NVarChar },
            { OracleDbType.Number, InnerType.Number }, { OracleDbType.Date, InnerType.DateTime },
            { OracleDbType.TimeStamp, InnerType.Timestamp }, { OracleDbType.TimeStampLTZ, InnerType.TimestampLocal },
            { OracleDbType.TimeStampTZ, InnerType.TimestampWithTZ }, { OracleDbType.IntervalDS, InnerType.IntervalDayToSecond },
            { OracleDbType.IntervalYM, InnerType.IntervalYearToMonth }, { OracleDbType.Integer, InnerType.Int32 },
            { OracleDbType.Float, InnerType.Float }, { OracleDbType.Double, InnerType.Double },
            { OracleDbType.RowId, InnerType.RowId }, { OracleDbType.Cursor, InnerType.Cursor }
        };

        private DbCommand CreateInnerCommand()
        {
            var connection = DbConnection as OracleConnection;
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("The command needs an open connection.");
            DbCommand command = connection.Inner.CreateCommand();
            command.CommandText = CommandText;
            command.CommandType = CommandType;
            command.Transaction = DbTransaction;
            foreach (OracleParameter p in parameters)
            {
                var target = (System.Data.OracleClient.OracleParameter)command.CreateParameter();
                target.ParameterName = p.ParameterName;
                target.Direction = p.Direction;
                InnerType type;
                if (InnerTypes.TryGetValue(p.OracleDbType, out type))
                    target.OracleType = type;
                target.Size = p.Size;
                object value = p.Value ?? DBNull.Value;
                if (value is OracleIntervalDS)
                    value = ((OracleIntervalDS)value).Value;
                else if (value is OracleIntervalYM)
                    value = ((OracleIntervalYM)value).TotalMonths;
                target.Value = value;
                command.Parameters.Add(target);
            }
            return command;
        }

        /// <summary>
        /// Runs the handed-on command, then copies every non-input parameter's value back (a cursor
        /// comes back as the provider's data reader).
        /// </summary>
        private T Run<T>(Func<DbCommand, T> execute)
        {
            DbCommand command = CreateInnerCommand();
            T result = execute(command);
            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].Direction != ParameterDirection.Input)
                    parameters[i].Value = command.Parameters[i].Value;
            }
            return result;
        }

        public override int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Run(command => command.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(command => command.ExecuteReader(behavior));
        }
    }

    public class OracleParameter : DbParameter
    {
        public OracleDbType OracleDbType { get; set; }
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override int Add(object value)
        {
            items.Add((OracleParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) Add(value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as OracleParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as OracleParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (OracleParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove(value as OracleParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (OracleParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (OracleParameter)value;
        }
    }
}
