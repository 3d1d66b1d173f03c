/*
 * Runs stored procedures through a provider chosen at run time. getConnection reads the provider
 * name from appSettings, falling back to SqlClient, and pairs it with AppCore's connection string
 * in a MyDbConnection; callers open it, queue parameters with addParameter and run one of the exec
 * methods. execute opens the connection if needed, builds a StoredProcedure command, adds a
 * return-value parameter only for SqlClient, reads the first result set that has columns and
 * clears the queued parameters on every outcome. For MySqlConnector the SQL Server style
 * connection string is rewritten key by key when opening. Failures are logged, stored as the last
 * error and added to the server-message buffer, and getLastError presents them as SqlException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Model
{
    /// <summary>
    /// 데이터베이스(저장 프로시저 csp_*) 접속 진입점.
    /// 제공자는 App.config appSettings 의 dbProvider 값으로 정합니다 (없으면 System.Data.SqlClient = 실서버).
    /// 접속 문자열은 AppCore.DbConnectionString (SQL Server 형식, AppCore.SetDbConnectionString 이 만듬) 이며,
    /// 제공자가 MySqlConnector 이면 MySqlConnector 의 키로 바꿔서 씁니다.
    /// </summary>
    public static class ModelDBServer
    {
        /// <summary>App.config appSettings 의 제공자 키</summary>
        public const string CONFIG_KEY_DB_PROVIDER = "dbProvider";
        public const string PROVIDER_SQLCLIENT = "System.Data.SqlClient";
        public const string PROVIDER_MYSQLCONNECTOR = "MySqlConnector";

        /// <summary>
        /// 새 DB 연결 객체를 돌려줍니다. 항상 using(...) 안에서 씁니다.
        /// </summary>
        public static MyDbConnection getConnection()
        {
            // The provider is read from configuration on every call and nothing is opened here;
            // openDB or the first exec call opens the connection.
            return new MyDbConnection(getProviderName(), AppCore.Instance.DbConnectionString);
        }

        /// <summary>
        /// App.config 의 dbProvider 값 (없으면 System.Data.SqlClient)
        /// </summary>
        private static string getProviderName()
        {
            // A failed read is logged and treated like a missing key, so the SqlClient default is
            // used; a value that is set is trimmed before comparison.
            string _name = null;
            try
            {
                _name = ConfigurationManager.AppSettings[CONFIG_KEY_DB_PROVIDER];
            }
            catch (Exception _e)
            {
                KnLog.writeLog("ModelDBServer: dbProvider 설정 읽기 실패 - " + _e.Message);
            }
            return string.IsNullOrWhiteSpace(_name) ? PROVIDER_SQLCLIENT : _name.Trim();
        }

        private static bool isSqlClient(string _provider_name)
        {
            // Case-insensitive, so "system.data.sqlclient" also selects the built-in factory and
            // the return-value parameter.
            return string.Equals(_provider_name, PROVIDER_SQLCLIENT, StringComparison.OrdinalIgnoreCase);
        }

        private static bool isMySqlConnector(string _provider_name)
        {
            return string.Equals(_provider_name, PROVIDER_MYSQLCONNECTOR, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 제공자 팩토리 : SqlClient 와 MySqlConnector 는 직접, 그 외는 DbProviderFactories 에 등록된 이름으로 찾습니다.
        /// </summary>
        private static DbProviderFactory getProviderFactory(string _provider_name)
        {
            if (isSqlClient(_provider_name))
            {
                return SqlClientFactory.Instance;
            }
            if (isMySqlConnector(_provider_name))
            {
                return MySqlConnector.MySqlConnectorFactory.Instance;
            }
            // Any other name must be registered with DbProviderFactories; an unknown name throws,
            // which openDB catches and records as an open failure.
            return DbProviderFactories.GetFactory(_provider_name);
        }

        /// <summary>
        /// SQL Server 형식의 접속 문자열(Data Source=ip,port;Initial Catalog=..;User ID=..;Password=..;Encrypt=True;)을
        /// 제공자에 맞게 바꿉니다. MySqlConnector : Server/Port/Database/User ID/Password (Encrypt 는 버림).
        /// </summary>
        private static string convertConnectionString(string _provider_name, string _connection_string)
        {
            if (!isMySqlConnector(_provider_name))
            {
                return _connection_string;
            }

            // The generic builder parses key=value pairs without knowing the provider, so SQL
            // Server keys such as "Initial Catalog" can be read from it.
            DbConnectionStringBuilder _src = new DbConnectionStringBuilder();
            _src.ConnectionString = _connection_string;

            // 이미 MySQL 형식이면 그대로 사용
            if (_src.ContainsKey("Server") || _src.ContainsKey("Host"))
            {
                return _connection_string;
            }

            MySqlConnector.MySqlConnectionStringBuilder _des = new MySqlConnector.MySqlConnectionStringBuilder();
            foreach (string _key in _src.Keys)
            {
                string _value = Convert.ToString(_src[_key]);
                // Spaces are removed and case lowered before matching, so "Data Source" becomes
                // "datasource" and "User ID" becomes "userid".
                switch (_key.Replace(" ", "").ToLowerInvariant())
                {
                    case "datasource":
                    case "addr":
                    case "address":
                    case "networkaddress":
                        {
                            // Example: "tcp:dbhost,3306" loses its prefix, splits at the last
                            // comma and yields Server "dbhost" with Port 3306; if the text after
                            // the comma is not a number the port keeps its default but the server
                            // is still cut at the comma.
                            string _server = _value.Replace("tcp:", "").Trim();
                            int _comma = _server.LastIndexOf(',');
                            if (0 <= _comma)
                            {
                                uint _port;
                                if (uint.TryParse(_server.Substring(_comma + 1).Trim(), out _port))
                                {
                                    _des.Port = _port;
                                }
                                _server = _server.Substring(0, _comma).Trim();
                            }
                            _des.Server = _server;
                        }
                        break;
                    case "initialcatalog":
                    case "database":
                        _des.Database = _value;
                        break;
                    case "userid":
                    case "uid":
                    case "user":
                        _des.UserID = _value;
                        break;
                    case "password":
                    case "pwd":
                        _des.Password = _value;
                        break;
                    case "encrypt":
                    case "trustservercertificate":
                        // SQL Server 전용 (TLS) : 버림
                        break;
                    default:
                        // 두 제공자에 같은 이름이 있는 키(Connect Timeout 등)는 넘기고, 모르는 키는 버림
                        try
                        {
                            // The MySqlConnector builder throws on keys it does not know; the
                            // exception is swallowed so such keys are dropped.
                            _des[_key] = _value;
                        }
                        catch (Exception)
                        {
                        }
                        break;
                }
            }

            // SQL Server 의 datetime 에는 0000-00-00 이 없으므로 MinValue 로 읽음
            _des.ConvertZeroDateTime = true;

            // The returned string holds only MySqlConnector key names built from the recognised
            // and passed-through keys.
            return _des.ConnectionString;
        }

        /// <summary>
        /// ExecuteProcedure 의 결과
        /// </summary>
        public class ProcedureResult
        {
            /// <summary>첫번째 결과셋 (오류일때는 빈 테이블)</summary>
            public DataTable ReturnDataTable { get; internal set; } = new DataTable();

            /// <summary>결과 행의 ret_val (없으면 SQL Server 의 RETURN 값, 둘 다 없으면 null)</summary>
            public long? ReturnValue { get; internal set; }

            /// <summary>서버가 오류나 정보/경고 메세지를 보냈는지 여부</summary>
            public bool ServerHasMessage { get; internal set; }
        }

        /// <summary>
        /// 한번의 DB 작업 단위 연결. openDB → addParameter ... → exec...Procedure.
        /// 매개변수는 프로시저 실행 후 비워집니다.
        /// </summary>
        public class MyDbConnection : IDisposable
        {
            private const string RETURN_VALUE_PARAMETER = "@RETURN_VALUE";

            private readonly string m_provider_name;
            private readonly string m_connection_string;
            private DbProviderFactory m_factory;
            private DbConnection m_connection;
            /// <summary>
            /// Queued name/value pairs in call order; a name added twice becomes two parameters,
            /// and the list is emptied after each execute.
            /// </summary>
            private readonly List<KeyValuePair<string, object>> m_parameters = new List<KeyValuePair<string, object>>();
            private Exception m_last_error;
            /// <summary>
            /// Cache of getLastError's result for m_last_error; cleared whenever a new error is
            /// recorded so the wrapper matches the current error.
            /// </summary>
            private SqlException m_last_sql_error;
            /// <summary>
            /// Server info messages and error texts gathered during the current execute;
            /// ExecuteProcedure reads it to set ServerHasMessage.
            /// </summary>
            private readonly StringBuilder m_server_message = new StringBuilder();
            private bool m_is_disposed;

            public MyDbConnection(string _provider_name, string _connection_string)
            {
                m_provider_name = _provider_name;
                m_connection_string = _connection_string ?? "";
            }

            /// <summary>
            /// DB 에 접속합니다. 이미 열려 있으면 true.
            /// </summary>
            public bool openDB()
            {
                // A disposed connection refuses to open and records no new error.
                if (m_is_disposed)
                {
                    return false;
                }
                if (m_connection != null && m_connection.State == ConnectionState.Open)
                {
                    return true;
                }

                // An existing connection that is not open, for example broken or closed, is
                // disposed so a fresh one is built.
                closeConnection();
                try
                {
                    if (string.IsNullOrWhiteSpace(m_connection_string))
                    {
                        // The throw goes through the same catch below, so it is logged and kept as
                        // the last error under "openDB".
                        throw new InvalidOperationException("DB 접속 정보가 없습니다. (로그인 전)");
                    }

                    m_factory = getProviderFactory(m_provider_name);
                    m_connection = m_factory.CreateConnection();
                    m_connection.ConnectionString = convertConnectionString(m_provider_name, m_connection_string);
                    // The message handler is attached before Open so messages sent while opening
                    // are captured too.
                    attachInfoMessage(m_connection);
                    m_connection.Open();
                    return true;
                }
                catch (Exception _e)
                {
                    setLastError(_e, "openDB");
                    closeConnection();
                    return false;
                }
            }

            /// <summary>
            /// 프로시저 매개변수 추가 (이름은 @ 없이: "login_key")
            /// </summary>
            public void addParameter(string _name, object _value)
            {
                if (string.IsNullOrEmpty(_name))
                {
                    return;
                }
                // Null is stored as DBNull.Value so the provider sends a database NULL.
                m_parameters.Add(new KeyValuePair<string, object>(_name, _value ?? DBNull.Value));
            }

            /// <summary>
            /// 프로시저를 실행하고 첫번째 결과셋을 돌려줍니다. 오류이면 null.
            /// </summary>
            public DataTable execDatatableProcedure(string _procedure_name)
            {
                DataTable _table;
                long? _return_value;
                // On success with no result set the table is empty with no columns; null means the
                // call failed.
                if (!execute(_procedure_name, true, out _table, out _return_value))
                {
                    return null;
                }
                return _table;
            }

            /// <summary>
            /// 결과셋 없이 프로시저를 실행합니다. 성공하면 true.
            /// </summary>
            public bool execNoneProcedure(string _procedure_name)
            {
                DataTable _table;
                long? _return_value;
                return execute(_procedure_name, false, out _table, out _return_value);
            }

            /// <summary>
            /// 프로시저를 실행하고 결과셋, ret_val, 서버 메세지 여부를 돌려줍니다. null 을 돌려주지 않습니다.
            /// </summary>
            public ProcedureResult ExecuteProcedure(string _procedure_name)
            {
                ProcedureResult _result = new ProcedureResult();
                DataTable _table;
                long? _return_value;
                // ReturnValue example: a first row with ret_val "7" gives 7 through tryGetInt64; a
                // missing or DBNull ret_val, or no rows, falls back to the SqlClient RETURN value,
                // which is null for other providers.
                bool _is_ok = execute(_procedure_name, true, out _table, out _return_value);
                if (_is_ok)
                {
                    _result.ReturnDataTable = _table;
                    long _ret_val;
                    if (_table.Columns.Contains("ret_val") && 0 < _table.Rows.Count
                        && tryGetInt64(_table.Rows[0]["ret_val"], out _ret_val))
                    {
                        _result.ReturnValue = _ret_val;
                    }
                    else
                    {
                        _result.ReturnValue = _return_value;
                    }
                }
                // A failure always counts as a message, leaving an empty table and null
                // ReturnValue; a success counts only if the server sent info messages during this
                // call.
                _result.ServerHasMessage = (!_is_ok) || (0 < m_server_message.Length);
                return _result;
            }

            /// <summary>
            /// 마지막 오류. SqlClient 의 오류는 그대로, 다른 제공자의 오류는 SqlException 으로 감싸서 돌려줍니다
            /// (감쌀 수 없는 런타임이면 null). 오류가 없으면 null.
            /// </summary>
            public SqlException getLastError()
            {
                if (m_last_error == null)
                {
                    return null;
                }
                // If wrapping returns null the cache stays empty and the next call tries again;
                // m_last_error is kept through later successful calls until another failure
                // replaces it.
                if (m_last_sql_error == null)
                {
                    m_last_sql_error = (m_last_error as SqlException) ?? wrapSqlException(m_last_error);
                }
                return m_last_sql_error;
            }

            public void Dispose()
            {
                if (m_is_disposed)
                {
                    return;
                }
                // Setting the flag first makes a second Dispose return at once and stops openDB
                // from reconnecting.
                m_is_disposed = true;
                closeConnection();
                m_parameters.Clear();
            }

            private bool execute(string _procedure_name, bool _is_read_table, out DataTable _table, out long? _return_value)
            {
                _table = null;
                _return_value = null;
                // Clearing the buffer here limits ServerHasMessage to messages from this call,
                // including an open failure inside it.
                m_server_message.Length = 0;
                try
                {
                    if (string.IsNullOrWhiteSpace(_procedure_name))
                    {
                        throw new ArgumentException("프로시저 이름이 없습니다.");
                    }
                    // openDB 를 부르지 않은 호출도 있음 (ObjUserTerm) : 여기서 연결
                    if (!openDB())
                    {
                        // openDB has already logged the failure; the finally block still clears
                        // the queued parameters.
                        return false;
                    }

                    using (DbCommand _cmd = m_connection.CreateCommand())
                    {
                        _cmd.CommandType = CommandType.StoredProcedure;
                        _cmd.CommandText = _procedure_name;

                        foreach (KeyValuePair<string, object> _pair in m_parameters)
                        {
                            DbParameter _param = _cmd.CreateParameter();
                            // Example: "login_key" is sent as "@login_key"; names already starting
                            // with @ or ? are kept as given.
                            _param.ParameterName = normalizeParameterName(_pair.Key);
                            _param.Value = _pair.Value;
                            _param.Direction = ParameterDirection.Input;
                            _cmd.Parameters.Add(_param);
                        }

                        DbParameter _return_param = null;
                        // Only SqlClient gets a return-value parameter, so with other providers
                        // ReturnValue can come only from a ret_val column.
                        if (isSqlClient(m_provider_name))
                        {
                            _return_param = _cmd.CreateParameter();
                            _return_param.ParameterName = RETURN_VALUE_PARAMETER;
                            _return_param.DbType = DbType.Int32;
                            _return_param.Direction = ParameterDirection.ReturnValue;
                            _cmd.Parameters.Add(_return_param);
                        }

                        if (_is_read_table)
                        {
                            using (DbDataReader _reader = _cmd.ExecuteReader())
                            {
                                _table = readFirstTable(_reader);
                                // 남은 결과셋을 모두 읽어야 RETURN 값이 채워짐
                                while (_reader.NextResult())
                                {
                                }
                            }
                        }
                        else
                        {
                            _cmd.ExecuteNonQuery();
                        }

                        long _value;
                        // The return value is read after the reader's using block has closed it; a
                        // missing or non-numeric value leaves _return_value null.
                        if (_return_param != null && tryGetInt64(_return_param.Value, out _value))
                        {
                            _return_value = _value;
                        }
                    }
                    return true;
                }
                catch (Exception _e)
                {
                    setLastError(_e, _procedure_name);
                    // Resetting the table keeps a partly read result from reaching the caller
                    // after an error.
                    _table = null;
                    return false;
                }
                finally
                {
                    // Runs on success and failure alike, so parameters never carry over to the
                    // next procedure and must be added again for each call.
                    m_parameters.Clear();
                }
            }

            private string normalizeParameterName(string _name)
            {
                if (_name.StartsWith("@") || _name.StartsWith("?"))
                {
                    return _name;
                }
                return "@" + _name;
            }

            /// <summary>
            /// 열 이름이 있는 첫 결과셋을 DataTable 로 읽습니다 (열 제약 없이, 행 상태 Unchanged).
            /// </summary>
            private static DataTable readFirstTable(DbDataReader _reader)
            {
                DataTable _table = new DataTable();
                do
                {
                    // Result sets without columns are skipped; continue in a do-while jumps to the
                    // NextResult condition, and the loop ends after the first set that has
                    // columns.
                    if (_reader.FieldCount <= 0)
                    {
                        continue;
                    }

                    for (int i = 0; i < _reader.FieldCount; i++)
                    {
                        string _name = _reader.GetName(i);
                        if (string.IsNullOrEmpty(_name))
                        {
                            _name = "Column" + (i + 1);
                        }
                        string _unique = _name;
                        // Duplicate names get a number: a second "id" becomes "id1", and a third
                        // becomes "id2" because "id1" is taken.
                        for (int n = 1; _table.Columns.Contains(_unique); n++)
                        {
                            _unique = _name + n;
                        }
                        // A provider that reports no type gets an object column, so any value can
                        // be loaded.
                        Type _type = _reader.GetFieldType(i) ?? typeof(object);
                        _table.Columns.Add(_unique, _type);
                    }

                    object[] _values = new object[_reader.FieldCount];
                    _table.BeginLoadData();
                    while (_reader.Read())
                    {
                        _reader.GetValues(_values);
                        // LoadDataRow with true accepts each row, so rows come out Unchanged;
                        // BeginLoadData turns off constraint checks while loading.
                        _table.LoadDataRow(_values, true);
                    }
                    _table.EndLoadData();
                    break;
                }
                while (_reader.NextResult());

                return _table;
            }

            internal static bool tryGetInt64(object _value, out long _result)
            {
                _result = 0;
                // Null and DBNull count as no value rather than as 0.
                if (_value == null || _value is DBNull)
                {
                    return false;
                }
                try
                {
                    _result = Convert.ToInt64(_value);
                    return true;
                }
                catch (Exception)
                {
                    // Convert handles numbers and numeric strings, rounding decimals to the
                    // nearest even (2.5 becomes 2, 3.5 becomes 4); if it throws, for example on
                    // "abc", long.TryParse on the text decides the result.
                    return long.TryParse(_value.ToString(), out _result);
                }
            }

            private void attachInfoMessage(DbConnection _connection)
            {
                SqlConnection _sql = _connection as SqlConnection;
                if (_sql != null)
                {
                    // The lambda captures this instance, so messages on the connection go into
                    // this object's buffer.
                    _sql.InfoMessage += (s, e) => appendServerMessage(e.Message);
                    return;
                }
                MySqlConnector.MySqlConnection _mysql = _connection as MySqlConnector.MySqlConnection;
                if (_mysql != null)
                {
                    _mysql.InfoMessage += (s, e) =>
                    {
                        // MySqlConnector reports messages as a list of errors; each one is
                        // appended separately.
                        foreach (MySqlConnector.MySqlError _error in e.Errors)
                        {
                            appendServerMessage(_error.Message);
                        }
                    };
                }
            }

            private void appendServerMessage(string _message)
            {
                if (string.IsNullOrEmpty(_message))
                {
                    return;
                }
                // Messages are joined with line breaks; empty ones are ignored.
                if (0 < m_server_message.Length)
                {
                    m_server_message.AppendLine();
                }
                m_server_message.Append(_message);
            }

            private void setLastError(Exception _e, string _where)
            {
                m_last_error = _e;
                // A new error replaces the old one and drops the cached wrapper; its text also
                // goes into the buffer so ServerHasMessage is set.
                m_last_sql_error = null;
                appendServerMessage(_e.Message);
                KnLog.writeLog(string.Format("ModelDBServer [{0}] {1}", _where, _e.Message));
            }

            private void closeConnection()
            {
                if (m_connection == null)
                {
                    return;
                }
                // Errors from Close or Dispose are swallowed and the reference is cleared anyway,
                // so the next openDB starts from nothing.
                try
                {
                    m_connection.Close();
                    m_connection.Dispose();
                }
                catch (Exception)
                {
                }
                m_connection = null;
            }

            /// <summary>
            /// 다른 제공자의 오류를 SqlException 으로 감쌉니다 (SqlError/SqlException 의 내부 생성자 사용 :
            /// .NET Framework 와 Mono 에 있음). 만들 수 없으면 null.
            /// </summary>
            private SqlException wrapSqlException(Exception _error)
            {
                try
                {
                    // The MySqlConnector error number is carried over; other errors use 0.
                    int _number = 0;
                    MySqlConnector.MySqlException _mysql_error = _error as MySqlConnector.MySqlException;
                    if (_mysql_error != null)
                    {
                        _number = _mysql_error.Number;
                    }
                    string _server = "";
                    try
                    {
                        // The server name stays empty when there is no connection, as after a
                        // failed open, or when reading DataSource throws.
                        if (m_connection != null) _server = m_connection.DataSource ?? "";
                    }
                    catch (Exception)
                    {
                    }

                    // Created with nonPublic set to true so a non-public constructor can be used.
                    SqlErrorCollection _errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
                    SqlError _sql_error = null;
                    foreach (ConstructorInfo _ctor in typeof(SqlError).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    {
                        ParameterInfo[] _ps = _ctor.GetParameters();
                        // Takes the first constructor whose first seven parameters are int, byte,
                        // byte, string, string, string, int, filled with the number, two byte
                        // values, server, message, empty text and 0; any extra parameters get
                        // defaults.
                        if (_ps.Length < 7 || _ps[0].ParameterType != typeof(int) || _ps[1].ParameterType != typeof(byte)
                            || _ps[2].ParameterType != typeof(byte) || _ps[3].ParameterType != typeof(string)
                            || _ps[4].ParameterType != typeof(string) || _ps[5].ParameterType != typeof(string)
                            || _ps[6].ParameterType != typeof(int))
                        {
                            continue;
                        }
                        object[] _args = new object[_ps.Length];
                        _args[0] = _number;
                        _args[1] = (byte)0;
                        _args[2] = (byte)16;
                        _args[3] = _server;
                        _args[4] = _error.Message ?? "";
                        _args[5] = "";
                        _args[6] = 0;
                        for (int i = 7; i < _ps.Length; i++)
                        {
                            _args[i] = defaultArgument(_ps[i].ParameterType, _errors, _error);
                        }
                        _sql_error = (SqlError)_ctor.Invoke(_args);
                        break;
                    }
                    if (_sql_error == null)
                    {
                        return null;
                    }
                    // Add is looked up by reflection with any visibility and given the single
                    // error.
                    typeof(SqlErrorCollection).GetMethod("Add", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                        null, new Type[] { typeof(SqlError) }, null).Invoke(_errors, new object[] { _sql_error });

                    // CreateException(SqlErrorCollection, string, ...) 중 내부 오류(Exception)를 받는 것을 우선
                    MethodInfo _create = null;
                    foreach (MethodInfo _m in typeof(SqlException).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                    {
                        if (_m.Name != "CreateException") continue;
                        ParameterInfo[] _ps = _m.GetParameters();
                        if (_ps.Length < 2 || _ps[0].ParameterType != typeof(SqlErrorCollection) || _ps[1].ParameterType != typeof(string)) continue;
                        bool _has_inner = Array.Exists(_ps, p => p.ParameterType == typeof(Exception));
                        bool _cur_has_inner = _create != null && Array.Exists(_create.GetParameters(), p => p.ParameterType == typeof(Exception));
                        // The first match is kept unless a later overload takes an Exception and
                        // the current one does not, so the original error can become the inner
                        // exception.
                        if (_create == null || (_has_inner && !_cur_has_inner))
                        {
                            _create = _m;
                        }
                    }
                    if (_create == null)
                    {
                        return null;
                    }
                    ParameterInfo[] _create_ps = _create.GetParameters();
                    object[] _create_args = new object[_create_ps.Length];
                    _create_args[0] = _errors;
                    _create_args[1] = "";
                    for (int i = 2; i < _create_ps.Length; i++)
                    {
                        _create_args[i] = defaultArgument(_create_ps[i].ParameterType, _errors, _error);
                    }
                    // Any reflection failure falls to the catch below, which logs it and returns
                    // null.
                    return _create.Invoke(null, _create_args) as SqlException;
                }
                catch (Exception _e)
                {
                    KnLog.writeLog("ModelDBServer: SqlException 변환 실패 - " + _e.Message);
                    return null;
                }
            }

            /// <summary>
            /// Fills extra reflected parameters: an Exception gets the original error, the
            /// collection gets the one built above, strings get empty text, value types their zero
            /// value and other types null.
            /// </summary>
            private static object defaultArgument(Type _type, SqlErrorCollection _errors, Exception _inner)
            {
                if (_type == typeof(Exception)) return _inner;
                if (_type == typeof(SqlErrorCollection)) return _errors;
                if (_type == typeof(string)) return "";
                if (_type.IsValueType) return Activator.CreateInstance(_type);
                return null;
            }
        }
    }
}
