// Stand-in for the Android platform (Mono.Android): android.graphics.SurfaceTexture, as a type only.
namespace Android.Graphics
{
    public partial class SurfaceTexture : Java.Lang.Object
    {
    }
}
