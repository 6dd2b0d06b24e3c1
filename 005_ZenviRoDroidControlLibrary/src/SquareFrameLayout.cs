using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ZenviRo.Droid.ControlLibrary
{
	/// <summary>
	/// A frame whose height follows its width, for the square tiles of the dashboard and the drawer.
	/// </summary>
	public class SquareFrameLayout : FrameLayout
	{
		public SquareFrameLayout(Context context) : base(context)
		{
		}

		public SquareFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public SquareFrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		protected SquareFrameLayout(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
		}
	}
}
