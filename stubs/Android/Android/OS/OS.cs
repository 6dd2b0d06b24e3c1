// Stand-in for the Android platform (Mono.Android): android.os.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBeanMr1 = 17,
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29
    }

    public static partial class Build
    {
        public static string Manufacturer => "ZenviRo stand-in";
        public static string Model => "stand-in device";
        public static string Brand => "generic";
        public static string Device => "standin";
        public static string Product => "standin";
        public static string Tags => "release-keys";
        public static string Serial => "STANDIN0001";

        public static partial class VERSION
        {
            /// <summary>
            /// Always P here; on Android it is the device's level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
    }

    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(int capacity) { }

        T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object value) && value is T t ? t : defaultValue;

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public long GetLong(string key, long defaultValue = 0) => Get(key, defaultValue);
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key, defaultValue);
        public bool ContainsKey(string key) => values.ContainsKey(key);
    }

    /// <summary>Posts work to the main looper (the device's UI thread).</summary>
    public partial class Handler : Java.Lang.Object
    {
        internal static Handler Main { get; } = new Handler();

        public Handler() { }
        /// <summary>
        /// The looper is ignored, unlike Android: work always goes to the main looper.
        /// </summary>
        public Handler(Looper looper) { }

        public bool Post(Action action) { Looper.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => Looper.Post(action));
            return true;
        }
    }
}
