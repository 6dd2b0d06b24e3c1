/*
 * Shows one row per week day, each holding its own vertical list of activities taken from a
 * dictionary keyed by day index. Taps inside any inner list come back through OnClick and are
 * raised again as this adapter's ItemClick, with the adapter as sender.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using TSM;

namespace ZenviRo.Droid.UI.Adapters
{
    public class WeekDayListAdapter : RecyclerView.Adapter
    {
        private Dictionary<int, List<ActivityApplication>> WeekItems
        {
            get;
            set;
        }

        //Actividad seleccionada.
        public event EventHandler<ActivityApplication> ItemClick;

        private void OnClick(ActivityApplication item)
        {
            ItemClick?.Invoke(this, item);
        }

        public WeekDayListAdapter() {}

        public WeekDayListAdapter(Dictionary<int, List<ActivityApplication>> values)
        {
            WeekItems = values;
        }

        /// <summary>
        /// The row count is the number of keys, while binding looks rows up by position, so the
        /// keys are expected to run from 0 to count minus one.
        /// </summary>
        public override int ItemCount => (WeekItems == null) ? 0 : WeekItems.Keys.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            List<ActivityApplication> activities = null;
            var isActivitiesParsed = WeekItems.TryGetValue(position, out activities);

            // A position with no dictionary entry leaves the row as it was from any earlier bind.
            if (!isActivitiesParsed)
            {
                return;
            }

            var uiHolder = holder as WeekDayListViewHolder;

            // A new inner adapter and layout manager are built on every bind, so a recycled row
            // always shows the day it is now bound to.
            WeekDayListItemAdapter adapter = new WeekDayListItemAdapter(activities, OnClick);

            var layoutManager = new LinearLayoutManager(uiHolder.recyclerViewList.Context);
            layoutManager.Orientation = LinearLayoutManager.Vertical;

            uiHolder.recyclerViewList.SetLayoutManager(layoutManager);
            uiHolder.recyclerViewList.SetAdapter(adapter);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.semanal_item, parent, false);
            return new WeekDayListViewHolder(view);
        }

        internal class WeekDayListViewHolder : RecyclerView.ViewHolder
        {
            public Android.Support.V7.Widget.RecyclerView recyclerViewList { get; set; }

            public WeekDayListViewHolder(Android.Views.View itemView) : base(itemView)
            {
                recyclerViewList = itemView.FindViewById<RecyclerView>(Resource.Id.recyclerViewList);
            }
        }
    }
}
