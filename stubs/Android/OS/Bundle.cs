// Stand-in for Android.OS.Bundle (Mono.Android): a map of keys to values.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            foreach (var pair in b.values)
                values[pair.Key] = pair.Value;
        }

        public ICollection<string> KeySet()
        {
            return values.Keys;
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public object Get(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        internal void Put(string key, object value)
        {
            values[key] = value;
        }

        T GetValue<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out var value) && value is T t ? t : defaultValue;
        }

        public void PutString(string key, string value) => Put(key, value);

        public string GetString(string key) => GetValue<string>(key, null);

        public void PutInt(string key, int value) => Put(key, value);

        public int GetInt(string key, int defaultValue = 0) => GetValue(key, defaultValue);

        public void PutLong(string key, long value) => Put(key, value);

        public long GetLong(string key, long defaultValue = 0) => GetValue(key, defaultValue);

        public void PutBoolean(string key, bool value) => Put(key, value);

        public bool GetBoolean(string key, bool defaultValue = false) => GetValue(key, defaultValue);

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var pair in values)
                parts.Add(pair.Key + "=" + pair.Value);
            return "Bundle[{" + string.Join(", ", parts) + "}]";
        }
    }
}
