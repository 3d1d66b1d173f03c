/*
 * Queries a configured HTTP map-search endpoint by address, keyword or coordinates and turns its
 * JSON array reply into a list of ObjWebMapSearchResult. The single shared instance reads the base
 * URL from appSettings on each call. It builds a GET query from the search type, invariant-culture
 * coordinates and escaped text, then reads the whole UTF-8 body. Each array element that is a JSON
 * object becomes one result. For address searches that come back with no detail part, the rest of
 * the search text after the matched address is filled in locally. A failure is logged and returns
 * the list built up to that point, which may be empty but is never null.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Lanlabex.Utility;
using Newtonsoft.Json.Linq;
using Snc.PcLibrary;


namespace BelleNor.ShopUserPc.Model
{
    /// <summary>
    /// 지도 주소 검색 API.
    /// GET {mapSearchUrl}?type=Address|Keyword|Coord&amp;x=&amp;y=&amp;query=&amp;road= → [{x, y, address, road_address, name}, ...]
    /// mapSearchUrl 은 App.config appSettings.
    /// </summary>
    public class ModelWebMapSearchAPI
    {
        /// <summary>
        /// The appSettings key that MapSearchUrl reads.
        /// </summary>
        public const string CONFIG_KEY_MAP_SEARCH_URL = "mapSearchUrl";
        /// <summary>
        /// Used as both the connection timeout and the read/write timeout, so each phase of a slow
        /// request can take about ten seconds before it fails.
        /// </summary>
        public const int REQUEST_TIMEOUT_MS = 10000;

        /// <summary>
        /// The member name is sent verbatim as the type query value, so renaming a member changes
        /// what the server receives.
        /// </summary>
        public enum SearchType
        {
            Address,    // 주소로 좌표 찾기
            Keyword,    // 키워드(장소 이름)로 찾기
            Coord       // 좌표로 주소 찾기
        }

        /// <summary>
        /// Guards the lazy creation in Instance, so that concurrent first calls still create only
        /// one object.
        /// </summary>
        private static readonly object m_lock = new object();
        private static ModelWebMapSearchAPI m_this;

        /// <summary>
        /// Creates the one instance on first use under m_lock, and takes the lock on every later
        /// access too.
        /// </summary>
        public static ModelWebMapSearchAPI Instance
        {
            get
            {
                lock (m_lock)
                {
                    if (m_this == null)
                    {
                        m_this = new ModelWebMapSearchAPI();
                    }
                    return m_this;
                }
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private ModelWebMapSearchAPI()
        {
        }

        /// <summary>
        /// Returns the trimmed configured value, or an empty string when the key is missing or
        /// reading the configuration throws.
        /// </summary>
        public string MapSearchUrl
        {
            get
            {
                string _url = null;
                try
                {
                    _url = ConfigurationManager.AppSettings[CONFIG_KEY_MAP_SEARCH_URL];
                }
                catch (Exception)
                {
                }
                return (_url ?? "").Trim();
            }
        }

        /// <summary>
        /// 주소/키워드/좌표 검색. 실패하거나 결과가 없으면 빈 목록 (null 이 아님).
        /// _x, _y : 좌표 검색의 좌표, 주소/키워드 검색에서는 기준(매장) 좌표.
        /// _is_sort_by_distance : true 이면 기준 좌표에서 가까운 순으로 정렬.
        /// </summary>
        public List<ObjWebMapSearchResult> GetMapListApiResult(SearchType _search_type, double _x, double _y,
            string _search_text = "", string _road_address = "", bool _is_sort_by_distance = false)
        {
            List<ObjWebMapSearchResult> _list = new List<ObjWebMapSearchResult>();
            _search_text = (_search_text ?? "").Trim();
            _road_address = (_road_address ?? "").Trim();

            // Address and Keyword searches need some text, so with both strings empty no request
            // is made. Coord searches go ahead, because their input is the coordinates.
            if (_search_type != SearchType.Coord && _search_text.Length == 0 && _road_address.Length == 0)
            {
                return _list;
            }

            try
            {
                string _base_url = MapSearchUrl;
                // Adds '&' when the base URL already has a query string and '?' otherwise. "R"
                // formatting with InvariantCulture keeps a dot decimal separator and full
                // precision on any PC locale, so 127.5 is sent as "127.5". Escaping keeps spaces
                // and '&' inside the text from breaking the query.
                string _url = string.Format("{0}{1}type={2}&x={3}&y={4}&query={5}&road={6}",
                    _base_url, (_base_url.Contains("?") ? "&" : "?"),
                    _search_type.ToString(),
                    _x.ToString("R", CultureInfo.InvariantCulture),
                    _y.ToString("R", CultureInfo.InvariantCulture),
                    Uri.EscapeDataString(_search_text),
                    Uri.EscapeDataString(_road_address));

                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(_url);
                _request.Method = "GET";
                _request.Timeout = REQUEST_TIMEOUT_MS;
                _request.ReadWriteTimeout = REQUEST_TIMEOUT_MS;
                _request.Accept = "application/json";

                string _body;
                // GetResponse throws for error status codes, so those go to the catch below and
                // the call returns the list as it stands.
                using (HttpWebResponse _response = (HttpWebResponse)_request.GetResponse())
                using (StreamReader _reader = new StreamReader(_response.GetResponseStream(), Encoding.UTF8))
                {
                    _body = _reader.ReadToEnd();
                }

                // An empty or whitespace body counts as an empty array. A top-level object or
                // scalar also gives no results, through the as-cast fallback to a new JArray.
                JToken _json = JToken.Parse(string.IsNullOrWhiteSpace(_body) ? "[]" : _body);
                JArray _array = (_json as JArray) ?? new JArray();
                foreach (JToken _item in _array)
                {
                    JObject _obj = _item as JObject;
                    // Skips elements that are not objects, such as nulls or bare numbers.
                    if (_obj == null)
                    {
                        continue;
                    }
                    ObjWebMapSearchResult _result = new ObjWebMapSearchResult();
                    // getDouble turns a missing or unreadable coordinate into 0.
                    _result.x = getDouble(_obj, "x");
                    _result.y = getDouble(_obj, "y");
                    _result.address = KnUtil.getJsonString(_obj, "address");
                    _result.road_address = KnUtil.getJsonString(_obj, "road_address");
                    _result.name = KnUtil.getJsonString(_obj, "name");
                    _result.address_detail = KnUtil.getJsonString(_obj, "address_detail");
                    // A detail sent by the server takes priority. Only Address searches derive one
                    // from the search text.
                    if (_result.address_detail.Length == 0 && _search_type == SearchType.Address)
                    {
                        _result.address_detail = getDetailPart(_search_text, _result.address, _result.road_address);
                    }
                    _list.Add(_result);
                }

                // Skipped when the reference point is exactly (0, 0), which counts as having no
                // reference. Sorts by squared distance, which gives the same order as true
                // distance without a square root. Example: from (10, 10), (11, 10) scores 1 and
                // (10, 13) scores 9, so (11, 10) comes first. OrderBy is stable, so ties keep the
                // server's order.
                if (_is_sort_by_distance && (_x != 0 || _y != 0))
                {
                    _list = _list.OrderBy(r => (r.x - _x) * (r.x - _x) + (r.y - _y) * (r.y - _y)).ToList();
                }
            }
            catch (Exception _e)
            {
                // Logs the search type and text with the exception message. No exception reaches
                // the caller.
                KnLog.writeLog(string.Format("ModelWebMapSearchAPI {0} '{1}': {2}", _search_type, _search_text, _e.Message));
            }
            return _list;
        }

        /// <summary>
        /// 검색어가 찾은 주소로 시작하면 그 뒤의 나머지(상세 주소)
        /// </summary>
        private static string getDetailPart(string _search_text, string _address, string _road_address)
        {
            string _normalized = normalizeSpace(_search_text);
            foreach (string _found in new string[] { _address, _road_address })
            {
                string _base = normalizeSpace(_found);
                if (0 < _base.Length && _normalized.StartsWith(_base, StringComparison.Ordinal))
                {
                    return _normalized.Substring(_base.Length).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Collapses runs of spaces and tabs to single spaces and drops them at the ends, so "a \t
        /// b " becomes "a b". Null becomes "".
        /// </summary>
        private static string normalizeSpace(string _text)
        {
            return string.Join(" ", (_text ?? "").Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Accepts JSON numbers directly and numeric strings parsed with the invariant culture, so
        /// "37.5" gives 37.5. A missing key, a JSON null or unparsable text gives 0.
        /// </summary>
        private static double getDouble(JObject _obj, string _key)
        {
            JToken _token = _obj[_key];
            if (_token == null || _token.Type == JTokenType.Null)
            {
                return 0;
            }
            if (_token.Type == JTokenType.Float || _token.Type == JTokenType.Integer)
            {
                return _token.Value<double>();
            }
            double _value;
            return double.TryParse(_token.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out _value) ? _value : 0;
        }
    }
}
