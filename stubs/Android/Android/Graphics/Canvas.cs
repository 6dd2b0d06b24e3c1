// Stand-in for the Android platform (Mono.Android): android.graphics.Canvas, with what the map-kit binding
// calls. Nothing is drawn here.
namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
        }
    }
}
