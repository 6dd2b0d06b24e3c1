// Stand-in for the Android platform (Mono.Android): android.graphics.Rect, made and handed on; nothing here
// reads its edges back.
namespace Android.Graphics
{
    public sealed partial class Rect : Java.Lang.Object
    {
        public Rect(int left, int top, int right, int bottom)
        {
        }
    }
}
