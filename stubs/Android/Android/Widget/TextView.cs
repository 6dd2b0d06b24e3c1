// Stand-in for the Android platform (Mono.Android): android.widget.TextView, with what the map-kit binding
// uses.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
