/*
 * A spinner whose ItemSelectedNew event forwards the base selection only for selections made
 * normally, so code can change the selection silently with SetSelectionWithoutEvent. It raises
 * SpinnerClicked before the base click handling, and tints its background white or with a chosen
 * colour resource. The base ItemSelected event is hidden by a throwing method, which steers
 * callers to ItemSelectedNew.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Exception = Java.Lang.Exception;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Support.V4.Content;
using Android.Content.Res;
using Java.Lang;




namespace ZenviRo.Droid.ControlLibrary
{
	public class TELREVIOSpinner : Spinner
	{
		int? underlineColor;

		/// <summary>
		/// Holds a colour resource id, resolved through ContextCompat; null sets the tint back to
		/// white. When there is no background, setting it changes only the stored value.
		/// </summary>
		public int? UnderlineColor
		{
			get
			{
				return underlineColor;
			}

			set
			{
				underlineColor = value;

				if (this.Background != null)
				{
					if (!underlineColor.HasValue)
					{
						this.Background.SetColorFilter(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)), PorterDuff.Mode.SrcAtop);
					}
					else
					{
						this.Background.SetColorFilter(new Color(ContextCompat.GetColor(Context, underlineColor.Value)), PorterDuff.Mode.SrcAtop);
					}
				}
			}
		}

		/// <summary>
		/// Starts false, so a selection the base reports before any SetSelection call is not
		/// forwarded.
		/// </summary>
		bool RaiseItemSelectedEvent { get; set; }
		public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelectedNew;

		protected virtual void OnItemSelectedNew(AdapterView.ItemSelectedEventArgs e)
		{
			ItemSelectedNew?.Invoke(this, e);
		}

		public event EventHandler SpinnerClicked;

		protected virtual void OnSpinnerClicked()
		{
			SpinnerClicked?.Invoke(this, EventArgs.Empty);
		}
			
		public TELREVIOSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// Goes through base because this class hides the name ItemSelected with a method.
			base.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(this.CyrivexSpinner_ItemSelected);

			if (this.Background != null)
				this.Background.SetColorFilter(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)), PorterDuff.Mode.SrcAtop);
		}

		public override bool PerformClick()
		{
			// Raised before the base click handling, so its handlers run first.
			OnSpinnerClicked();
		
			return base.PerformClick();
		}

		void CyrivexSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			if (RaiseItemSelectedEvent)
			{
				OnItemSelectedNew(e);
			}
			// Reset to true after every base event, so suppression covers only the one event that
			// follows a silent set.
			RaiseItemSelectedEvent = true;
		}

		public override void SetSelection(int position)
		{
			RaiseItemSelectedEvent = true;
			base.SetSelection(position);
		}

		public override void SetSelection(int position, bool animate)
		{
			RaiseItemSelectedEvent = true;
			base.SetSelection(position, animate);
		}

		public void SetSelectionWithoutEvent(int position)
		{
			RaiseItemSelectedEvent = false;
			base.SetSelection(position);
		}

		public void SetSelectionWithoutEvent(int position, bool animate)
		{
			RaiseItemSelectedEvent = false;
			base.SetSelection(position, animate);
		}

		/// <summary>
		/// Calling it always throws NotSupportedException, naming ItemSelectedNew as the member to
		/// use.
		/// </summary>
		[Obsolete("ItemSelected yerine, ItemSelectedNew kullanın!")]
		public new void ItemSelected()
		{
			throw new NotSupportedException(string.Format("{0} yerine, {1} kullanın!", nameof(ItemSelected), nameof(ItemSelectedNew)));
		}
	}
}
