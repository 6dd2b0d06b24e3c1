// Stand-in for the Android platform (Mono.Android): android.graphics.Bitmap, with what the map-kit binding
// reads. Nothing is decoded or drawn here.
namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled { get; }
    }
}
