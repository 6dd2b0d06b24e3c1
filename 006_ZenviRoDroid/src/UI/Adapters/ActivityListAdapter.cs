/*
 * Shows a list of activities in a RecyclerView, one card per ActivityApplication with its day,
 * upper-cased short month, type name, comment and a date strip coloured from the activity type.
 * Callers replace the contents through the Activities setter, which refreshes the whole list. Each
 * view holder reports taps as an adapter position, and the adapter turns that into the
 * ActivityApplication at that position before raising its own ItemClick.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.UI.Views;
using TSM;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.UI.Adapters
{
    /// <summary>
    /// Activity list adapter.
    /// </summary>
    public class ActivityListAdapter : RecyclerView.Adapter
    {
        private List<ActivityApplication> _activities;

        public DateTime SelectedDate { get; set; }

        public List<ActivityApplication> Activities
        {
            get => _activities;
            set
            {
                // The incoming list is copied before _activities is cleared, so assigning the
                // adapter's own list back to Activities does not empty it before the items are
                // re-added; null simply leaves the list empty.
                var items = value != null ? new List<ActivityApplication>(value) : null;
                _activities.Clear();
                if (items != null)
                {
                    _activities.AddRange(items);
                }

                NotifyDataSetChanged();
            }
        }

        public event EventHandler<ActivityApplication> ItemClick;

        public ActivityListAdapter()
        {
            _activities = new List<ActivityApplication>();
        }

        public ActivityListAdapter(List<ActivityApplication> activities) : this()
        {
            // Keeps the caller's list instance itself, so a later Activities assignment clears and
            // refills that same list.
            _activities = activities;
        }

        public override int ItemCount => _activities != null ? _activities.Count : 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ActivityViewHolder;
            var activity = _activities[position];

            // A missing DtActivity becomes DateTime.MinValue, so the card shows day 01 instead of
            // failing; day and month names follow the current culture.
            vh.TextViewActivityDay.Text = activity.TsmActivityDate.DtActivity.GetValueOrDefault().ToString("dd");
            vh.TextViewActivityMonth.Text = activity.TsmActivityDate.DtActivity.GetValueOrDefault().ToString("MMM")?.ToUpper();

            vh.TextViewActivityTitle.Text = activity.TsmActivity.ActivityType.DsActivityType;
            vh.TextViewActivityDescription.Text = activity.TsmActivity.DsComment;

            vh.LinearLayoutActivityListDate.Invalidate();

            var hexColor = activity.TsmActivity.ActivityType.DsColor;
            // When the type has no colour, the fixed hex fallback is used so ParseColor always
            // receives a value; a malformed non-empty string still makes ParseColor throw.
            hexColor = !hexColor.IsNullOrEmpty() ? hexColor : "#E5E5E5";
            var color = Android.Graphics.Color.ParseColor(hexColor);
            vh.LinearLayoutActivityListDate.SetBackgroundColor(color);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.activitylist_item, parent, false);
            var view = new ActivityViewHolder(itemView);
            // The position comes from the holder at tap time, so the item looked up is the one
            // currently shown, even after the list has been refilled.
            view.ItemClick += (sender, position) => ItemClick?.Invoke(sender, _activities[position]);
            return view;
        }

        internal class ActivityViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView TextViewActivityTitle { get; set; }
            public TextView TextViewActivityDescription { get; set; }
            public TextView TextViewActivityDay { get; set; }
            public TextView TextViewActivityMonth { get; set; }
            public LinearLayout LinearLayoutActivityListDate { get; set; }

            public ActivityViewHolder(View itemView) : base(itemView)
            {
                TextViewActivityDay = itemView.FindViewById<TextView>(Resource.Id.TextViewActivityDay);
                TextViewActivityDescription = itemView.FindViewById<TextView>(Resource.Id.TextViewActivityDescription);
                TextViewActivityMonth = itemView.FindViewById<TextView>(Resource.Id.TextViewActivityMonth);
                TextViewActivityTitle = itemView.FindViewById<TextView>(Resource.Id.TextViewActivityTitle);
                LinearLayoutActivityListDate = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutActivityListDate);

                ItemView.Click += (sender, e) =>
                {
                    // AdapterPosition is NoPosition while the item is being removed or the data is
                    // refreshing; such taps are dropped instead of being passed on as -1.
                    if (base.AdapterPosition != RecyclerView.NoPosition)
                    {
                        ItemClick?.Invoke(this, base.AdapterPosition);
                    }
                };
            }
        }
    }
}
