// Stand-in for the Android platform (Mono.Android): android.view.SurfaceView, with what the map-kit binding
// uses.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class SurfaceView : View
    {
        protected SurfaceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
