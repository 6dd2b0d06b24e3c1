/*
 * Binds a list of routes to RecyclerView rows showing driver, route, next planned visit date and
 * an HTML-formatted schedule. RouteItem carries the data for each row. OnCreateViewHolder inflates
 * item_routes, and RoutesViewHolder looks up its four TextViews once. OnBindViewHolder then fills
 * them for each position. The schedule puts each ScheduledDays key on its own line followed by its
 * numbers, and the number matching the next planned visit is wrapped in a red font tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
    public class RouteItem
    {
        public string Route { get; set; }
        public string Driver { get; set; }

        public Dictionary<string, List<long>> ScheduledDays { get; set; }
        /// <summary>
        /// Item1 is the date shown and decides whether any schedule is built; Item2 and Item3
        /// select the day key and number that get highlighted.
        /// </summary>
        public Tuple<DateTime?, string, long?> NextPlannedVisit { get; set; }
        public List<DateTime> Dates { get; set; }
    }

    public class RoutesAdapter : RecyclerView.Adapter
    {
        private List<RouteItem> _routeItems;
        private static readonly string DATE_FORMAT = "dd.MM.yyyy";

        public RoutesAdapter(List<RouteItem> routeItems)
        {
            _routeItems = routeItems;
        }

        /// <summary>
        /// A null list is reported as zero rows rather than throwing.
        /// </summary>
        public override int ItemCount => _routeItems?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as RoutesViewHolder;
            var item = _routeItems[position];

            viewHolder.TextViewDriver.Text = item.Driver;
            viewHolder.TextViewRoute.Text = item.Route;

            // Without a planned date, both the schedule and the next-visit fields show "-" and
            // ScheduledDays is not read at all.
            if (item.NextPlannedVisit.Item1.HasValue)
            {
                viewHolder.TextViewNextPlannedVisit.Text = item.NextPlannedVisit.Item1.Value.ToString(DATE_FORMAT);

                var builder = new StringBuilder();
                // index counts down the keys left, so "<br/>" goes between lines but not after the
                // last: with 3 keys it becomes 2 and 1 (break added), then 0 (no break).
                var index = item.ScheduledDays.Count;
                foreach (var day in item.ScheduledDays)
                {
                    builder.Append($"{day.Key} ");

                    for (var i = 0; i < day.Value.Count; i++)
                    {
                        var d = day.Value[i];
                        // A number is red only when its key equals Item2 and it equals Item3, with
                        // a null Item3 compared as 0; for key "Mo" with [1, 3], Item2 "Mo" and
                        // Item3 3, this yields "Mo 1, <font color='#ED1C24'>3</font>".
                        if (day.Key.Equals(item.NextPlannedVisit.Item2) && d.Equals(item.NextPlannedVisit.Item3 ?? default(long)))
                        {
                            builder.Append($"<font color='#ED1C24'>{d}</font>");
                        }
                        else
                        {
                            builder.Append($"{d}");
                        }

                        // Commas separate the numbers, with none after the last one of a key.
                        if (i != day.Value.Count - 1)
                        {
                            builder.Append(", ");
                        }
                    }
                    index -= 1;
                    if (index > 0)
                    {
                        builder.Append("<br/>");
                    }
                }

                // Html.FromHtml turns the font and br tags into coloured spans and line breaks, so
                // the markup is not shown as raw text.
                viewHolder.TextViewSchedule.TextFormatted = new Android.Text.SpannableString(Android.Text.Html.FromHtml(builder.ToString()));
            }
            else
            {
                viewHolder.TextViewSchedule.Text = "-";
                viewHolder.TextViewNextPlannedVisit.Text = "-";
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            var viewModel = new RoutesViewHolder(inflater.Inflate(Resource.Layout.item_routes, parent, false));
            return viewModel;
        }

        internal class RoutesViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewRoute { get; set; }
            public TextView TextViewDriver { get; set; }
            public TextView TextViewNextPlannedVisit { get; set; }
            public TextView TextViewSchedule { get; set; }

            /// <summary>
            /// Looking the views up once per holder saves OnBindViewHolder from searching the
            /// layout on every bind.
            /// </summary>
            public RoutesViewHolder(View itemView) : base(itemView)
            {
                TextViewRoute = itemView.FindViewById<TextView>(Resource.Id.text_view_route);
                TextViewDriver = itemView.FindViewById<TextView>(Resource.Id.text_view_driver);
                TextViewNextPlannedVisit = itemView.FindViewById<TextView>(Resource.Id.text_view_next_planned_visit);
                TextViewSchedule = itemView.FindViewById<TextView>(Resource.Id.text_view_schedule);
            }
        }
    }
}
