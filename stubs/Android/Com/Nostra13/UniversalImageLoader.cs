// Stand-in for the Universal Image Loader binding: the listener types the project uses.
using Android.Graphics;
using Android.Views;

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
    public partial class FailReason : Java.Lang.Object
    {
        public FailReason(string type, Java.Lang.Throwable cause) { Type = type; Cause = cause; }
        public string Type { get; }
        public Java.Lang.Throwable Cause { get; }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Listener
{
    using Com.Nostra13.Universalimageloader.Core.Assist;

    public partial interface IImageLoadingListener
    {
        void OnLoadingCancelled(string imageUri, View view);
        void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage);
        void OnLoadingFailed(string imageUri, View view, FailReason failReason);
        void OnLoadingStarted(string imageUri, View view);
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Display
{
    public partial interface IBitmapDisplayer
    {
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Process
{
    public partial interface IBitmapProcessor
    {
    }
}
