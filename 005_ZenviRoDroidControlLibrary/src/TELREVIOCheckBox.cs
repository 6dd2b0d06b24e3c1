/*
 * A check box with a white-tinted background whose CheckedChangeNew event forwards the base
 * CheckedChange only when the state was set through the normal path. This lets code change the
 * state silently through CheckedWithoutEvents. Both setters set a flag before changing the base
 * state; the base change handler reads the flag, then sets it back to true so later changes are
 * forwarded.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Java.Lang;

namespace ZenviRo.Droid.ControlLibrary
{
	public class TELREVIOCheckBox : AppCompatCheckBox
	{
		/// <summary>
		/// Starts false, so a change raised before any setter has set it is not forwarded.
		/// </summary>
		bool RaiseItemSelectedEvent { get; set; }
		public event EventHandler<CompoundButton.CheckedChangeEventArgs> CheckedChangeNew;

		protected virtual void OnCheckedChangeNew(CompoundButton.CheckedChangeEventArgs e)
		{
			CheckedChangeNew?.Invoke(this, e);
		}

		private void TELREVIOCheckbox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			if (RaiseItemSelectedEvent)
			{
				OnCheckedChangeNew(e);
			}
			RaiseItemSelectedEvent = true;
		}

		public override bool Checked
		{
			get
			{
				return base.Checked;
			}

			set
			{
				RaiseItemSelectedEvent = true;
				base.Checked = value;
			}
		}

		public bool CheckedWithoutEvents
		{
			get
			{
				return base.Checked;
			}

			set
			{
				// Cleared before the base set, so the change event this raises is swallowed; the
				// handler then sets it back to true.
				RaiseItemSelectedEvent = false;
				base.Checked = value;
			}
		}

		public TELREVIOCheckBox(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
		{
			this.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(this.TELREVIOCheckbox_CheckedChange);

			if (this.Background != null)
				this.Background.SetColorFilter(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)), PorterDuff.Mode.SrcAtop);
		}

		/// <summary>
		/// Used when wrapping an existing Java object; it subscribes nothing, so on an instance
		/// built this way CheckedChangeNew is not raised.
		/// </summary>
		public TELREVIOCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
