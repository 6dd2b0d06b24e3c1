// Stand-in for the Android platform (Mono.Android): android.util.
using System;
using System.Collections.Generic;

namespace Android.Util
{
    /// <summary>The attributes of a view's element in a layout file.</summary>
    public partial interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public int AttributeCount => Values.Count;
        /// <summary>
        /// This stub ignores the namespace, unlike Android, which matches it as well as the name.
        /// </summary>
        public string GetAttributeValue(string namespaceUri, string name) => Values.TryGetValue(name, out string value) ? value : null;
    }

    public partial class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string message) : base(message) { }
    }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
        public float ScaledDensity { get; set; } = 1f;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2
    }

    public static partial class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
            => unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Sp ? value * metrics.ScaledDensity : value * metrics.Density;
    }

    public static partial class Log
    {
        public static int Error(string tag, string msg) { Console.Error.WriteLine($"E/{tag}: {msg}"); return 0; }
        public static int Debug(string tag, string msg) { Console.Error.WriteLine($"D/{tag}: {msg}"); return 0; }
        public static int Info(string tag, string msg) { Console.Error.WriteLine($"I/{tag}: {msg}"); return 0; }
        public static int Warn(string tag, string msg) { Console.Error.WriteLine($"W/{tag}: {msg}"); return 0; }
    }
}
