// Stand-in for the Android platform (Mono.Android): android.view.MotionEvent, as a type only.
namespace Android.Views
{
    public sealed partial class MotionEvent : Java.Lang.Object
    {
    }
}
