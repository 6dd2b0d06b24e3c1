/*
 * Lists customers from a visit plan or a visit list. Each row's header line, title and visit type
 * text are coloured with a colour resource chosen by a shared ListItemDrawableHelper. When
 * IsVisitList is set, the row also shows a numbered icon from that helper and, if
 * HasMultipleVisitType is set, a visit type line. When showCustomerDetail is set, lines for the
 * legal name, chain and format are shown. Row taps arrive from the holder as positions and are
 * raised as the matching VisitPlanAndListItem. A static helper, GetColorResourceIdForCustomer,
 * picks a marker colour from visit, order and calendar state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.UI;
using ZenviRo.Droid.UI.MapsFragmentsHelper;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Adapters
{
    public class CustomerVisitPlanAndListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<CUS.VisitPlanAndListItem> ItemClick;

        /// <summary>
        /// Obtained once in the parameterless constructor from CustomerDrawableHelper.GetInstance
        /// with MapTypes.List and cast to ListItemDrawableHelper.
        /// </summary>
        ListItemDrawableHelper drawableHelper;

        private List<CUS.VisitPlanAndListItem> customerPlanAndVisitItemList;
        /// <summary>
        /// Switches the binding between visit-list mode (numbered icon and visit type line) and
        /// plan mode (colours only).
        /// </summary>
        public bool IsVisitList { get; set; }

        public bool HasMultipleVisitType { get; set; }

        /// <summary>
        /// The setter clears the list, and on null notifies the view before returning, so the view
        /// is told the list is now empty.
        /// </summary>
        public List<CUS.VisitPlanAndListItem> CustomerList
        {
            get { return customerPlanAndVisitItemList; }
            set { customerPlanAndVisitItemList.Clear();
                if (value == null) {
                    NotifyDataSetChanged();
                    return;
                }
                else {
                    // The values are copied into the adapter's list after it is cleared. Assigning
                    // the getter's own list back therefore leaves the adapter empty.
                    customerPlanAndVisitItemList.AddRange(value);
				}
				NotifyDataSetChanged();
            }
        }


        public CustomerVisitPlanAndListAdapter() : base()
        {
            this.customerPlanAndVisitItemList = new List<CUS.VisitPlanAndListItem>();
			drawableHelper = (ListItemDrawableHelper)ZenviRo.Droid.UI.MapsFragmentsHelper.CustomerDrawableHelper.GetInstance(ZenviRo.Droid.Library.Global.Context,
				MapTypes.List);
		}

        /// <summary>
        /// Replaces the list made by this() with the caller's list object, so the adapter and the
        /// caller share one list. A later CustomerList assignment clears the caller's list too.
        /// </summary>
        public CustomerVisitPlanAndListAdapter(List<CUS.VisitPlanAndListItem> items, bool isVisitList = false) : this()
        {
            this.customerPlanAndVisitItemList = items;
            this.IsVisitList = isVisitList;
        }

        public override int ItemCount
        {
            // Stays at 0 rather than throwing when the list is null, for example after being built
            // with a null items list.
            get { return CustomerList?.Count??0; }
        }

        /// <summary>
        /// When true, each bind also shows the legal name, chain and format lines.
        /// </summary>
        public bool showCustomerDetail { get; set; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position < 0)
                return;
            var customerVisitPlanAndLocationHolder = holder as CustomerVisitPlanAndListViewHolder;
            var item = CustomerList[position];

            // The resource string is used as a format template. It is filled with the visit type
            // name or "-" further down, and reset to the raw template on every bind.
            var visitTypeText = customerVisitPlanAndLocationHolder.tvVisitType.Context.GetString(Resource.String.VISIT_LIST_VISIT_TYPE_TITLE);

            // The doubled backslash in the interpolated string prints one backslash, so id 15,
            // title "A" and signboard "B" give "15 \ A - B". Missing parts print empty.
            customerVisitPlanAndLocationHolder.tvCustomerTitle.Text = $"{item.Customer?.IdCustomer} \\ {item.Customer?.DsTitle} - {item.Customer?.DsSignboard}";
            customerVisitPlanAndLocationHolder.tvCustomerAddress.Text = $"{item.Customer?.DsAddress} - {item.Customer?.DsAddressNote}";
            customerVisitPlanAndLocationHolder.tvCustomerChannel.Text = item.Customer?.DsChannelGroup;

            // The number icon, visit type and detail lines start hidden on every bind so a
            // recycled holder does not keep what an earlier row showed.
            customerVisitPlanAndLocationHolder.ivNumber.Visibility = ViewStates.Gone;
            customerVisitPlanAndLocationHolder.tvVisitType.Visibility = ViewStates.Gone;
            customerVisitPlanAndLocationHolder.tvVisitType.Text = visitTypeText;

            customerVisitPlanAndLocationHolder.tvCustomerLegalName.Visibility = ViewStates.Gone;
            customerVisitPlanAndLocationHolder.tvCustomerChain.Visibility = ViewStates.Gone;
            customerVisitPlanAndLocationHolder.tvCustomerFormat.Visibility = ViewStates.Gone;

            if (showCustomerDetail)
            {
                customerVisitPlanAndLocationHolder.tvCustomerLegalName.Visibility = ViewStates.Visible;
                customerVisitPlanAndLocationHolder.tvCustomerChain.Visibility = ViewStates.Visible;
                customerVisitPlanAndLocationHolder.tvCustomerFormat.Visibility = ViewStates.Visible;

                customerVisitPlanAndLocationHolder.tvCustomerLegalName.Text = $"Legal Name: {item.Customer.DsOfficialTitle}";
                // The chain and format names come from hierarchy lookups by id. A lookup that
                // returns null leaves only the label text.
                customerVisitPlanAndLocationHolder.tvCustomerChain.Text = $"Chain: {ORG.Hierarchy.GetInstance(item.Customer.IdChain)?.DsHierarchy}";
                customerVisitPlanAndLocationHolder.tvCustomerFormat.Text = $"Format: {ORG.Hierarchy.GetInstance(item.Customer.IdFormat)?.DsHierarchy}";

            }


            // The row number passed to the helper is position + 1, so the first row is numbered 1.
            // The result is a tuple of a colour resource id (Item1) and a drawable (Item2).
            var drawableAndColorIdTuple = drawableHelper 
                .GetListDrawableForCustomer(customerVisitPlanAndLocationHolder.ivNumber.Context, item.IdCustomer, IsVisitList, position + 1, 
				item.FlPlanned,null,false,item.IdVisit)
				;

            if (IsVisitList)
            {
                customerVisitPlanAndLocationHolder.ivNumber.Visibility = ViewStates.Visible;

                if (HasMultipleVisitType)
                {
                    customerVisitPlanAndLocationHolder.tvVisitType.Visibility = ViewStates.Visible;
                    // A null or zero visit type fills the template with "-" instead of a name.
                    if ((item.IdVisitType ?? 0) > 0)
                    {
                        customerVisitPlanAndLocationHolder.tvVisitType.Text =
                            string.Format(
                                visitTypeText,
                                CUS.VisitType.GetInstance(item.IdVisitType).DsVisitType);
                    }
                    else
                    {
                        customerVisitPlanAndLocationHolder.tvVisitType.Text = string.Format(visitTypeText, "-");
                    }
                }

                // Item1 is a colour resource id: it is used directly as the header line's
                // background resource and resolved with GetColor for the text colours.
                var colorIdTemp = drawableAndColorIdTuple.Item1;
                customerVisitPlanAndLocationHolder.ivNumber.SetImageDrawable(drawableAndColorIdTuple.Item2);
                customerVisitPlanAndLocationHolder.vwHeaderLine.SetBackgroundResource(colorIdTemp);
                customerVisitPlanAndLocationHolder.tvCustomerTitle.SetTextColor(Global.Context.Resources.GetColor(colorIdTemp));
                customerVisitPlanAndLocationHolder.tvVisitType.SetTextColor(Global.Context.Resources.GetColor(colorIdTemp));
            }
            else
            {
                // Plan mode uses the same colours but leaves the number icon hidden.
                var colorIdTemp = drawableAndColorIdTuple.Item1;
                customerVisitPlanAndLocationHolder.vwHeaderLine.SetBackgroundResource(colorIdTemp);
                customerVisitPlanAndLocationHolder.tvCustomerTitle.SetTextColor(Global.Context.Resources.GetColor(colorIdTemp));
                customerVisitPlanAndLocationHolder.tvVisitType.SetTextColor(Global.Context.Resources.GetColor(colorIdTemp));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.ListItem_CustomerVisitPlanAndList, parent, false);

            var json = new CustomerVisitPlanAndListViewHolder(view);
            // This lambda does not check the position itself; the holder's click handler already
            // drops positions below 0.
            json.ItemClick += (sender, position) =>
            {
                ItemClick?.Invoke(sender, CustomerList[position]);
            };

            return json;
        }

        /// <summary>
        /// Returns marker_default_3 unless a case below applies. In a visit list, a visited
        /// customer becomes markerVisited if any order exists for them. Without an order it becomes
        /// marker_default_2 while a visit to that same customer is in progress, and
        /// markerVisitedNoOrder otherwise. Outside a visit list, a customer who does not belong to
        /// the calendar checked by IsCustomerBelongsToZCalendar becomes marker_default_4.
        /// </summary>
        public static int GetColorResourceIdForCustomer(long? idCustomer, bool isInVisitList)
        {
            var resourceId = Resource.Color.marker_default_3;
            if (isInVisitList == true)
            {
				if (CUS.Customer.IsCustomerVisited(idCustomer))
				{
					if (ORD.Order.RetrieveByCustomer(idCustomer).Any())
					{
						resourceId = Resource.Color.markerVisited;
					}
					else
					{
						if (Global.IsVisitOnGoing && Global.Visit.IdCustomer.Equals(idCustomer))
						{
							resourceId = Resource.Color.marker_default_2;
						}
						else
						{
							resourceId = Resource.Color.markerVisitedNoOrder;
						}
					}
				}
			}
            else
            {
				if (!CUS.Customer.IsCustomerBelongsToZCalendar(idCustomer))
				{
					resourceId = Resource.Color.marker_default_4;
				}
			}
			return resourceId;
		}

        /// <summary>
        /// Finds the row's views once and raises ItemClick with the row's current adapter position.
        /// </summary>
        internal class CustomerVisitPlanAndListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public View vwHeaderLine { get; set; }
            public TextView tvCustomerTitle { get; set; }
            public TextView tvCustomerAddress { get; set; }
            public TextView tvCustomerLegalName { get; set; }
            public TextView tvCustomerChain { get; set; }
            public TextView tvCustomerFormat { get; set; }
            public TextView tvCustomerChannel { get; set; }
            public TextView tvVisitType { get; set; }
            public ImageView ivNumber { get; set; }

            public CustomerVisitPlanAndListViewHolder(View itemView) : base(itemView)
            {
                vwHeaderLine = itemView.FindViewById(Resource.Id.vwHeaderLine);
                tvCustomerTitle = itemView.FindViewById<TextView>(Resource.Id.tvCustomerTitle);
                tvCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.tvCustomerAddress);
                tvCustomerLegalName = itemView.FindViewById<TextView>(Resource.Id.tvCustomerLegalName);
                tvCustomerChain = itemView.FindViewById<TextView>(Resource.Id.tvCustomerChain);
                tvCustomerFormat = itemView.FindViewById<TextView>(Resource.Id.tvCustomerFormat);
                tvCustomerChannel = itemView.FindViewById<TextView>(Resource.Id.tvCustomerChannel);
                tvVisitType = itemView.FindViewById<TextView>(Resource.Id.tvVisitType);
                ivNumber = itemView.FindViewById<ImageView>(Resource.Id.ivNumber);

                ItemView.Click += (s, e) =>
                {
                    // The position is -1 while the row is being removed or a layout is pending,
                    // and indexing the list with it would throw.
                    if (AdapterPosition < 0)
                        return;
                    ItemClick?.Invoke(s, AdapterPosition);
                };
            }
        }

    }


}
