// Stand-in for the Android platform (Mono.Android): android.graphics.BitmapFactory. Nothing is decoded here,
// so decoding answers null, as Android does for an image it cannot decode.
using Android.Content.Res;

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeResource(Resources res, int id)
        {
            return null;
        }

        public partial class Options : Java.Lang.Object
        {
        }
    }
}
