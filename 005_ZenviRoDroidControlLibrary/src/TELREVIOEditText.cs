/*
 * A subclass of the platform EditText that adds no behaviour of its own.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.ControlLibrary
{
	public class TELREVIOEditText : EditText
	{
		public TELREVIOEditText(Context context) : base(context)
		{
			
		}

		/// <summary>
		/// Each constructor passes its arguments to the matching base constructor unchanged; this
		/// one is the form used when a layout inflates the view.
		/// </summary>
		public TELREVIOEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public TELREVIOEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public TELREVIOEditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}
	}
}
