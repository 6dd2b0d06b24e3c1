// Stand-in for the Android platform (Mono.Android): android.graphics.PixelFormat values, as a type only.
namespace Android.Graphics
{
    public enum Format
    {
    }
}
