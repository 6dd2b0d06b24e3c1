/*
 * Backs a photo thumbnail list that can end with an "add" tile. When addAddButton is set, the last
 * entry of items is an empty PhotoSliderItem placeholder. The constructor, the Items setter and
 * Add all keep that placeholder last, and GetItemViewType reports the last position as the button
 * type. Clicks on a thumbnail raise ItemClick with the tapped photo; clicks on the tile raise
 * AddButtonClick.
 */
using System;
using System.Collections.Generic;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Adapters
{
    public class AddNewTaskPhotosListAdapter : RecyclerView.Adapter
    {
        #region Constants
        private const int ITEM = 1;
        private const int BUTTON = 2;
        #endregion Constants

        #region Events
        /// <summary>
        /// Empty delegates let both events be raised without null checks.
        /// </summary>
        public event EventHandler<PhotoSliderItem> ItemClick = delegate { };
        public event EventHandler AddButtonClick = delegate { };
        #endregion Events

        #region Fields
        private bool addAddButton;
        private List<PhotoSliderItem> items;
        #endregion Fields

        #region Properties
        /// <summary>
        /// The getter returns the live list, including the placeholder when present. The setter
        /// copies the given photos in, re-appends the placeholder and refreshes; a null value
        /// leaves only the placeholder, or nothing.
        /// </summary>
        public List<PhotoSliderItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                items.Clear();
                if (value != null)
                {
                    items.AddRange(value);
                }
                if (addAddButton)
                {
                    items.Add(new PhotoSliderItem());
                }
                NotifyDataSetChanged();
            }
        }
        #endregion Properties

        #region Public functions
        /// <summary>
        /// Inserting at Count - 1 puts the new photo just before the placeholder, so the add tile
        /// stays last.
        /// </summary>
        public void Add(PhotoSliderItem item)
        {
            if (addAddButton)
                items.Insert(items.Count - 1, item);
            else
                items.Add(item);

            NotifyDataSetChanged();
        }
        #endregion Public functions

        #region Constructor
        /// <summary>
        /// The flag is fixed for the adapter's lifetime; with it set, the list starts with just the
        /// placeholder.
        /// </summary>
        public AddNewTaskPhotosListAdapter(bool addAddButton = false)
            : base()
        {
            items = new List<PhotoSliderItem>();
            this.addAddButton = addAddButton;

            if (this.addAddButton)
            {
                items.Add(new PhotoSliderItem());
            }
        }
        #endregion Constructor

        #region Overrides
        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            int viewType = GetItemViewType(position);

            // Only rows whose view type equals ITEM are bound; the add tile is not touched here.
            if (viewType == ITEM)
            {
                var holder2 = holder as AddNewTaskPhotosListViewHolder;
                var item = items[position];

                holder2.ImageViewPhoto.LoadImageFromFileSystemWithGlide(item.PhotoPath);
                GC.Collect();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context);

            // Any view type other than ITEM gets the add-tile holder.
            if (viewType == ITEM)
            {
                var viewHolder = new AddNewTaskPhotosListViewHolder(itemView.Inflate(Resource.Layout.PhotoListThumbnailItem, parent, false));
                viewHolder.ItemClick += (sender, position) =>
                {
                    // AdapterPosition is -1 (NO_POSITION) while the holder's position is unknown,
                    // so the click is dropped rather than indexing items with -1.
                    if (position < 0)
                        return;
                    ItemClick(sender, items[position]);
                };

                return viewHolder;
            }
            else
            {
                var viewHolder = new AddNewTaskAddButtonViewHolder(itemView.Inflate(Resource.Layout.AddButtonThumbnailItem, parent, false));
                viewHolder.ItemClick += (sender, position) =>
                {
                    AddButtonClick(sender, new EventArgs());
                };

                return viewHolder;
            }
        }

        public override int GetItemViewType(int position)
        {
            // With the button enabled, the last index is the placeholder: with 3 photos Count is
            // 4, and position 3 is the button.
            if (addAddButton && position == items.Count - 1)
            {
                return (int)RecyclerViewTypes.Button;
            }

            return (int)RecyclerViewTypes.Item;
        }
        #endregion Overrides

        #region ViewHolders
        internal class AddNewTaskPhotosListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public ImageView ImageViewPhoto { get; set; }

            public AddNewTaskPhotosListViewHolder(View itemView)
                : base(itemView)
            {
                ImageViewPhoto = itemView.FindViewById<ImageView>(Resource.Id.ImageViewPhoto);

                // Reports AdapterPosition at click time rather than a position captured when
                // bound, so it stays current after inserts.
                ItemView.Click += (sender, e) => ItemClick?.Invoke(this, AdapterPosition);
            }
        }

        internal class AddNewTaskAddButtonViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public ImageView ImageViewAdd { get; set; }

            public AddNewTaskAddButtonViewHolder(View itemView)
                : base(itemView)
            {
                ImageViewAdd = itemView.FindViewById<ImageView>(Resource.Id.ImageViewAdd);
                ItemView.Click += (sender, e) => ItemClick?.Invoke(this, AdapterPosition);
            }
        }
        #endregion ViewHolders
    }
}
