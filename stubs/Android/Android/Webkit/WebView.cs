// Stand-in for the Android platform (Mono.Android): a web view keeps the page data loaded into it; nothing is
// rendered.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        /// <summary>The page loaded last (LoadData's data).</summary>
        public string Data { get; private set; }
        public string MimeType { get; private set; }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Data = data;
            MimeType = mimeType;
        }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public string DefaultTextEncodingName { get; set; } = "UTF-8";
    }
}
