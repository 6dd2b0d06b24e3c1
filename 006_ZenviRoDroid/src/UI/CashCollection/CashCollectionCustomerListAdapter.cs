/*
 * Shows open items as a sectioned list in which each customer group is a section header and each
 * of its contract groups is a row below it. ReloadData builds customer groups from the raw open
 * items, stores both lists and triggers a refresh. A refresh filters the stored groups into
 * FilteredOpenItemCustomerGroups, sorts that list in place, notifies the view, raises
 * ItemsRefreshed and shows a result-count toast. Section and row counts, binding and click lookups
 * all read only the filtered list, so filtering must run before sorting and both before
 * NotifyDataSetChanged. Taps on headers and rows are mapped from adapter positions back to index
 * paths and raised as CustomerGroupClicked or ContractGroupClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using ACC;
using CUS;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;

namespace ZenviRo.Droid.UI.CashCollection
{
	public class CashCollectionCustomerListAdapter : SectionedRecyclerViewAdapter
    {
		public event EventHandler<OpenItemCustomerGroup> CustomerGroupClicked;
		protected virtual void OnCustomerGroupClicked(OpenItemCustomerGroup cashCollectionCustomer)
		{
			// The handler is copied to a local first so that an unsubscribe between the null check
			// and the call cannot leave a null delegate.
			var cd = CustomerGroupClicked;
			cd?.Invoke(this, cashCollectionCustomer);
		}

		public event EventHandler<OpenItemContractGroup> ContractGroupClicked;
		protected virtual void OnContractGroupClicked(OpenItemContractGroup contract)
		{
			var cd = ContractGroupClicked;
			cd?.Invoke(this, contract);
		}

		public event EventHandler ItemsRefreshed;
		protected virtual void OnItemsRefreshed()
		{
			var cd = ItemsRefreshed;
			cd?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Holds the open items last passed to ReloadData.
		/// </summary>
		List<OpenItem> OpenItems { get; set; } = new List<OpenItem>();

		/// <summary>
		/// Unfiltered groups; every ApplyFilter pass starts again from this list, so filters
		/// replace each other instead of compounding.
		/// </summary>
		List<OpenItemCustomerGroup> OpenItemCustomerGroups { get; set; } = new List<OpenItemCustomerGroup>();

		/// <summary>
		/// Filtered and sorted groups, and the only list that counts, binding and click lookups
		/// read.
		/// </summary>
		List<OpenItemCustomerGroup> FilteredOpenItemCustomerGroups { get; set; } = new List<OpenItemCustomerGroup>();

		/// <summary>
		/// Criteria read by ApplyFilter on each refresh: blank SearchText and a null or
		/// non-positive DayIndex turn those criteria off.
		/// </summary>
		public class OpenItemFilter
		{
			public int? DayIndex { get; set; }

			public string SearchText { get; set; }

			public OpenItemPointFilters FilterType { get; set; } = OpenItemPointFilters.AllPointOfSales;

			/// <summary>
			/// RefreshItemsAsync compares this with its own searchKey after its delay, and only a
			/// refresh whose key still matches is applied.
			/// </summary>
			public string LastSearchKey = string.Empty;
		}

		public OpenItemFilter Filter { get; set; } = new OpenItemFilter();

		/// <summary>
		/// None, or any value outside the switch in ApplySort, keeps the order produced by
		/// filtering.
		/// </summary>
		public enum OpenItemSortType
		{
			None = -1,

			DebitAmount,

			PostponementDate,

			Name
		}

		/// <summary>
		/// None and AllPointOfSales match no case in ApplyFilter, so they leave the list
		/// unnarrowed.
		/// </summary>
		public enum OpenItemPointFilters
		{
			None = -1,

			PointOfSalesLinkedForToday,

			AllPointOfSales,

			PointOfSalesWithDebitAndOverdue
		}

		public CashCollectionCustomerListAdapter()
		{
		}

		/// <summary>
		/// Groups are built first, then both lists are replaced and the view is refreshed.
		/// </summary>
		public void ReloadData(List<OpenItem> openItems)
		{
			// Groups are built from the new items before either stored list is replaced.
			var openItemCustomerGroups = OpenItemCustomerGroup.CreateFromOpenItemList(openItems);
			OpenItems.ReplaceAllExistingItems(openItems);
			OpenItemCustomerGroups.ReplaceAllExistingItems(openItemCustomerGroups);

			this.RefreshItems();
		}
		public OpenItemSortType SortType
		{
			get;set;
		}
		/// <summary>
		/// Chains each active criterion lazily over the unfiltered groups. The search matches
		/// title, signboard or customer id text against the trimmed search text, so " 42 " is
		/// matched as "42".
		/// </summary>
		void ApplyFilter() 
		{
			var filteredList = this.OpenItemCustomerGroups.AsEnumerable();
			if(!string.IsNullOrWhiteSpace(this.Filter.SearchText)) 
			{
				filteredList = filteredList.Where(p =>
					string.IsNullOrWhiteSpace(this.Filter.SearchText) || 
													  p.Customer.DsTitle.Like(Filter.SearchText.Trim()) || 
														p.Customer.DsSignboard.Like(Filter.SearchText.Trim()) || 
				                                      p.Customer.IdCustomer.ToString().Like(Filter.SearchText.Trim())
				);
			}

			switch (this.Filter.FilterType)
			{
				case OpenItemPointFilters.PointOfSalesLinkedForToday:
					// Ids of customers on today's visit list, hashed for fast lookups in the
					// filter below.
					var todaysCustomerIds = TSM.VisitListDetail.RetrieveCustomerIdsWithDate(DateTime.Now).ToHashSet();
					filteredList = filteredList.Where(fcg => todaysCustomerIds.Contains(fcg.IdCustomer));
					break;
				case OpenItemPointFilters.PointOfSalesWithDebitAndOverdue:
					// Keeps a customer only if at least one of its contracts has a delayed open
					// item.
					filteredList = filteredList.Where(fcg => fcg.OpenItemContracts.Any(oic => oic.HasDelayedOpenItem()));
					break;
			}

			// A DayIndex of 0 or below is treated the same as null, so no visit-plan filter is
			// applied.
			if (this.Filter.DayIndex != null && this.Filter.DayIndex > 0) 
			{
				var visitPlanDetails = VisitPlanDetail.RetrieveOnVisitPlanByDay(this.Filter.DayIndex.Value);
				var customerIds = visitPlanDetails.Select(vpd => vpd.IdCustomer).Distinct().ToList();
			
				filteredList = filteredList.Where(fcg => customerIds.Contains(fcg.IdCustomer)).ToList();
			}

			this.FilteredOpenItemCustomerGroups.ReplaceAllExistingItems(filteredList.ToList());
		}

		void ApplySort() 
		{
			// This query reads the same list it is about to replace, which is why the result is
			// materialized with ToList before ReplaceAllExistingItems runs.
			var filteredList = this.FilteredOpenItemCustomerGroups.AsEnumerable();
			switch (this.SortType)
			{
				case OpenItemSortType.DebitAmount:
					// Highest total debit first; PostponementDate puts the longest delay first;
					// Name sorts ascending by signboard.
					filteredList = filteredList.OrderByDescending(fcg => fcg.GetTotalDebit());
					break;
				case OpenItemSortType.PostponementDate:
					filteredList = filteredList.OrderByDescending(fcg => fcg.GetMaxDaysDelayed());
					break;
				case OpenItemSortType.Name:
					filteredList = filteredList.OrderBy(fcg => fcg.Customer.DsSignboard);
					break;
			}
			this.FilteredOpenItemCustomerGroups.ReplaceAllExistingItems(filteredList.ToList());
		}

        /// <summary>
        /// Calls without a search key, so the async method never awaits and runs to completion
        /// before returning.
        /// </summary>
        public void RefreshItems()
        {
            this.RefreshItemsAsync();
        }

		/// <summary>
		/// Debounces search: with a key it waits 500 ms and applies only if LastSearchKey still
		/// equals that key. If "a" and then "ab" are typed quickly and LastSearchKey is "ab" by
		/// then, the "a" call does nothing.
		/// </summary>
		public async Task RefreshItemsAsync(string searchKey = null)
		{
			if (searchKey != null) 
				await Task.Delay(500);

			if (searchKey == null || string.Equals(this.Filter.LastSearchKey, searchKey)) 
			{
				this.ApplyFilter();
				this.ApplySort();
				this.NotifyDataSetChanged();
				this.OnItemsRefreshed();

				var stringBuilder = new System.Text.StringBuilder();
				// The count shown is the number of customer groups left after filtering.
				stringBuilder.AppendLine(ControlUtils.GlobalContext.GetString(Resource.String.CashCollectionResult).With(this.NumbersOfSections()));

				ControlUtils.ShowToast(ControlUtils.GlobalContext, stringBuilder.ToString().Trim(), ToastLength.Short);
			}
		}

		public override int NumbersOfSections()
		{
			return this.FilteredOpenItemCustomerGroups?.Count ?? 0;
		}

		public override int RowsInSection(int section)
		{
			// The row count for a section is the number of contract groups in that customer group.
			return this.FilteredOpenItemCustomerGroups?[section]?.OpenItemContracts?.Count ?? 0;
		}

		public override RecyclerView.ViewHolder OnCreateSectionViewHolder(ViewGroup parent)
		{
			var row =  LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RowCashCollectionSection, parent, false);
			var sectionHolder = new SectionHolder(row);
			// Subscribed once per created holder, so rebinding a recycled holder does not add
			// extra handlers.
			sectionHolder.ItemClick += (object sender, int e) => 
			{
				// A negative AdapterPosition means the holder no longer has a position, so the tap
				// is ignored.
				if (e < 0)
					return;
				// The flat adapter position is turned into a section and item index by the base
				// adapter.
				var indexPath = this.GetIndexPathWithPosition(e);
				var cashCollectionCustomer = this.GetCustomerWithIndexPath(indexPath);
				this.OnCustomerGroupClicked(cashCollectionCustomer);
			};
			return sectionHolder;
		}

		public override void OnBindSectionViewHolder(RecyclerView.ViewHolder holder, int section)
		{
			var viewHolder = (holder as SectionHolder);
			var cashCollectionCustomer = this.FilteredOpenItemCustomerGroups[section];

			viewHolder.txvCustomerTitle.Text = cashCollectionCustomer.Customer.DsCustomerTitleWithSignboardAndAddress;
		}

		public override RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent)
		{
			var row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RowCashCollectionItem, parent, false);
			var itemHolder = new ItemHolder(row);
			itemHolder.ItemClick += (object sender, int e) =>
			{
				if (e < 0)
					return;
				var indexPath = this.GetIndexPathWithPosition(e);
				var contract = this.GetContractWithIndexPath(indexPath);
				this.OnContractGroupClicked(contract);
			};

			return itemHolder;
		}

		public override void OnBindItemViewHolder(RecyclerView.ViewHolder holder, SectionedRecyclerViewAdapter.IndexPath indexPath)
		{
			var viewHolder = (holder as ItemHolder);
			var contractGroup = this.GetContractWithIndexPath(indexPath);

			// Backgrounds alternate by item index within the section, so the pattern restarts in
			// each section.
			viewHolder.llItem.SetBackgroundColor(Android.Graphics.Color.ParseColor(indexPath.ItemIndex % 2 == 0 ? "#394755" : "#4F5B67"));
			viewHolder.txvContractInfo.Text = contractGroup.Contract.GetContractDescriptionWithPayer();
			// A null total is shown as 0 with two decimals and the currency symbol.
			viewHolder.txvDebit.Text = string.Format("{0:N2} {1}", contractGroup.GetTotalDebit() ?? 0, Global.CurrencySymbol);
			viewHolder.txvDelay.Text = contractGroup.GetMaxDaysDelayedDescription();
			// A transparent color is set in the other branch so that a recycled row does not keep
			// the highlight.
			viewHolder.txvDelay.SetBackgroundColor(contractGroup.HasDelayedOpenItem() ? Android.Graphics.Color.ParseColor("#FF2E00") : Android.Graphics.Color.Transparent);
		}

		OpenItemCustomerGroup GetCustomerWithIndexPath(SectionedRecyclerViewAdapter.IndexPath indexPath)
		{
			return this.FilteredOpenItemCustomerGroups[indexPath.SectionIndex];
		}

		OpenItemContractGroup GetContractWithIndexPath(SectionedRecyclerViewAdapter.IndexPath indexPath)
		{
			// A null ItemIndex maps to the first contract of the section.
			return this.FilteredOpenItemCustomerGroups[indexPath.SectionIndex].OpenItemContracts[indexPath.ItemIndex.GetValueOrDefault()];
		}

		public decimal? GetFilteredItemsTotalDebit()
		{
			// Flattens the filtered customers into contracts, then into open items, so the total
			// follows the current filter and search.
			return OpenItem.GetTotalDebit(this.FilteredOpenItemCustomerGroups.SelectMany(cg => cg.OpenItemContracts).SelectMany(oic => oic.OpenItems).Select(oih => oih.OpenItem).ToList());
		}

		/// <summary>
		/// Forwards taps on a section header as its current adapter position.
		/// </summary>
		class SectionHolder : RecyclerView.ViewHolder
		{
			public event EventHandler<int> ItemClick;
			protected virtual void OnItemClick(int position)
			{
				var cd = ItemClick;
				cd?.Invoke(this, position);
			}

			public TextView txvCustomerTitle { get; set; }


			public SectionHolder(View view) : base(view)
			{
				this.txvCustomerTitle = view.FindViewById<TextView>(Resource.Id.txvCustomerTitle);

				this.ItemView.Click += (object s, EventArgs e) =>
				{
					this.OnItemClick(this.AdapterPosition);
				};
			}
		}
		class ItemHolder : RecyclerView.ViewHolder
		{
			public event EventHandler<int> ItemClick;
			protected virtual void OnItemClick(int position)
			{
				var cd = ItemClick;
				cd?.Invoke(this, position);
			}

			public LinearLayout llItem { get; set; }

			public TextView txvContractInfo { get; set; }

			public TextView txvDebit { get; set; }

			public TextView txvDelay { get; set; }


			public ItemHolder(View view) : base(view)
			{
				this.llItem = view.FindViewById<LinearLayout>(Resource.Id.llItem);
				this.txvContractInfo = view.FindViewById<TextView>(Resource.Id.txvContractInfo);
				this.txvDebit = view.FindViewById<TextView>(Resource.Id.txvDebit);
				this.txvDelay = view.FindViewById<TextView>(Resource.Id.txvDelay);

				this.ItemView.Click += (object s, EventArgs e) =>
				{
					this.OnItemClick(this.AdapterPosition);
				};
			}
		}
	}
}
