// Stand-in for the Android platform (Mono.Android): shared preferences, each set kept as a JSON file in the
// stand-in device's data folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Android.Content
{
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();

        readonly string path;
        readonly Dictionary<string, JsonElement> values;

        SharedPreferences(string path)
        {
            this.path = path;
            values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                : new Dictionary<string, JsonElement>();
        }

        internal static SharedPreferences Get(string name)
        {
            string path = Path.Combine(StandIn.Device.DataDirectory, "shared_prefs", name + ".json");
            lock (open)
            {
                if (!open.TryGetValue(path, out SharedPreferences preferences))
                    open[path] = preferences = new SharedPreferences(path);
                return preferences;
            }
        }

        T Read<T>(string key, T defValue)
        {
            lock (values)
                return values.TryGetValue(key, out JsonElement value) ? value.Deserialize<T>() : defValue;
        }

        public string GetString(string key, string defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, JsonElement> changes = new Dictionary<string, JsonElement>();
            readonly List<string> removed = new List<string>();
            bool clear;

            internal Editor(SharedPreferences owner) { this.owner = owner; }

            ISharedPreferencesEditor Put<T>(string key, T value) { changes[key] = JsonSerializer.SerializeToElement(value); return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) { removed.Add(key); return this; }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }

            public bool Commit()
            {
                lock (owner.values)
                {
                    if (clear)
                        owner.values.Clear();
                    foreach (string key in removed)
                        owner.values.Remove(key);
                    foreach (var change in changes)
                        owner.values[change.Key] = change.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(owner.path));
                    File.WriteAllText(owner.path, JsonSerializer.Serialize(owner.values));
                }
                return true;
            }

            /// <summary>
            /// This writes the file at once, before returning, unlike Android, where Apply writes
            /// to disk in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}
