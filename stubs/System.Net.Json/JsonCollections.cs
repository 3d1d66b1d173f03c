// Stand-in for the third-party "System.Net.Json" library (not part of .NET despite its name), with only what
// FormDlgDeliveryOrderDetail (src/BelleNor.ShopUserPc/FormDialog/FormDlgDeliveryOrderDetail.cs) uses: an array of
// objects of named numbers, turned into JSON text for the map page's script. Written with Newtonsoft.Json, numbers in
// invariant culture, e.g. [{"dpt_x":127.1,"dpt_y":37.5}].
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    public abstract class JsonObject
    {
        public string Name { get; set; }

        internal abstract JToken ToToken();

        public override string ToString()
        {
            return ToToken().ToString(Formatting.None);
        }
    }

    public class JsonNumericValue : JsonObject
    {
        public double Value { get; set; }

        public JsonNumericValue(string name, double value)
        {
            Name = name;
            Value = value;
        }

        internal override JToken ToToken()
        {
            return new JValue(Value);
        }
    }

    public abstract class JsonCollection : JsonObject
    {
        protected readonly List<JsonObject> m_items = new List<JsonObject>();

        public int Count => m_items.Count;

        public void Add(JsonObject item)
        {
            m_items.Add(item);
        }
    }

    /// <summary>A JSON object: its items are its named members.</summary>
    public class JsonObjectCollection : JsonCollection
    {
        internal override JToken ToToken()
        {
            JObject _obj = new JObject();
            foreach (JsonObject _item in m_items)
            {
                _obj[_item.Name ?? ""] = _item.ToToken();
            }
            return _obj;
        }
    }

    /// <summary>A JSON array.</summary>
    public class JsonArrayCollection : JsonCollection
    {
        internal override JToken ToToken()
        {
            JArray _arr = new JArray();
            foreach (JsonObject _item in m_items)
            {
                _arr.Add(_item.ToToken());
            }
            return _arr;
        }
    }
}
