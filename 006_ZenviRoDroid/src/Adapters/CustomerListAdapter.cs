/*
 * Shows customers in a RecyclerView with alternating row backgrounds and a green-tinted icon on
 * customers that count as visited. A tapped row is reported as the customer's id instead of its
 * position. The holder raises the adapter position, and the adapter maps it to IdCustomer, using 0
 * for a missing id. SetAdapterItems replaces the contents and redraws the whole list.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Adapters
{
    public class CustomerListAdapter : RecyclerView.Adapter
    {
        public event System.EventHandler<long> ItemClick;

        private List<CUS.Customer> CustomerList { get; } = new List<CUS.Customer>();

        public override int ItemCount
        {
            get { return CustomerList.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var itemHolder = holder as CustomerListViewHolder;

            // Even positions get the gray background and odd positions the white one, so row 0 is
            // gray, row 1 white and row 2 gray again.
            itemHolder.frlMain.SetBackgroundResource(position%2 == 0 
                ? Resource.Color.gradient_gray 
                : Resource.Color.gradient_white);
            var customer = CustomerList[position];
            itemHolder.ivAvatar.BorderColor = (int)Color.ParseColor("#cdcdcd");
            itemHolder.ivAvatar.BorderWidth = 6;
            itemHolder.lblTitle.Text = customer.DsSignboard;
            itemHolder.lblChannel.Text = customer.DsChannelGroup;
            itemHolder.lblAddress.Text = customer.DsAddress;
            
            // The icon is hidden first because a recycled holder may still be showing it from a
            // visited customer bound earlier.
            itemHolder.ivItemType.Visibility = ViewStates.Gone;
            // Looked up by customer id each time a row is bound, so the icon follows the visit
            // state at bind time.
            if (CUS.Customer.IsCustomerVisited(customer.IdCustomer))
            {
                itemHolder.ivItemType.Visibility = ViewStates.Visible;
                itemHolder.ivItemType.SetImageDrawable(
                    Global.Context.Resources.GetDrawable(Resource.Drawable.ic_like).ApplyTintColor(Color.ParseColor("#51b12f")));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflate = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.CustomerListItem, parent, false);
            var vh = new CustomerListViewHolder(inflate);

            vh.ItemClick += (sender, itemPosition) =>
            {
                // Clicks that arrive while the holder has no position (-1) are ignored so the list
                // is never indexed with -1.
                if (itemPosition < 0)
                    return;
                // A customer without an id is reported as 0.
                ItemClick?.Invoke(sender, CustomerList[itemPosition].IdCustomer??0);
            };

            return vh;
        }

        /// <summary>
        /// The items are copied into the adapter's own list, so later changes to the caller's list
        /// show only after another call.
        /// </summary>
        public void SetAdapterItems(List<CUS.Customer> customerList)
        {
            CustomerList.Clear();
            CustomerList.AddRange(customerList);
            NotifyDataSetChanged();
        }
        internal class CustomerListViewHolder : RecyclerView.ViewHolder
        {
            public event System.EventHandler<int> ItemClick;
            
            public FrameLayout frlMain { get; set; }
            public RoundedImageView ivAvatar { get; set; }
            public TextView lblTitle { get; set; }
            public TextView lblChannel { get; set; }
            public TextView lblAddress { get; set; }
            public ImageView ivItemType { get; set; }

            public CustomerListViewHolder(View itemView) : base(itemView)
            {
                frlMain = itemView.FindViewById<FrameLayout>(Resource.Id.frlMain);
                ivAvatar = itemView.FindViewById<RoundedImageView>(Resource.Id.ivAvatar);
                lblTitle = itemView.FindViewById<TextView>(Resource.Id.lblTitle);
                lblChannel = itemView.FindViewById<TextView>(Resource.Id.lblChannel);
                lblAddress = itemView.FindViewById<TextView>(Resource.Id.lblAddress);
                ivItemType = itemView.FindViewById<ImageView>(Resource.Id.ivItemType);

                ItemView.Click += (sender, e) =>
                {
                    // The sender is the view holder itself, not the clicked view.
                    ItemClick?.Invoke(this, AdapterPosition);
                };
            }
            

        }

        
    }

}
