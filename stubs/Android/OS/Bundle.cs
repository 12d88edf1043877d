// Stands in for the Android SDK's Android.OS.Bundle and PersistableBundle (a plain device): a key-value map.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void Clear() => _values.Clear();

        public ICollection<string> KeySet() => _values.Keys;

        public object Get(string key) => _values.TryGetValue(key, out var value) ? value : null;

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => Get(key) as string;

        internal void Put(string key, object value) => _values[key] = value;
    }

    public class PersistableBundle : Bundle
    {
    }
}
