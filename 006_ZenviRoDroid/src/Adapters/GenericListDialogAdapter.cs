/*
 * Shows a filterable list of any item type in a RecyclerView, using caller-supplied delegates for
 * each item's id and display text. The constructor fills both the full ItemList and
 * FilteredItemList. RefreshItemsAsync rebuilds FilteredItemList from SearchText, and binding and
 * clicks read only the filtered list. A tapped row raises ItemClick with the id that GetIdDelegate
 * returns for the item at that filtered position.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenviRo.Droid.Adapters
{
    public class GenericListDialogAdapter<T> : RecyclerView.Adapter
    {
        public delegate long IdDelegate(T t);
        public delegate string TextDelegate(T t);

        public event EventHandler<long> ItemClick;

        private List<T> ItemList { get; set; } = new List<T>();
        private List<T> FilteredItemList { get; set; } = new List<T>();
        public IdDelegate GetIdDelegate { get; set; } = null;
        public TextDelegate GetTextDelegate { get; set; } = null;

        /// <summary>
        /// The wrapper reads GetIdDelegate at each call, so a later reassignment of the public
        /// delegate applies to rows clicked afterwards.
        /// </summary>
        private IdDelegate GetSafeIdDelegate
        {
            get
            {
                return new IdDelegate((t) => { return GetIdDelegate(t); });
            }
        }

        private TextDelegate GetSafeTextDelegate
        {
            get
            {
                return new TextDelegate((t) => { return GetTextDelegate(t); });
            }
        }


        public string SearchText { get; set; }

        public string LastSearchGuid = null;

        /// <summary>
        /// Both delegates are required, and a null itemList makes AddRange throw. The items are
        /// copied into both lists, so later changes to the caller's list are not seen.
        /// </summary>
        public GenericListDialogAdapter(IdDelegate idDelegate, TextDelegate textDelegate, List<T> itemList)
        {
            if (idDelegate == null) throw new ArgumentNullException(nameof(idDelegate));
            if (textDelegate == null) throw new ArgumentNullException(nameof(textDelegate));

            GetIdDelegate = idDelegate;
            GetTextDelegate = textDelegate;
            ItemList.AddRange(itemList);
            FilteredItemList.AddRange(itemList);
        }


        public override int ItemCount => FilteredItemList.Count;


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Rows alternate backgrounds: even positions get the dark drawable and odd ones the
            // default, so position 4 is dark and position 5 is default.
            var item = FilteredItemList[position];
            var viewHolder = holder as ListItemViewHolder;

            (holder as ListItemViewHolder).ItemView.SetBackgroundResource(position % 2 == 0 ? Resource.Drawable.list_item_bg_dark : Resource.Drawable.list_item_bg_default);
            viewHolder.tvItemValue.Text = GetSafeTextDelegate(item);
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new ListItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_with_single_value, parent, false));
            // A negative position means the holder is unbound, so that click is dropped.
            holder.ItemClick += (sender, itemPosition) => { if (itemPosition >= 0) ItemClick?.Invoke(sender, GetSafeIdDelegate(FilteredItemList[itemPosition])); };
            return holder;
        }


        /// <summary>
        /// After a 500 ms wait, the refresh runs only if LastSearchGuid still equals the given
        /// value. A null value skips both the wait and the check.
        /// </summary>
        public async Task RefreshItemsAsync(string searchGuid)
        {
            if (searchGuid != null)
            {
                await Task.Delay(500);
                if (!String.Equals(LastSearchGuid, searchGuid))
                {
                    return;
                }
            }

            try
            {
                // Blank SearchText restores the full list. Otherwise the items whose text matches
                // the trimmed SearchText with Like are kept, in list order.
                if (String.IsNullOrWhiteSpace(SearchText))
                {
                    FilteredItemList.ReplaceAllExistingItems(ItemList);
                }
                else
                {
                    var filteredItemList = ItemList.Where(i => GetSafeTextDelegate(i).Like(SearchText.Trim()));
                    FilteredItemList.ReplaceAllExistingItems(filteredItemList);
                }
            }
            catch (Exception ex)
            {
                // If filtering throws, for example from the text delegate, the full list is shown
                // rather than the previous filter result.
                FilteredItemList.ReplaceAllExistingItems(ItemList);
            }

            NotifyDataSetChanged();
        }


        internal class ListItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvItemValue { get; set; }

            public event EventHandler<int> ItemClick;


            public ListItemViewHolder(View itemView) : base(itemView)
            {
                tvItemValue = ItemView.FindViewById<TextView>(Resource.Id.tvItemValue);

                ItemView.Click +=
                (sender, e) => ItemClick?.Invoke(this, AdapterPosition);
            }
        }
    }
}
