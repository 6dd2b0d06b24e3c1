/*
 * Lists request headers in a RecyclerView, each card showing request type, source and target
 * customers and addresses, creation date, approval and ERP status, plus a nested list of the
 * request's detail lines. Every card owns its own detail adapter, created once with the holder and
 * refilled on each bind. Taps on the card, the approve and reject buttons and the edit icon are
 * mapped from the holder's adapter position to the RequestHeader at that position. They are raised
 * as the adapter's ItemClick, ApproveClick, RejectClick and EditClick events, and the three action
 * taps also toggle the card's expandable info section first.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using MEM;

namespace ZenviRo.Droid.UI.Adapters
{
    public class MemRequestListAdapter : RecyclerView.Adapter
    {
        public List<RequestHeader> Requests { get; set; }

        public void SetItems(List<RequestHeader> requests)
        {
            // Clears before adding, so passing the Requests list itself would leave it empty; a
            // null argument makes AddRange throw after the list has already been cleared.
            Requests.Clear();
            Requests.AddRange(requests);
            NotifyDataSetChanged();
        }

        public MemRequestListAdapter(Android.Content.Context context)
        {
            Requests = new List<RequestHeader>();
        }

        public MemRequestListAdapter(Android.Content.Context context, List<RequestHeader> requests) : this(context)
        {
            Requests.AddRange(requests);
        }

        internal class ContactViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvRequestStatus;
            public TextView tvErpStatus;
            public TextView tvCustomerSource;
            public TextView tvCustomerTarget;
            public TextView tvCustomerSourceAddress;
            public TextView tvCustomerTargetAddress;
            public TextView tvDate;
            public TextView tvTaskType;
            public LinearLayout llClassification;
            public LinearLayout llCustomerTarget;
            public LinearLayout llCustomerTargetAddress;
            public LinearLayout llClassificationChild;
            public LinearLayout llControls;
            public RecyclerView rcvRequestDetail;
            public MemRequestListDetailAdapter RequestDetailAdapter;
            public Button btnApprove;
            public Button btnReject;
            public ImageView ivwEdit;

            public event EventHandler<int> ItemClick;

            public ContactViewHolder(View itemView) : base(itemView)
            {
                tvTaskType = itemView.FindViewById<TextView>(Resource.Id.tvTaskType);
                tvCustomerSource = itemView.FindViewById<TextView>(Resource.Id.tvCustomerSource);
                tvCustomerTarget = itemView.FindViewById<TextView>(Resource.Id.tvCustomerTarget);
                tvCustomerSourceAddress = itemView.FindViewById<TextView>(Resource.Id.tvCustomerSourceAddress);
                tvCustomerTargetAddress = itemView.FindViewById<TextView>(Resource.Id.tvCustomerTargetAddress);
                tvDate = itemView.FindViewById<TextView>(Resource.Id.tvDate);
                tvErpStatus = itemView.FindViewById<TextView>(Resource.Id.tvErpStatus);
                tvRequestStatus = itemView.FindViewById<TextView>(Resource.Id.tvRequestStus);

                // AdapterPosition can be -1 here; the adapter's handler filters out negative
                // positions before indexing Requests.
                itemView.Click += (s, e) => ItemClick?.Invoke(this, AdapterPosition);

                llClassification = itemView.FindViewById<LinearLayout>(Resource.Id.llInfoContainer);
                llClassificationChild = itemView.FindViewById<LinearLayout>(Resource.Id.llInfoContainerChild);

                // Tapping the info header expands or collapses the child container through
                // Extension.CollapseOrExpandView.
                llClassification.Click += (s, e) => ToggleExpandState();

                llCustomerTarget = itemView.FindViewById<LinearLayout>(Resource.Id.llCustomerTargetParent);
                llCustomerTargetAddress = itemView.FindViewById<LinearLayout>(Resource.Id.llCustomerTargetAddressParent);
                llControls = itemView.FindViewById<LinearLayout>(Resource.Id.llControls);

                rcvRequestDetail = ItemView.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.rcvRequestDetail);

                // The nested adapter starts empty and is reused for the life of this holder;
                // OnBindViewHolder swaps its items through SetItems.
                RequestDetailAdapter = new MemRequestListDetailAdapter(ItemView.Context, new List<RequestDetail>());

                var layoutManager = new Android.Support.V7.Widget.LinearLayoutManager(ItemView.Context) { Orientation = Android.Support.V7.Widget.LinearLayoutManager.Vertical };
                rcvRequestDetail.SetLayoutManager(layoutManager);
                rcvRequestDetail.SetAdapter(RequestDetailAdapter);

                btnApprove = ItemView.FindViewById<Button>(Resource.Id.btnApprove);
                btnReject = ItemView.FindViewById<Button>(Resource.Id.btnReject);
                ivwEdit = ItemView.FindViewById<ImageView>(Resource.Id.ivwEdit);
            }

            public void ToggleExpandState()
            {
                Extension.CollapseOrExpandView(llClassificationChild, null);
            }
        }

        public override int ItemCount => Requests?.Count ?? 0;

        public override long GetItemId(int position)
        {
            // A header without IdPk gets the id 0.
            return Requests[position].IdPk ?? 0;
        }

        public event EventHandler<RequestHeader> ItemClick, ApproveClick, RejectClick, EditClick;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position < 0) { return; }

            var contactViewHolder = holder as ContactViewHolder;
            var request = Requests[position];

            contactViewHolder.tvTaskType.Text = request.DsRequestType;
            contactViewHolder.tvCustomerSource.Text = request.DsCustomerSource;
            contactViewHolder.tvCustomerTarget.Text = request.DsCustomerTarget;
            contactViewHolder.tvCustomerSourceAddress.Text = request.DsCustomerSourceAddress;
            contactViewHolder.tvCustomerTargetAddress.Text = request.DsCustomerTargetAddress;
            // A missing creation date shows today's date, in the current culture's short date
            // format.
            contactViewHolder.tvDate.Text = (request.DtCreation ?? DateTime.Now).ToShortDateString();
            // A new approval status, when present, takes precedence over the current one for the
            // label; the same rule picks the colour below.
            contactViewHolder.tvRequestStatus.Text = request.IdApprovalStatusNew == null ? request.DsApprovalStatus : request.DsApprovalStatusNew;
            contactViewHolder.tvErpStatus.Text = request.DsErpStatus;

            contactViewHolder.RequestDetailAdapter.SetItems(request.RequestDetails);

            // For example, IdApprovalStatus Rejected with IdApprovalStatusNew null gives the red
            // background; with no status at all the background is not set and keeps whatever the
            // recycled view had.
            var approvalStatus = request.IdApprovalStatusNew == null ? request.IdApprovalStatus : request.IdApprovalStatusNew;

            if (approvalStatus != null)
            {
                switch ((MemApprovalStatus)approvalStatus)
                {
                    case MemApprovalStatus.Rejected:
                        contactViewHolder.tvRequestStatus.SetBackgroundResource(Resource.Drawable.textview_background_red);
                        break;

                    case MemApprovalStatus.ModificationRequested:
                        contactViewHolder.tvRequestStatus.SetBackgroundResource(Resource.Drawable.textview_background_yellow);
                        break;

                    default:
                        contactViewHolder.tvRequestStatus.SetBackgroundResource(Resource.Drawable.textview_background_green);
                        break;
                }
            }

            // The target customer and target address rows appear only for request type 9.
            contactViewHolder.llCustomerTarget.Visibility = request.IdRequestType == 9 ? ViewStates.Visible : ViewStates.Gone;
            contactViewHolder.llCustomerTargetAddress.Visibility = request.IdRequestType == 9 ? ViewStates.Visible : ViewStates.Gone;

            var userIsManager = SEC.ReplacedUser.AllUserRoles.Any(ur => ur.In(SEC.UserRoles.Manager, SEC.UserRoles.ManagerChief));

            // Approve and reject controls need all of these: an original status that is not
            // Rejected or ModificationRequested, unless the request has not been sent; a type
            // other than Billing; a user holding the Manager or ManagerChief role; and a request
            // that came from the web. So a rejected, already sent web request has no controls,
            // even for a manager.
            var showControls =
                (!request.IdApprovalStatus.In((int) MemApprovalStatus.Rejected, (int) MemApprovalStatus.ModificationRequested) || !request.VrFlSent)
                && (request.IdRequestType != (int) MemRequestType.Billing)
                && userIsManager
                && request.FlFromWeb;

            contactViewHolder.llControls.Visibility = showControls == true ? ViewStates.Visible : ViewStates.Gone;

            // Visibility follows IdApprovalStatus only, so a request that has only a new status
            // still hides the label.
            contactViewHolder.tvRequestStatus.Visibility = request.IdApprovalStatus == null ? ViewStates.Gone : ViewStates.Visible;

            // Editing is offered only for requests that neither came from the web nor were sent to
            // the back office.
            contactViewHolder.ivwEdit.Visibility = (request.FlFromWeb || request.SentToBackOffice) ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.requestlist_item, parent, false);

            var holder = new ContactViewHolder(itemView);
            // A negative position means the holder is no longer bound to an item, so no event is
            // raised.
            holder.ItemClick += (object sender, int position) => { if (position >= 0) ItemClick?.Invoke(sender, Requests[position]); };

            holder.btnApprove.Click += (s, e) =>
            {
                // The info section is toggled before the event fires, for every action button,
                // whether or not the position is valid.
                holder.ToggleExpandState();
                if (holder.AdapterPosition >= 0) ApproveClick?.Invoke(this, Requests[holder.AdapterPosition]);
            };

            holder.btnReject.Click += (s, e) =>
            {
                holder.ToggleExpandState();
                if (holder.AdapterPosition >= 0) RejectClick?.Invoke(this, Requests[holder.AdapterPosition]);
            };

            holder.ivwEdit.Click += (s, e) =>
            {
                holder.ToggleExpandState();

                if (holder.AdapterPosition >= 0) EditClick?.Invoke(this, Requests[holder.AdapterPosition]);
            };

            return holder;
        }
    }
}
