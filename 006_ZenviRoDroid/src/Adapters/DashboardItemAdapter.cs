/*
 * Shows a grid of dashboard tiles from a list of DashboardItemData. Binding sets each tile's text,
 * icon, active or inactive colours, optional badge, and icon and text size from the current screen
 * size. A tap goes from the view holder's ItemClick, raised only for active tiles, through the
 * adapter's handler to DashboardItemClick, which carries the item's Id rather than its position.
 * SetAdapterItems swaps the list and redraws every tile.
 */
using Android.Support.V7.Widget;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using ZenviRo.Droid.ControlLibrary;
using Android.Content.Res;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Adapters
{
    public class DashboardItemAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Holds the list reference passed in, not a copy, so positions index straight into the
        /// caller's list.
        /// </summary>
        private List<DashboardItemData> MenuItems { get; set; }

        /// <summary>
        /// Raised with DashboardItemData.Id of the tapped tile, not its adapter position.
        /// </summary>
        public event EventHandler<int> DashboardItemClick;

        public DashboardItemAdapter(List<DashboardItemData> items) : base()
        {
            MenuItems = items;
        }

        public override int ItemCount => MenuItems.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = MenuItems[position];
            // Every holder comes from OnCreateViewHolder, so this cast always yields a
            // DashboardItemViewHolder.
            var viewHolder = holder as DashboardItemViewHolder;

            viewHolder.txvItem.Text = Context.Resources.GetString(item.TextId);
            viewHolder.ivIcon.SetImageResource(item.IconId);
            viewHolder.IsActive = item.IsActive;
            viewHolder.sflItem.Enabled = item.IsActive;
            // Reset first because recycled holders may still show a badge from an earlier item; it
            // is made visible again below only when BadgeCount > 0.
            viewHolder.txvBadgeCount.Visibility = ViewStates.Gone;

            if (item.IsActive)
            {
                viewHolder.ivIcon.Drawable.ApplyTintColor(Context.Resources.GetColor(item.ColorId));
                viewHolder.txvItem.SetTextColor(Context.Resources.GetColor(Resource.Color.white));
                viewHolder.sflItem.SetBackgroundResource(Resource.Drawable.button_item_dashboard_active);
            }
            else
            {
                viewHolder.ivIcon.Drawable.ApplyTintColor(Context.Resources.GetColor(Resource.Color.grey_750));
                viewHolder.txvItem.SetTextColor(Context.Resources.GetColor(Resource.Color.grey_750));
                viewHolder.sflItem.SetBackgroundResource(Resource.Drawable.button_item_dashboard_inactive);
            }

            if (item.BadgeCount > 0)
            {
                viewHolder.txvBadgeCount.Visibility = ViewStates.Visible;
                viewHolder.txvBadgeCount.Text = item.BadgeCount.ToString();
            }

            // Defaults are a 36dp icon and 11dp text; only large screens switch to 64dp and 16dp.
            var size = ControlUtils.ConvertDpToPixel(36);
            var textSize = 11;
            if (Resources.System.Configuration.Orientation == Orientation.Portrait)
            {
                // Portrait splits the width in dp by four, so a 1080px screen at density 2.625
                // gives about 411dp / 4 ≈ 103, which is not over 125 and keeps the small size,
                // while 800dp gives 200 and the large size.
                if (Resources.System.DisplayMetrics.WidthPixels / Resources.System.DisplayMetrics.Density / 4 > 125)
                {
                    size = ControlUtils.ConvertDpToPixel(64);
                    textSize = 16;
                }
            }
            else
			{
                // Landscape splits the height in dp by six and needs more than 100, so exactly
                // 600dp (100) still keeps the small size.
                if (Resources.System.DisplayMetrics.HeightPixels / Resources.System.DisplayMetrics.Density / 6 > 100)
                {
                    size = ControlUtils.ConvertDpToPixel(64);
                    textSize = 16;
                }
            }

            // The layout params are read, changed and assigned back so the view lays out again
            // with the new size.
            var iconParams = viewHolder.ivIcon.LayoutParameters;
            iconParams.Height = size;
            iconParams.Width = size;
            viewHolder.ivIcon.LayoutParameters = iconParams;

            viewHolder.txvItem.SetTextSize(Android.Util.ComplexUnitType.Dip, textSize);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var viewHolder = new DashboardItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.grid_item_main_menu, parent, false));
            // A negative position means the holder is not bound to an item, so the tap is dropped
            // instead of indexing the list.
            viewHolder.ItemClick += (sender, itemPosition) => { if (itemPosition >= 0) DashboardItemClick?.Invoke(this, MenuItems[itemPosition].Id); };
            return viewHolder;
        }

        public void SetAdapterItems(List<DashboardItemData> items)
        {
            MenuItems = items;
            NotifyDataSetChanged();
        }

        internal class DashboardItemViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            /// <summary>
            /// Copied from the item on each bind and read by the click handler, so taps on inactive
            /// tiles raise nothing.
            /// </summary>
            public bool IsActive { get; set; }
            public SquareFrameLayout sflItem { get; set; }
            public FrameLayout frlItem { get; set; }
            public TextView txvItem { get; set; }
            public ImageView ivIcon { get; set; }
            public TextView txvBadgeCount { get; set; }

            public DashboardItemViewHolder(View itemView) : base(itemView)
            {
                sflItem = itemView.FindViewById<SquareFrameLayout>(Resource.Id.sflItem);
                frlItem = itemView.FindViewById<FrameLayout>(Resource.Id.frlItem);
                txvItem = itemView.FindViewById<TextView>(Resource.Id.txvItem);
                ivIcon = itemView.FindViewById<ImageView>(Resource.Id.ivIcon);
                txvBadgeCount = itemView.FindViewById<TextView>(Resource.Id.txvBadgeCount);

                // AdapterPosition is read at tap time, so it reflects moves since the holder was
                // bound.
                itemView.Click += (s, e) => { if (IsActive) ItemClick?.Invoke(this, AdapterPosition); };
            }
        }
    }
}
