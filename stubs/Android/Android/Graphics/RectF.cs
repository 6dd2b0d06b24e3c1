// Stand-in for the Android platform (Mono.Android): android.graphics.RectF, made and handed on; nothing here
// reads its edges back.
namespace Android.Graphics
{
    public partial class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
        }
    }
}
