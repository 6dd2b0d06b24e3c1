// Stand-in for the Android platform (Mono.Android): android.view.SurfaceHolder, as a type only.
using Android.Runtime;

namespace Android.Views
{
    public partial interface ISurfaceHolder : IJavaObject
    {
    }
}
