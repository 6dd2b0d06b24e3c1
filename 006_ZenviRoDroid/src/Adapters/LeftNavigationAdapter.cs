/*
 * Shows the left navigation menu as a RecyclerView list and reports taps by the data type of the
 * tapped row. Each row gets an icon, a label and a fixed background shade chosen by its position.
 * The adapter keeps the item list passed to its constructor. OnCreateViewHolder gives each new
 * holder a callback that raises LeftNavigationItemClick, and the holder passes that callback
 * whatever DataType the latest OnBindViewHolder stored on it.
 */
using System;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.Adapters
{
    public class LeftNavigationAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the tapped row's view as sender and the DataType bound to that row, and only
        /// when a subscriber is attached.
        /// </summary>
        public event EventHandler<LeftNavigationAdapterDataType> LeftNavigationItemClick;

        List<LeftNavigationAdapterItem> AdapterItems { get; set; }
        List<string> ColorList { get; set; }

        public LeftNavigationAdapter(List<LeftNavigationAdapterItem> items)
        {
            AdapterItems = items;
            // Six hex shades, one per row index: row 0 takes the first and row 5 the last, so this
            // list supplies colours for positions 0 to 5.
            ColorList = new List<string>();
            ColorList.Add("#283a45");
            ColorList.Add("#24353f");
            ColorList.Add("#203039");
            ColorList.Add("#1c2b33");
            ColorList.Add("#19262d");
            ColorList.Add("#152127");
        }

        public override int ItemCount => AdapterItems.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = AdapterItems[position];
            var holderView = holder as LeftNavigationViewHolder;
            // The background is chosen by position, not by item, so whatever item sits at index 2
            // gets "#203039".
            holderView.sflItem.SetBackgroundColor(Color.ParseColor(ColorList[position]));
            holderView.ivLogo.SetImageResource(item.IconId);
            holderView.txvItem.Text = item.ItemText;
            // Stored so the click handler, which is wired once at creation, reports the type of
            // the item now bound to this recycled row.
            holderView.DataType = item.DataType;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.LeftNavigationItem, parent, false);
            // The lambda closes over this row's view, which becomes the sender of the event.
            return new LeftNavigationViewHolder(row, (selectedDataType) =>
            {
                if (LeftNavigationItemClick != null)
                {
                    LeftNavigationItemClick(row, selectedDataType);
                }
            });
        }

        internal class LeftNavigationViewHolder : RecyclerView.ViewHolder
        {
            public ZenviRo.Droid.ControlLibrary.SquareFrameLayout sflItem { get; set; }
            public ImageView ivLogo { get; set; }
            public TextView txvItem { get; set; }
            public LeftNavigationAdapterDataType DataType { get; set; }

            public LeftNavigationViewHolder(View itemView, Action<LeftNavigationAdapterDataType> clickAction) : base(itemView)
            {
                sflItem = itemView.FindViewById<ZenviRo.Droid.ControlLibrary.SquareFrameLayout>(Resource.Id.sflItem);
                ivLogo = itemView.FindViewById<ImageView>(Resource.Id.ivLogo);
                txvItem = itemView.FindViewById<TextView>(Resource.Id.txvItem);
                // DataType is read at tap time rather than captured here, because the holder is
                // created before any item is bound to it.
                itemView.Click += (sender, e) => clickAction(DataType);
            }
        }
    }

    public class LeftNavigationAdapterItem
    {
        public LeftNavigationAdapterDataType DataType { get; set; }
        public string ItemText { get; set; }
        public int IconId { get; set; }

        public LeftNavigationAdapterItem(LeftNavigationAdapterDataType dataType, string itemText, int iconId)
        {
            DataType = dataType;
            ItemText = itemText;
            IconId = iconId;
        }
    }
}
