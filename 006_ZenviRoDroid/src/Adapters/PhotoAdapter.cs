/*
 * PhotoSliderItem describes one photo by path, name, ids and type. PhotoAdapter shows a list of
 * these items in a RecyclerView, loading each image from its file path, and raises ItemClick with
 * the clicked item. The Items setter copies into the internal list, so the list object never
 * changes. The getter returns that same list, so edits made through it are shown only after the
 * next notify. Add appends one item and refreshes the whole list.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Adapters
{
    public class PhotoSliderItem
    {
        public long? HeaderId { get; set; }
        public long? PhotoId { get; set; }
        public String PhotoPath { get; set; }
        public String PhotoName { get; set; }
        public string UniqueKey { get; set; }
        public PDA.PhotoTimeTypes PhotoTimeType { get; set; }
        public long? IdPhotoType { get; set; }
        public long? ItemIndex { get; set; }
    }

    public class PhotoAdapter : RecyclerView.Adapter
    {
        #region Internal classes

        /// <summary>
        /// Raises ItemClick with AdapterPosition, which RecyclerView reports as -1 when the holder
        /// no longer has a position.
        /// </summary>
        internal class PhotoListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<Int32> ItemClick;

            public ImageView ImageViewPhoto { get; set; }

            public PhotoListViewHolder(View itemView):base(itemView)
            {
                ImageViewPhoto = itemView.FindViewById<ImageView>(Resource.Id.imageViewPhoto);

                ItemView.Click += delegate (object sender, EventArgs e) { this.ItemClick?.Invoke(this, AdapterPosition); };
            }
        }

        #endregion

        #region Properties

        private List<PhotoSliderItem> items;

        public List<PhotoSliderItem> Items
        {
            get
            {
                return this.items;
            }
            // Clears, then copies the given items and refreshes. A null value leaves the list
            // empty.
            set
            {
                this.items.Clear();

                if (value != null)
                {
                    this.items.AddRange(value);
                }

                this.NotifyDataSetChanged();
            }
        }

        #endregion

        #region Events and event methods

        public event EventHandler<PhotoSliderItem> ItemClick;

        #endregion

        public void Add(PhotoSliderItem item)
        {
            this.items.Add(item);
            this.NotifyDataSetChanged();
        }

        public PhotoAdapter()
        {
            this.items = new List<PhotoSliderItem>();
        }

        #region RecyclerView.Adapter

        public override Int32 ItemCount
        {
            get
            {
                return items.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, Int32 position)
        {
            PhotoListViewHolder viewHolder = holder as PhotoListViewHolder;

            PhotoSliderItem item = items[position];

            // The image comes from the file system path, so a missing file depends on what the
            // loader does with it.
            Extension.LoadImageFromFileSystemWithGlide(viewHolder.ImageViewPhoto, item.PhotoPath);

            // Forces a full garbage collection on every bind.
            GC.Collect();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            PhotoListViewHolder holder = new PhotoListViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.photo_list_item, parent, false));

            // Positions below 0 are ignored, so a click on a holder that has been removed or is
            // being moved raises nothing.
            holder.ItemClick += (sender, position) => { if (position >= 0) this.ItemClick?.Invoke(sender, this.items[position]); };

            return holder;
        }

        #endregion
    }
}
