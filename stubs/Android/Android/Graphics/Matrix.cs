// Stand-in for the Android platform (Mono.Android): android.graphics.Matrix, as a type only.
namespace Android.Graphics
{
    public partial class Matrix : Java.Lang.Object
    {
    }
}
