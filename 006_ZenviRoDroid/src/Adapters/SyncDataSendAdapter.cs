using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Android.Support.V7.Widget.RecyclerView.Adapter inherited send adapter class that is used to display data synchronization status
    /// </summary>
    public class SyncDataSendAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        List<AdapterItem> Dataset;

        /// <summary>
        /// Item type definations
        /// </summary>
        internal enum ItemTypes
        {
            Header = 0,
            Detail = 1
        }

        /// <summary>
        /// The event that is triggered by OnItemClicked function. The sender Activity can subscribe this event to handle event
        /// </summary>
        public event EventHandler<ItemClikedEventArgs> ItemClicked;

        /// <summary>
        /// Argument sent to ItemClicked event containing ItemPosition and MessageType(Success / Fail)
        /// </summary>
        public class ItemClikedEventArgs : EventArgs
        {
            public int ItemPosition { get; set; }
            public int MessageType { get; set; }
        }

        /// <summary>
        /// Send data message types
        /// </summary>
        public enum MessageTypes
        {
            Fail = 0,
            Success = 1
        }

        /// <summary>
        /// The default constructor. Initializes Dataset with empty list
        /// </summary>
        public SyncDataSendAdapter()
        {
            Dataset = new List<AdapterItem>();
        }

        /// <summary>
        /// ViewHolder for detail elements
        /// </summary>
        internal class ViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public int ItemPosition { get; set; }
            public TextView TxtName { get; set; }

            public TextView TxtSuccess { get; set; }

            public TextView TxtFail { get; set; }

            public ViewHolder(View v, Action<ItemClikedEventArgs> clickAction) : base(v)
            {
                TxtName = (TextView)v.FindViewById(Resource.Id.TxtName);
                TxtSuccess = (TextView)v.FindViewById(Resource.Id.TxtSuccess);
                TxtFail = (TextView)v.FindViewById(Resource.Id.TxtFail);
                // Both counts report the same ItemPosition. MessageType tells a success tap from a
                // fail tap.
                TxtSuccess.Click += (sender, e) => clickAction(new ItemClikedEventArgs() { ItemPosition = ItemPosition, MessageType = (int)MessageTypes.Success });
                TxtFail.Click += (sender, e) => clickAction(new ItemClikedEventArgs() { ItemPosition = ItemPosition, MessageType = (int)MessageTypes.Fail });
            }
        }

        /// <summary>
        /// ViewHolder for header elements
        /// </summary>
        internal class HeaderItemViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public TextView TxtName { get; set; }
            public TextView TxtSuccess { get; set; }
            public TextView TxtFail { get; set; }

            public HeaderItemViewHolder(View v) : base(v)
            {
                TxtName = (TextView)v.FindViewById(Resource.Id.TxtName);
                TxtSuccess = (TextView)v.FindViewById(Resource.Id.TxtSuccess);
                TxtFail = (TextView)v.FindViewById(Resource.Id.TxtFail);
            }
        }

        /// <summary>
        /// AdapterItem class that is the generic definition of SyncDataSendAdapter items
        /// </summary>
        public class AdapterItem
        {
            public string Name { get; set; }
            public int SuccessCount { get; set; }
            public int FailCount { get; set; }
            public string ErrorMessage { get; set; }
            public string InfoMessage { get; set; }
        }

        /// <summary>
        /// Unlike the process adapter, the header row is always counted, even when the dataset is
        /// empty.
        /// </summary>
        public override int ItemCount => Dataset.Count + 1;

        private void OnItemClicked(ItemClikedEventArgs itemClikedEventArgs)
        {
            ItemClicked?.Invoke(this, itemClikedEventArgs);
        }

        /// <summary>
        /// Returns adapter data
        /// </summary>
        /// <param name="position">The position of the adapter item</param>
        /// <returns>Adapter datum</returns>
        public AdapterItem GetData(int position)
        {
            // The position is an adapter position, and Dataset is offset by one because of the
            // header.
            return Dataset[position - 1];
        }

        /// <summary>
        /// Sets dataset
        /// </summary>
        /// <param name="dataset">The data source</param>
        public void SetDataset(List<AdapterItem> dataset)
        {
            // The caller's list is used as is, so later changes to it show in the adapter.
            // Clearing the adapter empties the caller's list too.
            Dataset = dataset;
            // The whole list is announced as changed, whatever the size of the new list.
            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// Clears items
        /// </summary>
        public void ClearAdapterItems()
        {
            if (Dataset.Any())
            {
                Dataset.Clear();
                this.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Adds addapter item to the existing dataset
        /// </summary>
        /// <param name="name">Element name</param>
        /// <param name="successCount">Successful sync count</param>
        /// <param name="failCount">Failed sync count</param>
        /// <param name="errorMessage">Error message</param>
        /// <param name="infoMessage">Info message</param>
        public void AddAdapterItem(string name, int successCount,int failCount,string errorMessage,string infoMessage)
        {
            Dataset.Add(new AdapterItem() { Name = name , ErrorMessage= errorMessage , InfoMessage = infoMessage, FailCount = failCount, SuccessCount = successCount});
            // After Add, Count equals the new item's adapter position. For example, a third item
            // sits at Dataset[2], which is position 3.
            this.NotifyItemInserted(this.Dataset.Count);
        }
        /// <summary>
        /// The function where the adapter is informed about what its item at a specific location should look like
        /// </summary>
        /// <param name="holder">An RecyclerView.ViewHolder containing appropriate data for the item at this location</param>
        /// <param name="position">The index into the data set that should be displayed on that holder</param>
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            if (holder is HeaderItemViewHolder)
            {

            }
            else if (holder is ViewHolder)
            {
                var item = Dataset[position-1];
                var dHolder = holder as ViewHolder;

                dHolder.ItemPosition = position;
                dHolder.TxtName.SetText(item.Name, TextView.BufferType.Normal);
                // With a success count of 0 the text is set as plain text, so a recycled holder
                // never keeps the last value it showed.
                if (item.SuccessCount > 0)
                {
                    // The success count is underlined only when there is an info message, which
                    // suggests the tap has something to show. IsNullOrEmpty here is an extension
                    // method on the string.
                    if (!item.InfoMessage.IsNullOrEmpty())
                    {
                        dHolder.TxtSuccess.SetText(Html.FromHtml($"<u>{TextUtils.HtmlEncode(item.SuccessCount.ToString())}</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        dHolder.TxtSuccess.SetText($"{item.SuccessCount.ToString()}", TextView.BufferType.Normal);
                    }
                }
                else
                {
                    dHolder.TxtSuccess.SetText($"{item.SuccessCount.ToString()}", TextView.BufferType.Normal);
                }
                // The fail count is underlined whenever it is above zero. A zero is set as plain
                // text, so recycled holders never keep an old fail value.
                if (item.FailCount > 0)
                {
                    dHolder.TxtFail.SetText(Html.FromHtml($"<u>{TextUtils.HtmlEncode(item.FailCount.ToString())}</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    dHolder.TxtFail.SetText($"{item.FailCount.ToString()}", TextView.BufferType.Normal);
                }
            }
        }

        /// <summary>
        /// The function implemented for initialization the ViewHolders. The position (based on item type) is passed here as argument. 
        /// </summary>
        /// <param name="parent">ViewGroup container for all views</param>
        /// <param name="viewType">The type of ItemType that is set for display</param>
        /// <returns>Returns bind view</returns>
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if(viewType==(int)ItemTypes.Header)
            {
                return new HeaderItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SyncDataSentItem, parent, false));
            }
            // Every view type other than Header gets a detail holder.
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.DataSentElementItem, parent, false), (itemClikedEventArgs) => OnItemClicked(itemClikedEventArgs));
        }

        /// <summary>
        /// The function implemented to determine what sort of ViewHolder should be created for different positions. 
        /// The position that is passed in the function is used to determine what item type should that ViewHolder display 
        /// (header at index 0 or other ItemType at all other positions)
        /// </summary>
        /// <param name="position">The position of the adapter item element</param>
        /// <returns>Integer value of item type</returns>
        public override int GetItemViewType(int position)
        {
            switch (position)
            {
                // Only position 0 is the header. Every later position maps to Dataset[position -
                // 1].
                case int n when (n == 0): return (int)ItemTypes.Header;
                default: return (int)ItemTypes.Detail;
            }
        }
    }
}
