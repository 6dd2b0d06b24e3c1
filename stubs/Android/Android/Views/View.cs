// Stand-in for the Android platform (Mono.Android): android.view.View, with what the map-kit binding uses.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
