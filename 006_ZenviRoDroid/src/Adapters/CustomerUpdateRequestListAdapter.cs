/*
 * Lists customer update requests in a RecyclerView with text search, an approval status filter and
 * a debounced refresh. UpdateAdapter loads the full list into CustomerUpdateRequests, and then
 * RefreshItems or RefreshItemsAsync runs ApplyFilter. ApplyFilter writes
 * FilteredCustomerUpdateRequests, the only list that ItemCount, binding and clicks read. Callers
 * set SearchText, FilterType and LastSearchKey before refreshing. A tap travels from the view
 * holder's position event to ItemClicked, carrying the request's id. Binding also depends on the
 * global user's role, which decides whether the agent and route line and the TSM confirmation line
 * appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Adapters
{
    public class CustomerUpdateRequestListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The unfiltered source list, which is never bound directly.
        /// </summary>
        private List<CUS.CustomerRequest> CustomerUpdateRequests { get; set; }
        public string SearchText { get; set; }
        /// <summary>
        /// The filtered and sorted view of CustomerUpdateRequests; RecyclerView positions index
        /// into this list.
        /// </summary>
        private List<CUS.CustomerRequest> FilteredCustomerUpdateRequests { get; set; } = new List<CUS.CustomerRequest>();
        /// <summary>
        /// Starts at Pending, so a fresh adapter shows only pending requests once it is refreshed.
        /// </summary>
        public CUS.RequestApprovalStatusses FilterType { get; set; } = CUS.RequestApprovalStatusses.Pending;

        public event EventHandler<long> ItemClicked;

        protected virtual void OnItemClicked(long customerUpdateRequestId)
        {
            ItemClicked?.Invoke(this, customerUpdateRequestId);
        }

        public event EventHandler ItemsRefreshed;

        protected virtual void OnItemsRefreshed()
        {
            ItemsRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Holds the most recent search key issued by the caller; a delayed refresh started for any
        /// other key is dropped.
        /// </summary>
        public string LastSearchKey = string.Empty;

        public CustomerUpdateRequestListAdapter()
        {
            CustomerUpdateRequests = new List<CUS.CustomerRequest>();
        }


        public override int ItemCount => FilteredCustomerUpdateRequests.Count;


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = FilteredCustomerUpdateRequests[position];
            var viewHolder = holder as CustomreUpdateRequestViewHolder;

            viewHolder.tvCustomerId.Text = string.Format("{0} - {1}", item.Customer.IdCustomer, item.Customer.DsErpCode);
            viewHolder.tvCustomerTitle.Text = string.Format("{0} - {1}", item.Customer.DsTitle, item.Customer.DsSignboard);
            viewHolder.tvCustomerAddress.Text = string.Format("{0} - {1}", item.Customer?.DsAddress, item.Customer?.DsAddressNote);

            // A null DtRequest is shown as the default DateTime rather than left blank.
            viewHolder.tvRequestDate.Text = string.Format("{0} - {1}", item.DtRequest.GetValueOrDefault().ToShortDateString(), item.DtRequest.GetValueOrDefault().ToShortTimeString());

            // Each optional section is reset to Gone before its role check, because recycled
            // holders keep the visibility from the row they showed before.
            viewHolder.llAgentRoute.Visibility = ViewStates.Gone;
            // Only SMR and TSM users see the agent and route of the request.
            if (Global.User.UserRole.UserRoleEnum.In(SEC.UserRoles.SMR, SEC.UserRoles.TSM))
            {
                viewHolder.llAgentRoute.Visibility = ViewStates.Visible;
                viewHolder.tvAgentInfo.Text = item.DsUser;
                viewHolder.tvRouteInfo.Text = item.DsRoute;
            }

            viewHolder.llTsmConfirmationStatus.Visibility = ViewStates.Gone;
            // For SMR users, the TSM line appears only when the TSM has confirmed the request, and
            // it shows the approval date, the time and DsTsm.
            if (Global.User.UserRole.UserRoleEnum == SEC.UserRoles.SMR && item.TsmApprovalStatus == CUS.RequestApprovalStatusses.Confirmed)
            {
                viewHolder.llTsmConfirmationStatus.Visibility = ViewStates.Visible;
                viewHolder.tvTsmApproveDate.Text = string.Format("{0} - {1} - {2}", item.DtTsmApproved.GetValueOrDefault().ToShortDateString(), item.DtTsmApproved.GetValueOrDefault().ToShortTimeString(), item.DsTsm);
                viewHolder.tvTsmConfirmationStatus.Text = item.TsmApprovalStatus == CUS.RequestApprovalStatusses.Confirmed ? Global.Context.GetString(Resource.String.title_confirmation_status_confirmed) : Global.Context.GetString(Resource.String.title_confirmation_status_revert);
            }

            // The waiting text is the fallback for any ApprovalStatus other than Pending,
            // Confirmed or Reverted.
            viewHolder.tvConfirmationStatus.Text = Global.Context.GetString(Resource.String.title_confirmation_status_waiting);
            if (item.ApprovalStatus == CUS.RequestApprovalStatusses.Pending)
            {
                viewHolder.tvConfirmationStatus.Text = Global.Context.GetString(Resource.String.title_confirmation_status_pending);
            }
            else if (item.ApprovalStatus == CUS.RequestApprovalStatusses.Confirmed)
            {
                viewHolder.tvConfirmationStatus.Text = Global.Context.GetString(Resource.String.title_confirmation_status_confirmed);
            }
            else if (item.ApprovalStatus == CUS.RequestApprovalStatusses.Reverted)
            {
                viewHolder.tvConfirmationStatus.Text = Global.Context.GetString(Resource.String.title_confirmation_status_revert);
            }
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new CustomreUpdateRequestViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.customer_update_request_list_item, parent, false));
            // The holder reports its AdapterPosition. NoPosition means the row is no longer bound,
            // so that click is ignored. A null IdCustomerRequest is sent as 0.
            holder.ItemClicked +=
                (s, e) => { if (e != RecyclerView.NoPosition) OnItemClicked(FilteredCustomerUpdateRequests[e].IdCustomerRequest.GetValueOrDefault()); };

            return holder;
        }


        public void UpdateAdapter(List<CUS.CustomerRequest> customerUpdateRequests)
        {
            // Replaces the source contents and refilters at once, with no delay.
            CustomerUpdateRequests.ReplaceAllExistingItems(customerUpdateRequests);
            RefreshItems();
        }


        public void RefreshItems()
        {
            // With a null key no await is reached, so filtering and the notify finish
            // synchronously before this call returns.
            RefreshItemsAsync(null);
        }


        /// <summary>
        /// Debounces search. The caller sets LastSearchKey to a new key and then calls this method
        /// with it. After 500 ms the refresh goes ahead only if no newer key has replaced that one.
        /// For example, three quick keystrokes start three calls, and only the last call, whose key
        /// still matches, applies the filter.
        /// </summary>
        public async Task RefreshItemsAsync(string searchKey)
        {
            if (searchKey != null)
            {
                await Task.Delay(500);
                if (!String.Equals(LastSearchKey, searchKey))
                {
                    return;
                }
            }

            ApplyFilter();

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Builds FilteredCustomerUpdateRequests from CustomerUpdateRequests in three steps: first
        /// by search text, then by approval status, then by ordering on request date.
        /// </summary>
        private void ApplyFilter()
        {
            var filteredQuery = CustomerUpdateRequests.AsEnumerable();

            // Blank or whitespace SearchText skips the text filter entirely. Otherwise a request
            // is kept when its title, signboard, id, ERP code, address or address note matches the
            // trimmed text with Like. Customer must be non-null on every request once search text
            // is set.
            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                filteredQuery = filteredQuery.Where(p => (string.IsNullOrWhiteSpace(SearchText) || p.Customer.DsTitle.Like(SearchText.Trim()) || p.Customer.DsSignboard.Like(SearchText.Trim())
                || p.Customer.IdCustomer.ToString().Like(SearchText.Trim()) || p.Customer.DsErpCode.Like(SearchText.Trim()) || p.Customer.DsAddress.Like(SearchText.Trim()) || p.Customer.DsAddressNote.Like(SearchText.Trim())));
            }

            // Any other FilterType value applies no status filter, so requests of every status
            // stay in the list.
            if (FilterType == CUS.RequestApprovalStatusses.Pending || FilterType == CUS.RequestApprovalStatusses.Confirmed || FilterType == CUS.RequestApprovalStatusses.Reverted)
            {
                filteredQuery = filteredQuery.Where(fcur => fcur.ApprovalStatus.Equals(FilterType));
            }

            // Newest requests come first. A null DtRequest sorts as the default DateTime and so
            // ends up last.
            FilteredCustomerUpdateRequests.ReplaceAllExistingItems(filteredQuery.ToList().OrderByDescending(cur => cur.DtRequest.GetValueOrDefault()));
        }


        internal class CustomreUpdateRequestViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvCustomerId { get; set; }
            public TextView tvCustomerTitle { get; set; }
            public TextView tvCustomerAddress { get; set; }
            public TextView tvRequestDate { get; set; }
            public TextView tvConfirmationStatus { get; set; }

            public LinearLayout llAgentRoute { get; set; }
            public TextView tvAgentInfo { get; set; }
            public TextView tvRouteInfo { get; set; }

            public LinearLayout llTsmConfirmationStatus { get; set; }
            public TextView tvTsmApproveDate { get; set; }
            public TextView tvTsmConfirmationStatus { get; set; }

            public event EventHandler<int> ItemClicked;

            protected virtual void OnItemClicked(int index)
            {
                ItemClicked?.Invoke(this, index);
            }


            public CustomreUpdateRequestViewHolder(View itemView) : base(itemView)
            {
                tvCustomerId = itemView.FindViewById<TextView>(Resource.Id.tvCustomerId);
                tvCustomerTitle = itemView.FindViewById<TextView>(Resource.Id.tvCustomerTitle);
                tvCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.tvCustomerAddress);
                tvRequestDate = itemView.FindViewById<TextView>(Resource.Id.tvRequestDate);
                tvConfirmationStatus = itemView.FindViewById<TextView>(Resource.Id.tvConfirmationStatus);

                llAgentRoute = itemView.FindViewById<LinearLayout>(Resource.Id.llAgentRoute);
                tvAgentInfo = itemView.FindViewById<TextView>(Resource.Id.tvAgentInfo);
                tvRouteInfo = itemView.FindViewById<TextView>(Resource.Id.tvRouteInfo);

                llTsmConfirmationStatus = itemView.FindViewById<LinearLayout>(Resource.Id.llTsmConfirmationStatus);
                tvTsmApproveDate = itemView.FindViewById<TextView>(Resource.Id.tvTsmApproveDate);
                tvTsmConfirmationStatus = itemView.FindViewById<TextView>(Resource.Id.tvTsmConfirmationStatus);

                // AdapterPosition is read at click time, not at construction, so the index follows
                // the row after it is rebound or moved.
                ItemView.Click += (s, e) => OnItemClicked(AdapterPosition);
            }
        }
    }
}
