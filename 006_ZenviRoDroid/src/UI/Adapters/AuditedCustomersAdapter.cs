/*
 * Lists audited customers in a RecyclerView where some rows are gray headers and others are
 * indented entries, each with a comment icon shown only when the row has a comment. Rows are
 * AuditedCustomerItem objects, and the AuditedCustomers setter refills the adapter's list and
 * rebinds everything. Each view holder turns taps and long taps into the row's adapter position.
 * The adapter maps that position back to the current item before raising its own ItemClick or
 * ItemLongClick, so subscribers get the item rather than an index.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using CUS;
using ZenviRo.Droid.Library;
using Android.Content;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.UI.Adapters
{
    public class AuditedCustomersAdapter : RecyclerView.Adapter
    {
        List<AuditedCustomerItem> _auditedCustomers;

        public DateTime SelectedDate { get; set; }

        public List<AuditedCustomerItem> AuditedCustomers
        {
            get
            {
                return _auditedCustomers;
            }
            set
            {
                // Copies the given list before clearing, so the caller's list, even the one the
                // adapter holds, keeps its rows.
                var items = value != null ? new List<AuditedCustomerItem>(value) : null;
                _auditedCustomers.Clear();
                if (items != null)
                {
                    _auditedCustomers.AddRange(items);
                }

                NotifyDataSetChanged();
            }
        }

        public event EventHandler<AuditedCustomerItem> ItemClick;
        public event EventHandler<AuditedCustomerItem> ItemLongClick;

        public AuditedCustomersAdapter()
        {
            _auditedCustomers = new List<AuditedCustomerItem>();
        }

        /// <summary>
        /// Keeps the caller's list object itself, so later assignments through AuditedCustomers
        /// clear and refill that same list.
        /// </summary>
        public AuditedCustomersAdapter(List<AuditedCustomerItem> auditedCustomers) : this()
        {
            _auditedCustomers = auditedCustomers;
        }

        public override int ItemCount
        {
            get
            {
                return _auditedCustomers?.Count ?? 0;
            }
        }

        /// <summary>
        /// A holder is reused for headers and entries alike, so each bind sets padding, icon and
        /// background for both cases instead of changing only one.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holder_ = holder as AuditedCustomerViewHolder;
            var item = _auditedCustomers[position];
            holder_.tvDsDescription.Text = item.DsDescription;
            // Entries get a 25 px left indent under their header. Headers reset it to 0 so a
            // recycled entry row does not keep its indent.
            if (!item.IsHeader) holder_.tvDsDescription.SetPadding(25, 0, 0, 0);
            else holder_.tvDsDescription.SetPadding(0, 0, 0, 0);

            // The icon is hidden with Gone, taking no space, when IsNullOrEmpty reports the
            // comment as empty; this applies to header rows too.
            holder_.ivwComment.Visibility = item.DsComment.IsNullOrEmpty() ? ViewStates.Gone : ViewStates.Visible;

            holder_.SetBackground(item.IsHeader);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var activityCell = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.AuditedCustomersListCell, parent, false);
            AuditedCustomerViewHolder myViewHolder = new AuditedCustomerViewHolder(activityCell);

            // The item is looked up when the tap happens rather than at creation, since one holder
            // is rebound to many positions over its life.
            myViewHolder.ItemClick += (sender, position) =>
            {
                ItemClick?.Invoke(sender, _auditedCustomers[position]);
            };

            myViewHolder.ItemLongClick += (sender, position) =>
            {
                ItemLongClick?.Invoke(sender, _auditedCustomers[position]);
            };

			return myViewHolder;
        }

        internal class AuditedCustomerViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            public event EventHandler<int> ItemLongClick;

            public TextView tvDsDescription { get; set; }
            public LinearLayout LinearLayoutActivityListDate { get; set; }
            public ImageView ivwComment { get; set; }
            /// <summary>
            /// Row container whose background marks header versus entry; it is the view with id
            /// LinearLayoutActivityListDate.
            /// </summary>
            LinearLayout llContainer;

            public AuditedCustomerViewHolder(View itemView) : base(itemView)
            {
                tvDsDescription = itemView.FindViewById<TextView>(Resource.Id.tvDsDescription);
                ivwComment = itemView.FindViewById<ImageView>(Resource.Id.ivwComment);
                llContainer = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutActivityListDate);

                // AdapterPosition is NoPosition while the row is being removed or laid out again.
                // Skipping those taps keeps the adapter from indexing its list with -1.
                itemView.Click += (sender, e) => { if (AdapterPosition != RecyclerView.NoPosition) ItemClick?.Invoke(this, AdapterPosition); };
                itemView.LongClick += (sender, e) => { if (AdapterPosition != RecyclerView.NoPosition) ItemLongClick?.Invoke(this, AdapterPosition); };
            }

            /// <summary>
            /// Headers get the gray menu background, entries the plain one.
            /// </summary>
            public void SetBackground(bool isHeader)
            {
                if (isHeader)
                {
                    llContainer.SetBackgroundResource(Resource.Drawable.background_menu_adapter_gray);
                }
                else
                {
                    llContainer.SetBackgroundResource(Resource.Drawable.background_menu_adapter);
                }
            }
        }
    }

    /// <summary>
    /// One row of the audited customers list. The adapter displays only DsDescription, IsHeader and
    /// whether DsComment is empty.
    /// </summary>
    public class AuditedCustomerItem
    {
        public bool IsHeader { get; set; }

        public string DsDescription { get; set; }

        public int MtSurveys { get; set; }

        public string DsComment { get; set; }

        public long? IdUser { get; set; }

        public long? IdCustomer { get; set; }

		/// <summary>
		/// IdCustomer is not set here and stays null until assigned.
		/// </summary>
		public AuditedCustomerItem(string dsDescription, bool isHeader, string dsComment, int mtSurveys, long? idUser)
        {
			DsDescription = dsDescription;
            DsComment = dsComment;
			MtSurveys = mtSurveys;
            IsHeader = isHeader;
            IdUser = idUser;
        }
    }
}
