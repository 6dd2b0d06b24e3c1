/*
 * Shows a list of ActivityApplication items as rows with a type title, a comment text and a
 * type-based background color, and passes the tapped item to a callback given by the caller.
 * OnCreateViewHolder inflates the row layout and the holder finds its child views once.
 * OnBindViewHolder fills those views on every bind and swaps the click handler stored on the
 * holder, so a recycled row reports only the item it shows now.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.ControlLibrary;

using TSM;

using AView = Android.Views.View;

namespace ZenviRo.Droid.UI.Adapters
{
    public class WeekDayListItemAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Only the reference is stored, so ItemCount and binding read the caller's list as it is
        /// at that moment.
        /// </summary>
        private List<ActivityApplication> _items;
        private Action<ActivityApplication> _listener;

        public WeekDayListItemAdapter(List<ActivityApplication> items, Action<ActivityApplication> listener)
        {
            _items = items;
            _listener = listener;
        }

        public override int ItemCount => _items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _items[position];
            var itemViewHolder = holder as WeekDayListItemViewHolder;

            // Holders of any other type are left unbound.
            if (itemViewHolder == null)
                return;

            // The null-conditional sets the title to null, rather than throwing, when no activity
            // type instance is returned.
            itemViewHolder.TextViewTitle.Text = ActivityType.GetInstance(item.TsmActivity.IdActivityType)?.DsActivityType;
            itemViewHolder.TextViewDescription.Text = item.TsmActivity.DsComment;

            var typeColor = item.TsmActivity.ActivityType.DsColor;
            // Types with no color fall back to a light gray.
            if (typeColor.IsNullOrEmpty())
            {
                typeColor = "#E5E5E5";
            }

            // ParseColor accepts "#RRGGBB" or "#AARRGGBB" and throws on text it cannot parse.
            Color backgroundColor = Color.ParseColor(typeColor);

            itemViewHolder.LinearLayoutItem.SetBackgroundColor(backgroundColor);
            // Detaching the previous handler first stops a reused row from calling the listener
            // for earlier items, or more than once per tap.
            if (itemViewHolder.ClickHandler != null)
                itemViewHolder.ItemView.Click -= itemViewHolder.ClickHandler;
            // The lambda captures the item of this bind, so a tap reports the row's current item.
            itemViewHolder.ClickHandler = (sender, e) => _listener(item);
            itemViewHolder.ItemView.Click += itemViewHolder.ClickHandler;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new WeekDayListItemViewHolder(
                    LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.ListItem_WeekDayListItem, parent, false)
                );
        }

        internal class WeekDayListItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTitle { get; set; }
            public LinearLayout LinearLayoutItem { get; set; }
            public TextView TextViewDescription { get; set; }
            /// <summary>
            /// Kept so the next bind can remove it from the click event.
            /// </summary>
            public EventHandler ClickHandler { get; set; }

            public WeekDayListItemViewHolder(AView itemView) : base(itemView)
            {
                TextViewTitle = itemView.FindViewById<TextView>(Resource.Id.listitem_weekdaylistitem_title);
                LinearLayoutItem = itemView.FindViewById<LinearLayout>(Resource.Id.listitem_weekdaylistitem_llcontainer);
                TextViewDescription = itemView.FindViewById<TextView>(Resource.Id.listitem_weekdaylistitem_text);
            }
        }
    }
}
