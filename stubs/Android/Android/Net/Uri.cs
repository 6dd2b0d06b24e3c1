// Stand-in for the Android platform (Mono.Android): a parsed URI string.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

        public abstract string Scheme { get; }

        sealed class StringUri : Uri
        {
            readonly string value;
            internal StringUri(string value) { this.value = value; }

            /// <summary>
            /// Android stops looking for the ':' at a '/', '?' or '#'; this does not.
            /// </summary>
            public override string Scheme => value.Contains(':') ? value.Substring(0, value.IndexOf(':')) : null;
            public override string ToString() => value;
        }
    }
}
