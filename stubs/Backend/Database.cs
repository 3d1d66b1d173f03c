// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Database access: runs a csp_* stored procedure with the request's values bound by the parameter names the procedure
// declares (information_schema.PARAMETERS), and plain queries for the map search and the sync server.
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace BelleNor.Backend;

/// <summary>An error the caller reports to the client as it is (bad request, unknown procedure).</summary>
public sealed class BackendException(string message) : Exception(message);

public sealed partial class Database
{
    readonly string m_connection_string;

    public Database(string _setting)
    {
        var b = new MySqlConnectionStringBuilder(_setting)
        {
            // values go out as the server has them: CHAR(36) stays text, TINYINT(1) stays a number, zero dates read
            GuidFormat = MySqlGuidFormat.None,
            TreatTinyAsBoolean = false,
            ConvertZeroDateTime = true,
            CharacterSet = "utf8mb4",
        };
        m_connection_string = b.ConnectionString;
    }

    public string Describe()
    {
        var b = new MySqlConnectionStringBuilder(m_connection_string);
        return $"{b.UserID}@{b.Server}:{b.Port}/{b.Database}";
    }

    public async Task<MySqlConnection> OpenAsync()
    {
        var conn = new MySqlConnection(m_connection_string);
        try
        {
            await conn.OpenAsync();
            return conn;
        }
        catch
        {
            await conn.DisposeAsync();
            throw;
        }
    }

    [GeneratedRegex("^csp_[A-Za-z0-9_]{1,60}$")]
    private static partial Regex ProcedureName();

    record DeclaredParameter(string Name, string Mode, string DataType);

    /// <summary>
    /// Runs procedure _proc. Each parameter it declares gets the value of the same name in _values (names compare
    /// without case, as MariaDB does), or NULL when _values lacks it; other values are left out.
    /// Returns the first row of the first result set as column → value, or null when there is no row.
    /// </summary>
    public async Task<List<KeyValuePair<string, object?>>?> CallFirstRowAsync(string _proc, IReadOnlyDictionary<string, string> _values)
    {
        if (!ProcedureName().IsMatch(_proc))
        {
            throw new BackendException($"procedure name not allowed: {_proc}");
        }

        await using MySqlConnection conn = await OpenAsync();

        // the procedure and its parameters in one query: no row means no such procedure, one row with a NULL
        // parameter name a procedure without parameters
        var declared = new List<DeclaredParameter>();
        await using (var pars = new MySqlCommand(
            "SELECT p.PARAMETER_NAME, p.PARAMETER_MODE, p.DATA_TYPE FROM information_schema.ROUTINES r " +
            "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME " +
            "AND p.ROUTINE_TYPE = 'PROCEDURE' " +
            "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_TYPE = 'PROCEDURE' AND r.ROUTINE_NAME = @name " +
            "ORDER BY p.ORDINAL_POSITION", conn))
        {
            pars.Parameters.AddWithValue("@name", _proc);
            await using var r = await pars.ExecuteReaderAsync();
            bool found = false;
            while (await r.ReadAsync())
            {
                found = true;
                if (!r.IsDBNull(0))
                {
                    declared.Add(new DeclaredParameter(r.GetString(0), r.IsDBNull(1) ? "IN" : r.GetString(1), r.GetString(2)));
                }
            }
            if (!found)
            {
                throw new BackendException($"procedure not found: {_proc}");
            }
        }

        await using var call = new MySqlCommand(_proc, conn) { CommandType = CommandType.StoredProcedure };
        foreach (DeclaredParameter d in declared)
        {
            var p = new MySqlParameter(d.Name, _values.TryGetValue(d.Name, out string? v) ? ToParameterValue(v, d.DataType) : DBNull.Value);
            p.Direction = d.Mode.ToUpperInvariant() switch
            {
                "OUT" => ParameterDirection.Output,
                "INOUT" => ParameterDirection.InputOutput,
                _ => ParameterDirection.Input,
            };
            call.Parameters.Add(p);
        }

        await using MySqlDataReader reader = await call.ExecuteReaderAsync();
        do
        {
            if (reader.FieldCount == 0)
            {
                continue;
            }
            if (!await reader.ReadAsync())
            {
                return null;
            }
            var row = new List<KeyValuePair<string, object?>>(reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                row.Add(new(reader.GetName(i), reader.IsDBNull(i) ? null : reader.GetValue(i)));
            }
            return row;
        }
        while (await reader.NextResultAsync());
        return null;
    }

    /// <summary>Request values are text; numeric parameters get a number (empty text → NULL), others the text.</summary>
    static object ToParameterValue(string _value, string _data_type)
    {
        string t = _value.Trim();
        switch (_data_type.ToLowerInvariant())
        {
            case "tinyint": case "smallint": case "mediumint": case "int": case "bigint": case "year":
                if (t.Length == 0) return DBNull.Value;
                if (long.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) return l;
                if (decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal whole) && whole == decimal.Truncate(whole)) return (long)whole;
                return _value;
            case "decimal": case "double": case "float":
                if (t.Length == 0) return DBNull.Value;
                return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : _value;
            case "date": case "datetime": case "timestamp": case "time":
                return t.Length == 0 ? DBNull.Value : _value;
            default:
                return _value;
        }
    }
}
