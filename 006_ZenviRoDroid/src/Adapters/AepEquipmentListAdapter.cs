/*
 * Lists the equipment of an AEP in a RecyclerView, one row per AepEquipmentDto. Data comes in
 * through Items, which copies the given list and redraws every row. Each row's view holder turns a
 * tap into its adapter position, and the handler added in OnCreateViewHolder maps that position
 * back to the DTO before raising ItemClick.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    public class AepEquipmentListAdapter : RecyclerView.Adapter
    {
        private static readonly string DATE_FORMAT = "dd/MM/yyyy";

        /// <summary>
        /// Created once in the constructor and refilled in place by the Items setter.
        /// </summary>
        private List<AepEquipmentDto> items;

        public event EventHandler<AepEquipmentDto> ItemClick;

        public List<AepEquipmentDto> Items
        {
            get => items;
            // Copies the caller's list, so later changes to it do not reach the adapter; null
            // leaves the list empty, and every set redraws all rows.
            set
            {
                items.Clear();
                if (value != null)
                {
                    items.AddRange(value);
                }

                NotifyDataSetChanged();
            }
        }

        public AepEquipmentListAdapter()
        {
            items = new List<AepEquipmentDto>();
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast holds because OnCreateViewHolder creates only AepEquipmentViewHolder
            // instances.
            AepEquipmentViewHolder equipmentHolder = holder as AepEquipmentViewHolder;
            AepEquipmentDto item = items[position];
            equipmentHolder.TextViewAepEquipmentCategory.Text = item.DsSurveyCategory;
            equipmentHolder.TextViewAepEquipmentName.Text = item.DsEquipment;
            equipmentHolder.TextViewAepEquipmentPosition.Text = item.DsEquipmentPosition;
            equipmentHolder.TextViewAepEquipmentSize.Text = item.DsEquipmentSize;
            // A missing date prints as empty text, so an item without an end date shows its start
            // date followed by a bare dash.
            equipmentHolder.TextViewAepEquipmentStartEndDate.Text = string.Format("{0} - {1}",
                item.DtStart?.ToString(DATE_FORMAT), item.DtEnd?.ToString(DATE_FORMAT));
            equipmentHolder.TextViewAepSapEquipmentId.Text = item.DsSapEquipmentCode;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.aep_equipment_list_item, parent, false);
            AepEquipmentViewHolder viewHolder = new AepEquipmentViewHolder(itemView);
            viewHolder.ItemClick += (s, e) =>
            {
                // AdapterPosition is -1 (RecyclerView.NoPosition) when the row is no longer bound,
                // for example while it is being removed, so such taps are dropped.
                if (e < 0)
                    return;
                // The list is read at tap time, so the DTO matches the row's current position.
                ItemClick?.Invoke(s, items[e]);
            };
            return viewHolder;
        }

        internal class AepEquipmentViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView TextViewAepSapEquipmentId { get; set; }
            public TextView TextViewAepEquipmentName { get; set; }
            public TextView TextViewAepEquipmentSize { get; set; }
            public TextView TextViewAepEquipmentStartEndDate { get; set; }
            public TextView TextViewAepEquipmentPosition { get; set; }
            public TextView TextViewAepEquipmentCategory { get; set; }

            public AepEquipmentViewHolder(View itemView) : base(itemView)
            {
                TextViewAepEquipmentCategory = itemView.FindViewById<TextView>(Resource.Id.textViewAepEquipmentCategory);
                TextViewAepEquipmentName = itemView.FindViewById<TextView>(Resource.Id.textViewAepEquipmentName);
                TextViewAepEquipmentPosition = itemView.FindViewById<TextView>(Resource.Id.textViewAepEquipmentPosition);
                TextViewAepEquipmentSize = itemView.FindViewById<TextView>(Resource.Id.textViewAepEquipmentSize);
                TextViewAepEquipmentStartEndDate = itemView.FindViewById<TextView>(Resource.Id.textViewAepEquipmentStartEndDate);
                TextViewAepSapEquipmentId = itemView.FindViewById<TextView>(Resource.Id.textViewAepSapEquipmentId);

                // AdapterPosition is read when the tap happens rather than when the holder is
                // built, because recycled holders move between positions.
                ItemView.Click += (s, e) =>
                {
                    ItemClick?.Invoke(s, AdapterPosition);
                };
            }
        }
    }
}
