using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ZenviRo.Droid.ControlLibrary
{
	/// <summary>
	/// An image view for a photo shown on its own, that the user can zoom.
	/// </summary>
	public class ScaleImageView : ImageView
	{
		public ScaleImageView(Context context) : base(context)
		{
		}

		public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ScaleImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
