/*
 * Drives an Android list with a caller-supplied list of GenericFilterItem and shows each entry in
 * a FilterListItemView. The list is stored as given, not copied, so changes the caller makes
 * appear after the next refresh. An item's id is its FilterOption cast to Int32. Views are reused
 * when Android hands one back, and each newly created view can ask the adapter to refresh the
 * whole list through NeedNotifyDataset.
 */
using Android.App;
using Android.Widget;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using ZenviRo.Droid.Dialogs;

namespace ZenviRo.Droid.Adapters
{
    public class GenericFilterAdapter : BaseAdapter<GenericFilterItem>
    {
        #region Properties

        internal Activity AdapterContext { get; set; }
        private List<GenericFilterItem> FilterItems { get; set; }

        #endregion

        public GenericFilterAdapter(Activity adapterContext, List<GenericFilterItem> filterItems)
        {
            this.FilterItems = filterItems;
            this.AdapterContext = adapterContext;
        }

        public override GenericFilterItem this[int position]
        {
            get
            {
                return this.FilterItems[position];
            }
        }

        public override Int32 Count
        {
            get
            {
                return this.FilterItems.Count;
            }
        }

        public override long GetItemId(Int32 position)
        {
            return (Int32)this[position].FilterOption;
        }

        public override Android.Views.View GetView(Int32 position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            FilterListItemView view;

            // Only newly created views subscribe to NeedNotifyDataset. A reused view keeps its
            // single existing subscription, so handlers do not pile up on recycling.
            if (convertView == null)
            {
                view = new FilterListItemView(this.AdapterContext);
                view.NeedNotifyDataset += (a, c) =>
                {
                    this.NotifyDataSetChanged();
                };
            }
            else
            {
                view = (FilterListItemView)convertView;
            }

            // The data is replaced on every call, because a reused view still holds the item from
            // its previous position.
            view.Data = this[position];

            return view;
        }
    }
}
