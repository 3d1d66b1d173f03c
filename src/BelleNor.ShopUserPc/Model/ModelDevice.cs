/*
 * Keeps per-PC settings in an INI file beside the executable, caching the parsed sections in
 * static dictionaries shared by every instance. The public read and write methods funnel into
 * readValue and writeValue; some take a login id, which makeSection folds into the section name.
 * readValue and writeValue take m_lock and call loadIfChanged, which picks up outside edits by
 * comparing the file's UTC write time and length. Writes then call save, which rewrites the whole
 * file. Keys and section names compare case-insensitively. escape, unescape and findSeparator let
 * keys contain '=' and values contain backslashes and line breaks, and the class also derives and
 * stores a stable device id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Model
{
    /// <summary>
    /// PC 별 로컬 설정 저장소.
    /// 프로그램 폴더의 ShopUserPc.ini (UTF-8, INI 형식) 에 [섹션] 키=값 으로 저장합니다.
    /// 로그인 아이디별 값은 [섹션\로그인아이디] 섹션에 저장합니다.
    /// 값의 역슬래시/줄바꿈과 키의 '=' 는 \\, \n, \r, \= 로 씁니다.
    /// </summary>
    public class ModelDevice
    {
        public const string CONFIG_FILE_NAME = "ShopUserPc.ini";

        private const string SECTION_DEVICE = "DEVICE";
        private const string KEY_DEVICE_UNIQUE_ID = "device_unique_id";
        private const string SECTION_EXTERN_API = "EXTERN_API";
        private const string KEY_USE_BAEMIN = "use_baemin";
        private const string SECTION_KT_OPEN_API = "KtOpenApi";
        private const string KEY_KT_OPEN_API_USE = "is_use";

        // 모든 인스턴스가 같은 파일을 씀 : 파일 내용은 한 곳에 보관
        private static readonly object m_lock = new object();
        /// <summary>
        /// Section name to key/value map, both case-insensitive; null until the first loadIfChanged
        /// call, which fills it on success and on failure alike.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> m_sections;
        /// <summary>
        /// Write time and length of the file as last loaded or saved; any difference from the file
        /// on disk triggers a reload, and a length of -1 means the file did not exist.
        /// </summary>
        private static DateTime m_loaded_write_time = DateTime.MinValue;
        private static long m_loaded_length = -1;
        /// <summary>
        /// Set when the last load threw; save refuses to write while it is set, so an empty or
        /// stale cache does not overwrite the file.
        /// </summary>
        private static bool m_load_failed = false;

        private static string ConfigFilePath
        {
            // Resolved against the application base directory, not the current working directory.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE_NAME); }
        }

        public ModelDevice()
        {
        }

        #region 설정 읽기

        public int readConfigInt(string _section, string _key, int _default)
        {
            // Delegates to readConfigLong, which already clamps the result to the int range.
            return readConfigLong(_section, _key, _default);
        }

        public int readConfigInt(string _section, string _login_id, string _key, int _default = 0)
        {
            return readConfigInt(makeSection(_section, _login_id), _key, _default);
        }

        /// <summary>
        /// 정수 설정 읽기. "Long" 은 INI/레지스트리의 32비트 정수(DWORD) : 호출하는 곳이 int 에 담음.
        /// </summary>
        public int readConfigLong(string _section, string _key, int _default)
        {
            string _value = readValue(_section, _key);
            if (_value == null)
            {
                return _default;
            }
            long _ret;
            // The text is trimmed and parsed as long, so " 42 " reads as 42 and an
            // out-of-int-range number still parses; text such as "abc" or an empty value gives the
            // default.
            if (!long.TryParse(_value.Trim(), out _ret))
            {
                return _default;
            }
            // Clamps to int: "5000000000" becomes 2147483647 and "-5000000000" becomes
            // -2147483648.
            return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, _ret));
        }

        public int readConfigLong(string _section, string _login_id, string _key, int _default = 0)
        {
            return readConfigLong(makeSection(_section, _login_id), _key, _default);
        }

        public string readConfigString(string _section, string _key, string _default)
        {
            // A key present with an empty value returns "" rather than the default; only a missing
            // key or section falls back.
            return readValue(_section, _key) ?? _default;
        }

        public string readConfigString(string _section, string _login_id, string _key, string _default)
        {
            return readConfigString(makeSection(_section, _login_id), _key, _default);
        }

        #endregion

        #region 설정 쓰기

        public void writeConfigLong(string _section, string _key, long _value)
        {
            // Stored as decimal text, which readConfigLong reads back clamped to int.
            writeValue(_section, _key, _value.ToString());
        }

        public void writeConfigLong(string _section, string _login_id, string _key, long _value)
        {
            writeConfigLong(makeSection(_section, _login_id), _key, _value);
        }

        public void writeConfigString(string _section, string _key, string _value)
        {
            // Null is stored as an empty string, so a later read returns "" instead of the
            // caller's default.
            writeValue(_section, _key, _value ?? "");
        }

        public void writeConfigString(string _section, string _login_id, string _key, string _value)
        {
            writeConfigString(makeSection(_section, _login_id), _key, _value);
        }

        /// <summary>
        /// 로그인 아이디의 섹션을 통째로 지웁니다 ([섹션\로그인아이디]).
        /// </summary>
        public void deleteSection(string _section, string _login_id)
        {
            // With an empty login id this names the plain section, so the whole shared section is
            // removed.
            string _name = makeSection(_section, _login_id);
            lock (m_lock)
            {
                loadIfChanged();
                // The file is rewritten only when the section existed.
                if (m_sections.Remove(_name))
                {
                    save();
                }
            }
        }

        #endregion

        #region 연동 사용 여부 (로그인 아이디별)

        /// <summary>배민 연동 사용 여부</summary>
        public bool IsUseExternApiBaemin
        {
            // Only a stored 1 counts as enabled; 0, 2 or a non-number read as off. The section is
            // per login, e.g. EXTERN_API\<id>, or plain EXTERN_API when no user object is set.
            get { return readConfigInt(SECTION_EXTERN_API, CurrentLoginId, KEY_USE_BAEMIN, 0) == 1; }
            set { writeConfigLong(SECTION_EXTERN_API, CurrentLoginId, KEY_USE_BAEMIN, value ? 1 : 0); }
        }

        /// <summary>KT 통화매니저 Open API 사용 여부</summary>
        public bool IsUseExternKtOpenApi
        {
            // Same 1/0 rule as IsUseExternApiBaemin, under the KtOpenApi section of the current
            // login.
            get { return readConfigInt(SECTION_KT_OPEN_API, CurrentLoginId, KEY_KT_OPEN_API_USE, 0) == 1; }
            set { writeConfigLong(SECTION_KT_OPEN_API, CurrentLoginId, KEY_KT_OPEN_API_USE, value ? 1 : 0); }
        }

        private static string CurrentLoginId
        {
            // Falls back to an empty id when no user object is set, which makeSection treats as no
            // per-login suffix.
            get { return AppCore.Instance.LoginUserObj?.m_login_id ?? ""; }
        }

        #endregion

        /// <summary>
        /// 이 PC 의 고유 아이디. 처음 한번 (네트워크 카드 주소 + 컴퓨터 이름) 으로 만들어 저장하고 그 뒤로는 저장된 값.
        /// </summary>
        public string getDeviceUniqueID()
        {
            // Holding m_lock across the read and the write makes check-then-create atomic within
            // this process, so two callers cannot each generate and store a different id;
            // readValue and writeValue re-enter the same lock.
            lock (m_lock)
            {
                string _id = readValue(SECTION_DEVICE, KEY_DEVICE_UNIQUE_ID);
                // A blank or whitespace-only stored value is treated as absent and replaced.
                if (!string.IsNullOrWhiteSpace(_id))
                {
                    return _id;
                }
                _id = makeDeviceUniqueID();
                writeValue(SECTION_DEVICE, KEY_DEVICE_UNIQUE_ID, _id);
                return _id;
            }
        }

        /// <summary>
        /// 로컬 로그 (실행 폴더의 log\yyyyMMdd.log)
        /// </summary>
        public void writeLog(string _message)
        {
            KnLog.writeLog("[Device] " + (_message ?? ""));
        }

        private static string makeDeviceUniqueID()
        {
            string _mac = "";
            try
            {
                // Picks an adapter independent of enumeration order: loopback and tunnel adapters
                // are excluded, only 6-byte physical addresses are kept, and the lowest address in
                // ordinal string order wins.
                NetworkInterface _nic = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    .Where(n => n.GetPhysicalAddress() != null && n.GetPhysicalAddress().GetAddressBytes().Length == 6)
                    .OrderBy(n => n.GetPhysicalAddress().ToString(), StringComparer.Ordinal)
                    .FirstOrDefault();
                if (_nic != null)
                {
                    _mac = _nic.GetPhysicalAddress().ToString();
                }
            }
            catch (Exception)
            {
            }

            // Adapter errors above are swallowed and end up here. An empty or all-zero address,
            // which trims to "", is rejected. The random fallback stays the same across runs only
            // because getDeviceUniqueID stores it.
            if (string.IsNullOrEmpty(_mac) || _mac.Trim('0').Length == 0)
            {
                // 네트워크 카드를 못 읽으면 임의 아이디
                return Guid.NewGuid().ToString("N").ToUpperInvariant();
            }

            using (SHA1 _sha = SHA1.Create())
            {
                // The address and machine name are joined with '|' and hashed with SHA-1; the
                // first 16 of the 20 hash bytes become 32 uppercase hex digits, the same length as
                // the GUID fallback.
                byte[] _hash = _sha.ComputeHash(Encoding.UTF8.GetBytes(_mac + "|" + Environment.MachineName));
                StringBuilder _sb = new StringBuilder();
                for (int i = 0; i < 16; i++)
                {
                    _sb.Append(_hash[i].ToString("X2"));
                }
                return _sb.ToString();
            }
        }

        #region 파일 저장소

        private static string makeSection(string _section, string _login_id)
        {
            // A null section becomes "". A login id is appended after a backslash, e.g.
            // ("KtOpenApi", "shop1") gives "KtOpenApi\shop1".
            _section = _section ?? "";
            if (string.IsNullOrEmpty(_login_id))
            {
                return _section;
            }
            return _section + "\\" + _login_id;
        }

        private static string readValue(string _section, string _key)
        {
            // A null key reads as missing, so callers get their default.
            if (_key == null)
            {
                return null;
            }
            lock (m_lock)
            {
                loadIfChanged();
                Dictionary<string, string> _keys;
                string _value;
                if (m_sections.TryGetValue(_section ?? "", out _keys) && _keys.TryGetValue(_key, out _value))
                {
                    return _value;
                }
                return null;
            }
        }

        private static void writeValue(string _section, string _key, string _value)
        {
            if (_key == null)
            {
                return;
            }
            lock (m_lock)
            {
                loadIfChanged();
                Dictionary<string, string> _keys;
                // Creates the section on first write; its keys compare case-insensitively, like
                // those built by loadIfChanged.
                if (!m_sections.TryGetValue(_section ?? "", out _keys))
                {
                    _keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    m_sections[_section ?? ""] = _keys;
                }
                string _old;
                // Writing the value already held skips save, so repeated setter calls do not
                // rewrite the file.
                if (_keys.TryGetValue(_key, out _old) && _old == _value)
                {
                    return;
                }
                _keys[_key] = _value;
                // Every change rewrites the whole file.
                save();
            }
        }

        /// <summary>
        /// 파일이 바뀌었으면(다른 인스턴스, 직접 수정) 다시 읽음. m_lock 안에서 부름.
        /// </summary>
        private static void loadIfChanged()
        {
            string _path = ConfigFilePath;
            DateTime _write_time = DateTime.MinValue;
            long _length = -1;
            try
            {
                FileInfo _fi = new FileInfo(_path);
                if (_fi.Exists)
                {
                    _write_time = _fi.LastWriteTimeUtc;
                    _length = _fi.Length;
                }
            }
            catch (Exception)
            {
            }

            // Reloads when nothing is cached yet or when the write time or length differs. A
            // missing file compares as MinValue and -1, matching the initial values, so once it
            // has been loaded as empty it is not reread until the file appears.
            if (m_sections != null && _write_time == m_loaded_write_time && _length == m_loaded_length)
            {
                return;
            }

            Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            try
            {
                // A missing file yields an empty set of sections.
                if (0 <= _length)
                {
                    Dictionary<string, string> _current = null;
                    foreach (string _raw in File.ReadAllLines(_path, Encoding.UTF8))
                    {
                        string _line = _raw.Trim();
                        // Lines are trimmed for these checks; blank lines and lines starting with
                        // ';' or '#' are skipped.
                        if (_line.Length == 0 || _line[0] == ';' || _line[0] == '#')
                        {
                            continue;
                        }
                        if (_line[0] == '[' && _line[_line.Length - 1] == ']')
                        {
                            // Section names are taken as written, without unescaping. A repeated
                            // header reopens the existing section, so its keys merge and later
                            // values win.
                            string _name = _line.Substring(1, _line.Length - 2);
                            if (!_sections.TryGetValue(_name, out _current))
                            {
                                _current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                                _sections[_name] = _current;
                            }
                            continue;
                        }
                        // Key lines before the first header are ignored.
                        if (_current == null)
                        {
                            continue;
                        }
                        // 값의 앞뒤 공백은 그대로 둠
                        int _eq = findSeparator(_raw);
                        if (_eq < 0)
                        {
                            continue;
                        }
                        // The key is trimmed and unescaped, while the value keeps its surrounding
                        // spaces. For the raw line "a\=b = x" the separator is the second '=',
                        // giving key "a=b" and value " x".
                        _current[unescape(_raw.Substring(0, _eq).Trim())] = unescape(_raw.Substring(_eq + 1));
                    }
                }
            }
            catch (Exception _e)
            {
                KnLog.writeLog("ModelDevice: 설정 파일 읽기 실패 - " + _e.Message);
                // 읽지 못한 내용은 현재 것으로 두지 않음 : 저장하지 않고 다음에 다시 읽음
                m_load_failed = true;
                // On failure the previous cache is kept, and an empty cache is installed only when
                // none existed yet. The stored time and length are left untouched, so the next
                // call tries to read again.
                if (m_sections == null)
                {
                    m_sections = _sections;
                }
                return;
            }

            // A successful load clears the failure flag, which lets save write again.
            m_load_failed = false;
            m_sections = _sections;
            m_loaded_write_time = _write_time;
            m_loaded_length = _length;
        }

        /// <summary>
        /// 파일에 저장 (임시 파일에 쓴 뒤 바꿈). m_lock 안에서 부름.
        /// </summary>
        private static void save()
        {
            if (m_load_failed)
            {
                return;
            }
            string _path = ConfigFilePath;
            try
            {
                StringBuilder _sb = new StringBuilder();
                foreach (KeyValuePair<string, Dictionary<string, string>> _section in m_sections)
                {
                    // Sections and keys are written in dictionary enumeration order. Section names
                    // are written unescaped, while '=' in keys is escaped.
                    _sb.Append('[').Append(_section.Key).Append(']').AppendLine();
                    foreach (KeyValuePair<string, string> _pair in _section.Value)
                    {
                        _sb.Append(escape(_pair.Key, true)).Append('=').Append(escape(_pair.Value, false)).AppendLine();
                    }
                    _sb.AppendLine();
                }

                string _temp = _path + ".tmp";
                // The text is written without a byte-order mark to a .tmp file first and then
                // swapped in by delete and move, so a failure while writing the text leaves the
                // old file untouched.
                File.WriteAllText(_temp, _sb.ToString(), new UTF8Encoding(false));
                if (File.Exists(_path))
                {
                    File.Delete(_path);
                }
                File.Move(_temp, _path);

                // Recording the new time and length makes loadIfChanged treat this file as already
                // loaded rather than as an outside change.
                FileInfo _fi = new FileInfo(_path);
                m_loaded_write_time = _fi.LastWriteTimeUtc;
                m_loaded_length = _fi.Length;
            }
            catch (Exception _e)
            {
                // A failed save is only logged; the change stays in the cache.
                KnLog.writeLog("ModelDevice: 설정 파일 저장 실패 - " + _e.Message);
            }
        }

        private static int findSeparator(string _line)
        {
            // A backslash skips the next character, so an escaped \= in a key is not taken as the
            // separator. Returns -1 when there is no bare '=', and loadIfChanged then drops the
            // line.
            for (int i = 0; i < _line.Length; i++)
            {
                if (_line[i] == '\\')
                {
                    i++;
                    continue;
                }
                if (_line[i] == '=')
                {
                    return i;
                }
            }
            return -1;
        }

        private static string escape(string _text, bool _is_key)
        {
            StringBuilder _sb = new StringBuilder();
            foreach (char c in _text ?? "")
            {
                switch (c)
                {
                    case '\\': _sb.Append("\\\\"); break;
                    case '\n': _sb.Append("\\n"); break;
                    case '\r': _sb.Append("\\r"); break;
                    case '=':
                        // Only keys need '=' escaped: the first bare '=' ends the key, so further
                        // '=' in a value are read back literally.
                        _sb.Append(_is_key ? "\\=" : "=");
                        break;
                    default: _sb.Append(c); break;
                }
            }
            return _sb.ToString();
        }

        private static string unescape(string _text)
        {
            StringBuilder _sb = new StringBuilder();
            for (int i = 0; i < _text.Length; i++)
            {
                char c = _text[i];
                // A trailing lone backslash is kept as-is. Any other escaped character stands for
                // itself, so \\ and \= yield \ and =, reversing escape.
                if (c == '\\' && i + 1 < _text.Length)
                {
                    char n = _text[++i];
                    switch (n)
                    {
                        case 'n': _sb.Append('\n'); break;
                        case 'r': _sb.Append('\r'); break;
                        default: _sb.Append(n); break;
                    }
                    continue;
                }
                _sb.Append(c);
            }
            return _sb.ToString();
        }

        #endregion
    }
}
