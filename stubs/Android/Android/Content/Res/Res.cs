// Stand-in for the Android platform (Mono.Android): resources. Ids come from the `Resource` classes of the
// loaded assemblies (the project's R); values, layouts, menus and drawables are read from the resource
// folders that the projects copy next to the program (res/<assembly>/...), as aapt would merge them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Graphics.Drawables;
using Android.Util;
using Java.Util;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static Resources Instance { get; } = new Resources();
        /// <summary>
        /// This gives the same instance as the app's own resources, so app ids resolve through it
        /// too, unlike Android, where the system resources hold only the platform's.
        /// </summary>
        public static Resources System => Instance;

        readonly Dictionary<int, (string Kind, string Name)> ids = new Dictionary<int, (string, string)>();
        /// <summary>Ids by exact name, and by lower-case name for the lookups that differ only in case.</summary>
        readonly Dictionary<(string Kind, string Name), int> idsByName = new Dictionary<(string, string), int>();
        readonly Dictionary<(string Kind, string Name), int> idsByLowerName = new Dictionary<(string, string), int>();
        readonly Dictionary<(string Kind, string Name), XElement> values = new Dictionary<(string, string), XElement>();
        readonly Dictionary<(string Kind, string Name), XElement> valuesByLowerName = new Dictionary<(string, string), XElement>();
        readonly Dictionary<(string Folder, string Name), string> files = new Dictionary<(string, string), string>();
        readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        Resources()
        {
            Register(typeof(Android.Resource).Assembly);
            string root = Path.Combine(AppContext.BaseDirectory, "res");
            if (!Directory.Exists(root))
                return;
            foreach (string file in Directory.EnumerateFiles(root, "*.*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string folder = Path.GetFileName(Path.GetDirectoryName(file)).Split('-')[0];
                string name = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
                if (folder == "values" && file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XElement element in XDocument.Load(file).Root.Elements())
                    {
                        string kind = element.Name.LocalName == "item" ? (string)element.Attribute("type") : element.Name.LocalName;
                        if (kind == "string-array" || kind == "integer-array" || kind == "array") kind = "array";
                        if (kind == "dimen") kind = "dimension";
                        string valueName = ((string)element.Attribute("name")).Replace('.', '_');
                        values[(kind, valueName)] = element;
                        valuesByLowerName[(kind, valueName.ToLowerInvariant())] = element;
                    }
                }
                else
                    files[(folder, name)] = file;
            }
        }

        public string PackageName { get; set; } = "zenviro.droid";
        public Configuration Configuration { get; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        /// <summary>Reads the ids of every `Resource` class in the assembly (its nested classes String, Id, Layout...).</summary>
        internal void Register(Assembly assembly)
        {
            lock (ids)
            {
                if (!scanned.Add(assembly))
                    return;
                foreach (Type type in StandIn.LoadedTypes.Of(assembly).Where(t => t.Name == "Resource" && t.DeclaringType == null))
                    foreach (Type kind in type.GetNestedTypes())
                        foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            int id = (int)field.GetValue(null);
                            string kindName = kind.Name.ToLowerInvariant();
                            if (kindName == "styleable")
                                continue;
                            ids[id] = (kindName, field.Name);
                            idsByName[(kindName, field.Name)] = id;
                            idsByLowerName[(kindName, field.Name.ToLowerInvariant())] = id;
                        }
            }
        }

        void RegisterLoaded()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (!assembly.IsDynamic)
                    Register(assembly);
        }

        internal (string Kind, string Name) NameOf(int id) => TryNameOf(id) ?? throw new NotFoundException($"Resource ID #0x{id:x}");

        internal (string Kind, string Name)? TryNameOf(int id)
        {
            lock (ids)
            {
                if (!ids.ContainsKey(id))
                    RegisterLoaded();
                return ids.TryGetValue(id, out var name) ? name : ((string, string)?)null;
            }
        }

        internal int IdOf(string kind, string name)
        {
            lock (ids)
            {
                if (!idsByName.ContainsKey((kind, name)) && !idsByLowerName.ContainsKey((kind, name.ToLowerInvariant())))
                    RegisterLoaded();
                return idsByName.TryGetValue((kind, name), out int id) || idsByLowerName.TryGetValue((kind, name.ToLowerInvariant()), out id) ? id : 0;
            }
        }

        public string GetResourceEntryName(int resid) => NameOf(resid).Name;
        public string GetResourceTypeName(int resid) => NameOf(resid).Kind;
        public int GetIdentifier(string name, string defType, string defPackage) => IdOf(defType, name);

        /// <summary>The value of the name; one that differs only in case is taken when there is no exact one.</summary>
        bool TryValue(string kind, string name, out XElement element) =>
            values.TryGetValue((kind, name), out element) || valuesByLowerName.TryGetValue((kind, name.ToLowerInvariant()), out element);

        XElement Value(int id, string kind)
        {
            var name = NameOf(id);
            if (TryValue(kind, name.Name, out XElement element))
                return element;
            throw new NotFoundException($"{kind}/{name.Name}");
        }

        /// <summary>A value, following @kind/name references.</summary>
        internal string Resolve(string text)
        {
            while (text != null && text.StartsWith("@") && text.Contains("/"))
            {
                string[] parts = text.TrimStart('@', '+').Replace("android:", "").Split('/');
                string kind = parts[0] == "dimen" ? "dimension" : parts[0];
                if (!TryValue(kind, parts[1], out XElement element))
                    break;
                text = element.Value;
            }
            return text;
        }

        internal string ResolveString(string text)
        {
            if (text != null && text.StartsWith("@android:string/"))
                return Android.Resource.String.Text(text.Substring("@android:string/".Length));
            return Unescape(Resolve(text));
        }

        static string Unescape(string text) => text?.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        public string GetString(int id)
        {
            string system = Android.Resource.String.Text(id);
            if (system != null)
                return system;
            return Unescape(Resolve(Value(id, "string").Value));
        }

        public string GetString(int id, params object[] formatArgs) => string.Format(CultureInfo.CurrentCulture, JavaFormat(GetString(id)), formatArgs);

        /// <summary>Java's %1$s / %s / %d placeholders as .NET ones.</summary>
        internal static string JavaFormat(string format)
        {
            int next = 0;
            return Regex.Replace(format, @"%(?:(\d+)\$)?[sdf]", m =>
                "{" + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++) + "}");
        }

        public string[] GetStringArray(int id) => Value(id, "array").Elements("item").Select(e => ResolveString(e.Value)).ToArray();

        /// <summary>An integer array; items that are colours give their ARGB value.</summary>
        public int[] GetIntArray(int id) => Value(id, "array").Elements("item").Select(e => ParseInt(Resolve(e.Value.Trim()))).ToArray();

        /// <summary>A colour (#...), a hex number (0x...) or a decimal number.</summary>
        internal int ParseInt(string text)
        {
            if (text.StartsWith("#"))
                return Graphics.Color.ParseColor(text).ToArgb();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        public Graphics.Color GetColor(int id) => new Graphics.Color(Android.Resource.Color.Argb(id) ?? Graphics.Color.ParseColor(Resolve(Value(id, "color").Value)).ToArgb());
        /// <summary>
        /// The theme is ignored here, unlike Android, which resolves theme attributes in a colour
        /// against it.
        /// </summary>
        public Graphics.Color GetColor(int id, Theme theme) => GetColor(id);

        public float GetDimension(int id) => ParseDimension(Resolve(Value(id, "dimension").Value));
        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        public int GetInteger(int id) => int.Parse(Resolve(Value(id, "integer").Value), CultureInfo.InvariantCulture);
        public bool GetBoolean(int id) => bool.Parse(Resolve(Value(id, "bool").Value));

        internal float ParseDimension(string text)
        {
            string number = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            float value = float.Parse(number, CultureInfo.InvariantCulture);
            return text.EndsWith("dp") || text.EndsWith("dip") || text.EndsWith("sp") ? value * DisplayMetrics.Density : value;
        }

        /// <summary>The file of a layout, menu, drawable... resource.</summary>
        internal string FileOf(int id)
        {
            var name = NameOf(id);
            foreach (string folder in new[] { name.Kind == "animation" ? "anim" : name.Kind, name.Kind == "mipmap" ? "drawable" : name.Kind })
                if (files.TryGetValue((folder, name.Name.ToLowerInvariant()), out string file))
                    return file;
            throw new NotFoundException($"{name.Kind}/{name.Name}");
        }

        /// <summary>A drawable file, or a colour resource as a colour drawable.</summary>
        public Drawable GetDrawable(int id) => NameOf(id).Kind == "color" ? new ColorDrawable(GetColor(id)) : DrawableInflater.Inflate(this, FileOf(id));
        /// <summary>
        /// The theme is ignored here, unlike Android, which applies the theme to the drawable.
        /// </summary>
        public Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        /// <summary>
        /// This does nothing in this stub, unlike Android, which applies the new configuration and
        /// display metrics to these resources.
        /// </summary>
        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics) { }

        public partial class Theme : Java.Lang.Object
        {
        }

        public partial class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string name) : base(name) { }
        }
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2
    }

    public partial class Configuration : Java.Lang.Object
    {
        public Locale Locale { get; set; } = Locale.Default;
        /// <summary>The stand-in device is held upright.</summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;

        public void SetLocale(Locale locale) { Locale = locale; }
        /// <summary>
        /// This does nothing in this stub, unlike Android, which sets the layout direction from the
        /// locale.
        /// </summary>
        public void SetLayoutDirection(Locale locale) { }
    }

    public partial class TypedArray : Java.Lang.Object
    {
        readonly Dictionary<int, string> attributes;
        internal TypedArray(Dictionary<int, string> attributes) { this.attributes = attributes; }

        public bool GetBoolean(int index, bool defValue) => attributes.TryGetValue(index, out string v) ? bool.Parse(v) : defValue;
        public float GetDimension(int index, float defValue) => attributes.TryGetValue(index, out string v) ? Resources.Instance.ParseDimension(Resources.Instance.Resolve(v)) : defValue;
        /// <summary>
        /// This truncates toward zero, unlike Android, which rounds and turns any non-zero size
        /// into at least one pixel.
        /// </summary>
        public int GetDimensionPixelSize(int index, int defValue) => attributes.ContainsKey(index) ? (int)GetDimension(index, defValue) : defValue;
        public float GetFloat(int index, float defValue) => attributes.TryGetValue(index, out string v) ? float.Parse(Resources.Instance.Resolve(v), CultureInfo.InvariantCulture) : defValue;
        public int GetDimensionPixelOffset(int index, int defValue) => GetDimensionPixelSize(index, defValue);
        public int GetColor(int index, int defValue) => attributes.TryGetValue(index, out string v) ? Graphics.Color.ParseColor(Resources.Instance.Resolve(v)).ToArgb() : defValue;
        public int GetInt(int index, int defValue) => attributes.TryGetValue(index, out string v) ? Resources.Instance.ParseInt(Resources.Instance.Resolve(v)) : defValue;
        public string GetString(int index) => attributes.TryGetValue(index, out string v) ? Resources.Instance.ResolveString(v) : null;

        /// <summary>A colour value as a colour drawable, or the drawable resource it names.</summary>
        public Drawable GetDrawable(int index)
        {
            if (!attributes.TryGetValue(index, out string v))
                return null;
            string value = Resources.Instance.Resolve(v);
            if (value.StartsWith("#"))
                return new ColorDrawable(Graphics.Color.ParseColor(value));
            string name = value.Substring(value.IndexOf('/') + 1);
            return Resources.Instance.GetDrawable(Resources.Instance.IdOf(value.Contains("mipmap") ? "mipmap" : "drawable", name));
        }
        /// <summary>
        /// This does nothing in this stub, unlike Android, which hands the array back to a pool so
        /// it must not be used again.
        /// </summary>
        public void Recycle() { }
    }
}
