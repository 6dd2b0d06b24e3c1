/*
 * Shows a horizontal strip of images, each loaded with Glide from an address that a selector takes
 * from the item. Items live in a private list that changes only through Clear and the Add methods,
 * each followed by the matching notification. Row holders report taps and long presses as
 * positions. The adapter maps each position to an item in its list and raises ItemClick or
 * LongClick with that item.
 */
using Android.Support.V7.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Views;

using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary.Glide;
using Com.Bumptech.Glide.Request;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    public class PhotoSliderAdapter<T> : RecyclerView.Adapter
    {
        private const int GLIDE_REQUEST_TIMEOUT = 0;
        private List<T> _items;
        private Func<T, string> _urlSelector;

        public event EventHandler<T> ItemClick;
        public event EventHandler<T> LongClick;

        protected virtual void OnItemClick(T item)
        {
            ItemClick?.Invoke(this, item);
        }

        protected virtual void OnLongClick(T item)
        {
            LongClick?.Invoke(this, item);
        }

        public IReadOnlyList<T> Items => _items;
        /// <summary>
        /// If the constructor received a null selector, the item's ToString result is used as the
        /// address.
        /// </summary>
        private Func<T, string> UrlSelector => _urlSelector ?? DefaultUrlSelector;

        public void Clear()
        {
            // The count is read before Clear, since the notification needs the number of rows that
            // were there.
            var count = _items.Count();
            _items.Clear();
            NotifyItemRangeRemoved(0, count);
        }

        public void AddItem(T item)
        {
            _items.Add(item);
            NotifyItemInserted(_items.Count - 1);
        }

        public void AddItems(IEnumerable<T> items)
        {
            _items.AddRange(items);
            var count = items.Count();
            // The start index is taken after AddRange: 2 existing items plus 6 new gives 8 - 6 =
            // 2.
            NotifyItemRangeInserted(_items.Count - count, count);
        }

        /// <summary>
        /// Lazy builds the options once per adapter, on the first bind, and every later bind reuses
        /// them.
        /// </summary>
        private readonly Lazy<RequestOptions> GlideOptions =
            new Lazy<RequestOptions>(() => new RequestOptions().FitCenter().CenterCrop().CenterInside().Timeout(GLIDE_REQUEST_TIMEOUT));
        private readonly Func<T, string> DefaultUrlSelector = t => t.ToString();

        public PhotoSliderAdapter(Func<T, string> urlSelector)
        {
            _items = new List<T>();
            _urlSelector = urlSelector;
        }

        public override int ItemCount => _items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var switcher = GetItemViewType(position);
            // The cast holds because OnCreateViewHolder only creates
            // AddNewTaskPhotosListViewHolder.
            var newHolder = holder as AddNewTaskPhotosListViewHolder;

            var item = _items[position];
            var url = UrlSelector(item);

            // A new listener is made for each bind. The progress bar is shown before loading
            // starts and hidden once Glide reports the image ready.
            var rl = new GenericGlideRequestListener();
            rl.Ready += (s, e) => newHolder.pbPhoto.Visibility = ViewStates.Gone;
            newHolder.pbPhoto.Visibility = ViewStates.Visible;
            Com.Bumptech.Glide.Glide.With(newHolder.ivPhoto.Context).Load(url)
                .Apply(GlideOptions.Value)
                .Listener(rl)
                .Into(newHolder.ivPhoto);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_add_new_task_images, parent, false);

            var holder = new AddNewTaskPhotosListViewHolder(view);
            // Positions become items when the gesture happens, so a recycled row raises the event
            // with the item it currently shows.
            holder.ItemClick += (sender, position) => { if (position >= 0) OnItemClick(_items[position]); };
            holder.LongClick += (sender, position) => { if (position >= 0) OnLongClick(_items[position]); };

            return holder;
        }

        internal class AddNewTaskPhotosListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            public event EventHandler<int> LongClick;

            protected virtual void OnItemClick()
            {
                // AdapterPosition can be NO_POSITION (-1) while the row is being removed, and the
                // adapter ignores such clicks.
                ItemClick?.Invoke(this, this.AdapterPosition);
            }

            protected virtual void OnLongClick()
            {
                LongClick?.Invoke(this, this.AdapterPosition);
            }

            public ImageView ivPhoto { get; }
            public ProgressBar pbPhoto { get; }

            public AddNewTaskPhotosListViewHolder(View itemView) : base(itemView)
            {
                ivPhoto = itemView.FindViewById<ImageView>(Resource.Id.iv_photo);
                pbPhoto = itemView.FindViewById<ProgressBar>(Resource.Id.pb_photo);

                // Both gestures on the whole row go through the overridable On methods, which
                // raise the position events the adapter listens to.
                this.ItemView.Click += (s, e) => OnItemClick();
                this.ItemView.LongClick += (s, e) => OnLongClick();
            }
        }
    }
}
