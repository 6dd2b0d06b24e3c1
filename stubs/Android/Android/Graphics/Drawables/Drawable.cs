// Stand-in for the Android platform (Mono.Android): android.graphics.drawable.Drawable, as a type only.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
    }
}
