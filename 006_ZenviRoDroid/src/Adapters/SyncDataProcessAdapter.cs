using Android.Content.Res;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Android.Support.V7.Widget.RecyclerView.Adapter inherited process adapter class that is used to display data synchronization status
    /// </summary>
    public class SyncDataProcessAdapter : RecyclerView.Adapter
    {
        List<AdapterItem> Dataset;

        /// <summary>
        /// Item type definations
        /// </summary>
        internal enum ItemTypes
        {
            Header = 0,
            Detail = 1,
            Separator = 2
        }

        /// <summary>
        /// Android.Content.Context attribute object that is set by Activity generating the adapter
        /// </summary>
        Android.Content.Context Context;

        /// <summary>
        /// Retrieve the default activity label color for text color attributes
        /// </summary>
        Color DefaultTextColor { get; set; }

        /// <summary>
        /// The pre-defined color for hyperlinkes
        /// </summary>
        Color LinkTextColor { get; set; }

        /// <summary>
        /// The event that is triggered by OnItemClicked function. The sender Activity can subscribe this event to handle event
        /// </summary>
        public event EventHandler<int> ItemClicked;

        /// <summary>
        /// The function that initiates item clicked event
        /// </summary>
        protected virtual void OnItemClicked(int position)
        {
            ItemClicked?.Invoke(this, position);
        }

        /// <summary>
        /// The event that is triggered by OnItemInserted function. The sender Activity can subscribe this event to handle event
        /// </summary>
        public event EventHandler ItemInserted;

        /// <summary>
        /// The function that initiates item inserted event
        /// </summary>
        protected virtual void OnItemInserted()
        {
            ItemInserted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The event that is triggered by OnItemChanged function. The sender Activity can subscribe this event to handle event
        /// </summary>
        public event EventHandler ItemChanged;

        /// <summary>
        /// The function that initiates item change event
        /// </summary>
        protected virtual void OnItemChanged()
        {
            ItemChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The default constructor. Initializes Dataset with empty list. Sets context attribute and initializes colors
        /// </summary>
        /// <param name="context">The Activity that creates the adapter</param>
        public SyncDataProcessAdapter(Android.Content.Context context)
        {
            Dataset = new List<AdapterItem>();
            Context = context;
            // Detail rows use this colour for Normal items. Errors are drawn in red and links in
            // LinkTextColor.
            DefaultTextColor = Context.Resources.GetColor(Resource.Color.defaultColor);
            LinkTextColor = Color.ParseColor("#4f77cf");
        }

        /// <summary>
        /// AdapterItem class that is the generic definition of SyncDataProcessAdapter items
        /// </summary>
        public class AdapterItem
        {
            /// <summary>
            /// Detail of the server synchornization process
            /// </summary>
            public string Detail { get; set; }

            /// <summary>
            /// Timestamp response from server
            /// </summary>
            public string Time { get; set; }

            /// <summary>
            /// Item type for differientiating the response types
            /// </summary>
            public SyncDataItemType ItemType { get; set; }
        }

        /// <summary>
        /// Count of items in displayed list
        /// </summary>
        public override int ItemCount
        {
            get
            {
                // Position 0 is a header row with no data, so every data index is position minus
                // one. An empty dataset shows no rows at all, not even the header.
                return (Dataset.Count) <= 0 ? 0 : (Dataset.Count + 1);
            }
        }

        /// <summary>
        /// The function that adds item to the adapter list. Raises item inserted event
        /// </summary>
        /// <param name="detail">The string to add</param>
        public void AddItem(string detail)
        {
            this.AddItem(detail, SyncDataItemType.Normal);
        }

        /// <summary>
        /// Data type for identifying item type
        /// </summary>
        /// <param name="detail">Item detail</param>
        /// <param name="itemType">The type of the item: Item, Link, Error</param>
        public void AddItem(string detail, SyncDataItemType itemType)
        {
            // The inserted event fires before the item is added, so subscribers still see the old
            // Dataset.
            OnItemInserted();

            var item = new AdapterItem();
            item.Detail = detail;
            item.Time = DateTime.Now.ToString("HH:mm:ss");
            item.ItemType = itemType;

            // New entries go to the front of Dataset, which is position 1 on screen, just below
            // the header. The list therefore reads newest first.
            Dataset.Insert(0, item);
            // While the dataset was empty, ItemCount jumps from 0 to 2: the header and the item
            // are both new rows.
            if (Dataset.Count == 1)
                NotifyItemRangeInserted(0, 2);
            else
                NotifyItemInserted(1);
        }

        /// <summary>
        /// Returns adapter data
        /// </summary>
        /// <param name="position">The position of the adapter item</param>
        /// <returns>Adapter datum</returns>
        public AdapterItem GetData(int position)
        {
            // The position is an adapter position, not a Dataset index. Position 0 gives index -1
            // and throws whenever any data exists.
            return this.ItemCount <= 0 ? null : Dataset[position - 1];
        }

        /// <summary>
        /// Mutator for changing the detail and the item type of the first datum
        /// </summary>
        /// <param name="detail">Adapter item detail</param>
        /// <param name="itemType">The type of the item: Item, Link, Error</param>
        public void ChangeFirstItem(string detail, SyncDataItemType itemType)
        {
            // Index 0 is the newest entry, since new items are inserted at the front.
            ChangeItem(0, detail, itemType);
        }

        /// <summary>
        /// Mutator for changing the detail and the item type of the last datum
        /// </summary>
        /// <param name="detail">Adapter item detail</param>
        /// <param name="itemType">The type of the item: Item, Link, Error</param>
        public void ChangeLastItem(string detail, SyncDataItemType itemType)
        {
            // Dataset.Count - 1 is the oldest entry, since new items are inserted at the front.
            ChangeItem(Dataset.Count - 1, detail, itemType);
        }

        /// <summary>
        /// Mutator for changing the detail and the item type
        /// </summary>
        /// <param name="detail">Adapter item detail</param>
        /// <param name="itemType">The type of the item: Item, Link, Error</param>
        public void ChangeItem(int index, string detail, SyncDataItemType itemType)
        {
            // The index is a Dataset index; its adapter position is one more because of the header.
            OnItemChanged();

            var item = Dataset[index];
            item.Detail = detail;
            item.Time = DateTime.Now.ToString("HH:mm:ss");
            item.ItemType = itemType;

            NotifyItemChanged(index + 1);
        }

        /// <summary>
        /// Checks if adapter has any error type data
        /// </summary>
        /// <returns>Returns result</returns>
        public bool IsAdapterHasError()
        {
            return Dataset.Any(x => x.ItemType == SyncDataItemType.Error);
        }

        /// <summary>
        /// Clears items
        /// </summary>
        public void ClearAdapterItems()
        {
            // An already empty dataset skips the notify.
            if (Dataset.Any())
            {
                Dataset.Clear();
                this.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// ViewHolder for header elements
        /// </summary>
        internal class HeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView txtTime { get; set; }
            public TextView txtDetail { get; set; }

            public HeaderViewHolder(View v) : base(v)
            {
                txtDetail = (TextView)v.FindViewById(Resource.Id.txtDetail);
                txtTime = (TextView)v.FindViewById(Resource.Id.txtTime);
            }
        }

        /// <summary>
        /// ViewHolder for detail elements
        /// </summary>
        internal class DetailViewHolder : RecyclerView.ViewHolder
        {
            public int ItemPosition { get; set; }
            public TextView txtTime { get; set; }
            public TextView txtDetail { get; set; }

            public DetailViewHolder(View v, Action<int> clickAction) : base(v)
            {
                txtDetail = (TextView)v.FindViewById(Resource.Id.txtDetail);
                txtTime = (TextView)v.FindViewById(Resource.Id.txtTime);

                // The holder reports the adapter position it was last bound at, not a Dataset
                // index.
                v.Click += (sender, e) => clickAction(ItemPosition);
            }
        }

        /// <summary>
        /// ViewHolder for last element
        /// </summary>
        internal class SeparatorViewHolder : RecyclerView.ViewHolder
        {
            public SeparatorViewHolder(View v) : base(v)
            {
            }
        }

        /// <summary>
        /// The function where the adapter is informed about what its item at a specific location should look like
        /// </summary>
        /// <param name="holder">An RecyclerView.ViewHolder containing appropriate data for the item at this location</param>
        /// <param name="position">The index into the data set that should be displayed on that holder</param>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is HeaderViewHolder)
            {
                
            }
            else if (holder is DetailViewHolder)
            {
                var item = GetData(position);
                var dHolder = holder as DetailViewHolder;

                dHolder.ItemPosition = position;
                dHolder.txtTime.SetText(item.Time, TextView.BufferType.Normal);
                dHolder.txtDetail.SetTextColor(item.ItemType == SyncDataItemType.Error ? Color.Red : (item.ItemType == SyncDataItemType.Link ? LinkTextColor : DefaultTextColor));

                if (item.ItemType == SyncDataItemType.Link)
                {
                    // The detail is HTML-encoded before being wrapped in underline tags, so markup
                    // in the text shows as plain text.
                    dHolder.txtDetail.SetText(Html.FromHtml($"<u>{TextUtils.HtmlEncode(item.Detail)}</u>"), TextView.BufferType.Normal);
                }
                else
                { 
                    dHolder.txtDetail.SetText(item.Detail, TextView.BufferType.Normal);
                }
            }
        }

        /// <summary>
        /// The function implemented for initialization the ViewHolders. The position (based on item type) is passed here as argument. 
        /// </summary>
        /// <param name="parent">ViewGroup container for all views</param>
        /// <param name="viewType">The type of ItemType that is set for display</param>
        /// <returns>Returns bind view</returns>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((ItemTypes)viewType)
            {
                case ItemTypes.Header:
                    return new HeaderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.HeaderItem, parent, false));
                case ItemTypes.Detail:
                    return new DetailViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.DetailItem, parent, false), OnItemClicked);
                case ItemTypes.Separator:
                    return new SeparatorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SeparatorItem, parent, false));
                default:
                    return null;
            }
        }

        /// <summary>
        /// The function implemented to determine what sort of ViewHolder should be created for different positions. 
        /// The position that is passed in the function is used to determine what item type should that ViewHolder display 
        /// (header at index 0 or footer at last position or other ItemType at all other positions)
        /// </summary>
        /// <param name="position">The position of the adapter item element</param>
        /// <returns>Integer value of item type</returns>
        public override int GetItemViewType(int position)
        {
            // Position 0 is always the header. Other positions take their view type from the data,
            // so Separator items use the separator layout.
            return position == 0 ? (int)ItemTypes.Header : (GetData(position).ItemType == SyncDataItemType.Separator ? (int)ItemTypes.Separator : (int)ItemTypes.Detail);
        }

    }
}
