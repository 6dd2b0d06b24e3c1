using Android.Graphics;
using Com.Nostra13.Universalimageloader.Core.Process;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// Blurs each image the image loader shows with these options.
	/// </summary>
	public class BlurredBitmapProcessor : Java.Lang.Object, IBitmapProcessor
	{
		public Bitmap Process(Bitmap bitmap)
		{
			return ControlUtils.BlurBitmap(bitmap);
		}
	}
}
