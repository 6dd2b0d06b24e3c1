// Stand-in for the Android platform (Mono.Android): android.graphics.Paint, as a type only.
namespace Android.Graphics
{
    public partial class Paint : Java.Lang.Object
    {
    }
}
