// Stand-in for the Android platform (Mono.Android): contexts, intents, preferences. Contexts resolve
// resources through the stand-in's resource table and start activities on the stand-in device.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string KeyguardService = "keyguard";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Resources Resources => Resources.Instance;
        /// <summary>
        /// Without a created Application this context itself is returned; on Android the
        /// application context is always the app's single Application.
        /// </summary>
        public virtual Context ApplicationContext => Application.Context ?? this;
        public virtual string PackageName => Resources.PackageName;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>The app's private files folder, in the stand-in device's data folder.</summary>
        public virtual Java.IO.File FilesDir => PrivateFolder("files");
        public virtual Java.IO.File CacheDir => PrivateFolder("cache");

        static Java.IO.File PrivateFolder(string name)
        {
            var folder = new Java.IO.File(System.IO.Path.Combine(StandIn.Device.DataDirectory, name));
            folder.Mkdirs();
            return folder;
        }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        public virtual object GetSystemService(string name) => SystemServices.Get(name, this);

        public virtual void StartActivity(Intent intent) => StandIn.Device.StartActivity(this, intent, null);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        /// <summary>The values that the layout element gives for the styleable's attributes, by index.</summary>
        public TypedArray ObtainStyledAttributes(Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
        {
            var values = new Dictionary<int, string>();
            for (int i = 0; set != null && i < attrs.Length; i++)
            {
                // An attribute the app's resources do not name has no value here.
                string name = Resources.TryNameOf(attrs[i])?.Name;
                string value = name == null ? null : set.GetAttributeValue(null, name);
                if (value != null)
                    values[i] = value;
            }
            return new TypedArray(values);
        }

        public TypedArray ObtainStyledAttributes(Util.IAttributeSet set, int[] attrs) => ObtainStyledAttributes(set, attrs, 0, 0);

        /// <summary>The values that the theme gives for the attributes: the platform's list divider is a faint grey line.</summary>
        public TypedArray ObtainStyledAttributes(int[] attrs)
        {
            var values = new Dictionary<int, string>();
            for (int i = 0; i < attrs.Length; i++)
                if (attrs[i] == Android.Resource.Attribute.ListDivider)
                    values[i] = "#1F000000";
            return new TypedArray(values);
        }

        /// <summary>
        /// The configuration is ignored and the same context is returned; on Android this gives a
        /// new context whose resources use the overridden configuration.
        /// </summary>
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => this;
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext { get; private set; }

        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
    }

    [Flags]
    public enum FileCreationMode
    {
        Private = 0,
        Append = 32768
    }

    public partial class ContentResolver : Java.Lang.Object
    {
    }

    /// <summary>Named services a context hands out; one instance of each per process.</summary>
    static class SystemServices
    {
        static readonly Dictionary<string, object> services = new Dictionary<string, object>();

        internal static object Get(string name, Context context)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out object service))
                {
                    switch (name)
                    {
                        case Context.LocationService: service = new Locations.LocationManager(); break;
                        case Context.InputMethodService: service = new Views.InputMethods.InputMethodManager(); break;
                        case Context.LayoutInflaterService: return new Views.LayoutInflater(context);
                        case Context.KeyguardService: service = new KeyguardManager(); break;
                        default: return null;
                    }
                    services[name] = service;
                }
                return service;
            }
        }
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        /// <summary>The activity class the intent names.</summary>
        public Type Component { get; set; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        Intent Put(string name, object value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, long[] value) => Put(name, value);
        public Intent PutExtra(string name, Android.OS.IParcelable value) => Put(name, value);

        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        public bool HasExtra(string name) => extras.ContainsKey(name);
        internal object Extra(string name) => extras.TryGetValue(name, out object value) ? value : null;
        T Get<T>(string name, T defaultValue) => extras.TryGetValue(name, out object value) && value is T t ? t : defaultValue;
        public string GetStringExtra(string name) => Get<string>(name, null);
        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => Get(name, defaultValue);
        public long[] GetLongArrayExtra(string name) => Get<long[]>(name, null);
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 67108864,
        NewTask = 268435456,
        ClearTask = 32768,
        NoHistory = 1073741824
    }

    public partial interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public partial interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }
}
