/*
 * Shows a list of day names in which each row toggles a selected state on tap. SelectedDays
 * gathers the positions of the selected rows in the order they were chosen, so tapping 3 and then
 * 1 gives [3, 1].
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
	//adapter to get days of week
	public class WeekDaysAdapter : RecyclerView.Adapter
	{
		string[] _days;
		/// <summary>
		/// Holds row positions, not day names, and each position appears at most once.
		/// </summary>
		List<int> _selectedDays;

		public List<int> SelectedDays
		{
			get { return _selectedDays; }
		}
		public WeekDaysAdapter(string[] days)
		{
			_days = days;
			_selectedDays = new List<int>();
		}

		public override int ItemCount => _days?.Length ?? 0;

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// The selected state is restored from _selectedDays, because a recycled row keeps the
			// state of the day it last showed.
			var day = _days[position];
			var weekDayViewHolder = holder as WeekDayViewHolder;
			weekDayViewHolder.TextViewDay.Text = day;

			// Replaces the handler from any earlier bind, so a recycled row carries only one handler.
			weekDayViewHolder.ItemView.Selected = _selectedDays.Contains(position);
			if (weekDayViewHolder.ClickHandler != null)
				weekDayViewHolder.ItemView.Click -= weekDayViewHolder.ClickHandler;
			// The handler captures the position of this bind, which is why each rebind replaces
			// it.
			weekDayViewHolder.ClickHandler = (s, e) =>
			{
				holder.ItemView.Selected = !holder.ItemView.Selected;
				if (holder.ItemView.Selected)
				{
					// A position already present is not added again, so repeated taps never
					// duplicate an entry.
					if (!_selectedDays.Any(x => x == position))
						_selectedDays.Add(position);
				}
				else
				{
					_selectedDays.Remove(position);
				}
			};
			weekDayViewHolder.ItemView.Click += weekDayViewHolder.ClickHandler;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.WeekDaysItem, parent, false);
			var viewHolder = new WeekDayViewHolder(itemView);
			return viewHolder;
		}

		//use special view holder pattern in your adapter
		internal class WeekDayViewHolder : RecyclerView.ViewHolder
		{
			public TextView TextViewDay { get; set; }

			public System.EventHandler ClickHandler { get; set; }

			public WeekDayViewHolder(View view) : base(view)
			{
				TextViewDay = view.FindViewById<TextView>(Resource.Id.wdiTextViewDay);
			}
		}
	}
}
