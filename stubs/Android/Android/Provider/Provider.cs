// Stand-in for the Android platform (Mono.Android): the media store and settings. A picture inserted into the
// media store is written to the Pictures folder of the stand-in device's data folder.
using System.IO;
using Android.Content;
using Android.Graphics;

namespace Android.Provider
{
    public sealed partial class MediaStore : Java.Lang.Object
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public sealed partial class Images : Java.Lang.Object
        {
            public sealed partial class Media : Java.Lang.Object
            {
                static int count;

                /// <summary>Saves the picture and answers its content URL.</summary>
                public static string InsertImage(ContentResolver cr, Bitmap source, string title, string description)
                {
                    string folder = System.IO.Path.Combine(StandIn.Device.DataDirectory, "Pictures");
                    Directory.CreateDirectory(folder);
                    int id = System.Threading.Interlocked.Increment(ref count);
                    using (var stream = File.Create(System.IO.Path.Combine(folder, (string.IsNullOrEmpty(title) ? "image" + id : title) + ".jpg")))
                        source.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    return "content://media/external/images/media/" + id;
                }
            }
        }
    }

    public static partial class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

        /// <summary>The device's system settings: the screen goes off after a minute.</summary>
        public static partial class System
        {
            public const string ScreenOffTimeout = "screen_off_timeout";

            public static int GetInt(ContentResolver cr, string name)
            {
                if (name == ScreenOffTimeout)
                    return 60000;
                throw new SettingNotFoundException(name);
            }
        }

        public partial class SettingNotFoundException : Android.Util.AndroidException
        {
            public SettingNotFoundException(string msg) : base(msg) { }
        }
    }
}
