// Stand-in for the Android platform (Mono.Android): android.view.ViewGroup, with what the map-kit binding uses.
using System;
using Android.Runtime;

namespace Android.Views
{
    public abstract partial class ViewGroup : View
    {
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
