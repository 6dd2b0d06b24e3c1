/*
 * Shows a table of order details under a fixed header row: adapter position 0 is the header, and
 * position n shows DataList[n - 1]. ItemCount adds one for the header, and GetItemId and
 * OnBindViewHolder subtract it. The click handlers also subtract it before raising ItemClicked or
 * ItemLongPressed, so listeners receive DataList indexes and can pass them straight to
 * GetItemAtPosition.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.Content.Res;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text;
using Android.Graphics;
using Android.Gms.Maps.Model;
using MEM;

namespace ZenviRo.Droid.Adapters
{
    public class MemOrderListAdapter : RecyclerView.Adapter
    {
        #region Variables

        private Context AdapterContext { get; set; }
        /// <summary>
        /// The caller's list is kept by reference, and ItemCount reads it on each call.
        /// </summary>
        private List<OrderDetail> DataList { get; set; }
        /// <summary>
        /// Overwritten on every data-row bind, so it holds the row bound last rather than a row the
        /// user chose.
        /// </summary>
        private OrderDetail SelectedItem { get; set; }
        private LayoutInflater Inflater { get; set; }
        private HolderItem holder { get; set; }

        #endregion

        #region Constructors

        private MemOrderListAdapter() { }

        public MemOrderListAdapter(Context _adapterContenxt, List<OrderDetail> _dataList)
        {
            AdapterContext = _adapterContenxt;
            DataList = _dataList;
            Inflater = LayoutInflater.FromContext(AdapterContext);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The extra row is the header; an empty DataList still shows it, which gives a count of 1.
        /// </summary>
        public override int ItemCount => DataList.Count + 1;

        /// <summary>
        /// The header row has a view type of its own, so its coloured holder is never reused for a
        /// data row.
        /// </summary>
        public override int GetItemViewType(int position) => position == 0 ? 0 : 1;

        #endregion

        #region Public methods

        /// <summary>
        /// Expects a DataList index, as the click events deliver, rather than an adapter position.
        /// </summary>
        public OrderDetail GetItemAtPosition(int position)
        {
            // A tap on the header arrives as 0 - 1 = -1 and yields null; any other index must lie
            // within DataList.
            if (position == -1)
            {
                return null;
            }

            return DataList[position];
        }

        /// <summary>
        /// Shifts the adapter position by the header offset used in OnBindViewHolder; the header
        /// row has no id. A null IdOrderDetail gives id 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (position == 0)
            {
                return RecyclerView.NoId;
            }

            // For example, adapter position 3 returns the id of DataList[2].
            return DataList[position - 1].IdOrderDetail ?? 0;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            HolderItem viewHolder = holder as HolderItem;
            if (position == 0)
            {
                // The header cells alternate between the primary and light grey backgrounds.
                Color color1 = AdapterContext.Resources.GetColor(Resource.Color.primary), color2 = AdapterContext.Resources.GetColor(Resource.Color.light_gray);
                viewHolder.txtBusinessCategory.Text = AdapterContext.GetString(Resource.String.businesscategory_header);
                viewHolder.txtBusinessCategory.SetBackgroundColor(color1);
                viewHolder.txtCategory.Text = AdapterContext.GetString(Resource.String.category_header);
                viewHolder.txtCategory.SetBackgroundColor(color2);
                viewHolder.txtType.Text = AdapterContext.GetString(Resource.String.type_header);
                viewHolder.txtType.SetBackgroundColor(color1);
            }
            else
            {
                // Adapter position 1 shows DataList[0].
                int newPosition = position - 1;
                SelectedItem = DataList[newPosition];
                Color color = Color.White;

                color = Color.White;

                viewHolder.txtBusinessCategory.Text = SelectedItem.VrDsBusinessCategory;
                viewHolder.txtBusinessCategory.SetTextColor(color);

                viewHolder.txtCategory.Text = SelectedItem.VrDsModelCategory;
                viewHolder.txtCategory.SetTextColor(color);

                viewHolder.txtType.Text = SelectedItem.VrDsModelType;
                viewHolder.txtType.SetTextColor(color);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Both view types use the same layout; only the binding differs.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.lista_mem, parent, false);
            HolderItem holder = new HolderItem(itemView);

            holder.ItemView.LongClick += (s, e) =>
            {
                if (ItemLongPressed != null)
                {
                    // AdapterPosition is read at tap time, so the index follows the row after
                    // inserts or moves; a long press on the header sends -1.
                    ItemLongPressed(s, holder.AdapterPosition - 1);
                }
            };

            holder.ItemView.Click += (s, e) =>
            {
                if (ItemClicked != null)
                {
                    // Uses the same shift as the long press, so listeners get DataList indexes.
                    ItemClicked(s, holder.AdapterPosition - 1);
                }
            };
            return holder;
        }

        #endregion

        #region Events

        public event EventHandler<int> ItemClicked;
        public event EventHandler<int> ItemLongPressed;

        #endregion

        #region Holder

        /// <summary>
        /// Holds the three text cells that header and data rows share.
        /// </summary>
        private class HolderItem : RecyclerView.ViewHolder
        {
            public TextView txtBusinessCategory { get; set; }
            public TextView txtCategory { get; set; }
            public TextView txtType { get; set; }

            public HolderItem(View itemView) : base(itemView)
            {
                txtBusinessCategory = itemView.FindViewById<TextView>(Resource.Id.txtBusinessCategory);
                txtCategory = itemView.FindViewById<TextView>(Resource.Id.txtCategory);
                txtType = itemView.FindViewById<TextView>(Resource.Id.txtType);
            }
        }

        #endregion

    }
}
