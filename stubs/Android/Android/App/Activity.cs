// Stand-in for the Android platform (Mono.Android): android.app.Activity, with what the map-kit binding uses.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class Activity : ContextWrapper
    {
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
