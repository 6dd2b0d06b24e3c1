using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ZenviRo.Droid.ControlLibrary
{
	/// <summary>
	/// A check box with a third, undecided state: State is -1 (undecided), 0 (no) or 1 (yes). A click
	/// goes undecided, yes, no and back to undecided; StateChange gives the state as null, true or false.
	/// </summary>
	public class TriStateCheckBox : CheckBox
	{
		int state = -1;

		public event EventHandler<bool?> StateChange;

		public TriStateCheckBox(Context context) : base(context)
		{
		}

		public TriStateCheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected TriStateCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int State
		{
			get
			{
				return state;
			}

			set
			{
				if (value < -1 || value > 1)
					throw new ArgumentOutOfRangeException(nameof(value));

				if (state == value)
					return;

				state = value;
				base.Checked = state == 1;
				StateChange?.Invoke(this, state == -1 ? (bool?)null : state == 1);
			}
		}

		public override bool PerformClick()
		{
			if (!Enabled)
				return false;

			State = state == -1 ? 1 : state == 1 ? 0 : -1;
			return true;
		}
	}
}
