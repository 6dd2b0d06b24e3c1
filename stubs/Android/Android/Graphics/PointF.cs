// Stand-in for the Android platform (Mono.Android): android.graphics.PointF, as a type only.
namespace Android.Graphics
{
    public partial class PointF : Java.Lang.Object
    {
    }
}
