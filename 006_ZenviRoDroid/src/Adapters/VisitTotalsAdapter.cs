/*
 * Lists priced category totals followed by one footer row that sums them, using a RecyclerView
 * with two view types. Each list entry reports its view type through GetType: 1 for a category row
 * and 2 for the footer. The same number picks the layout in OnCreateViewHolder and the cast in
 * OnBindViewHolder.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.Adapters
{
	public class VisitTotalsItem : ListItem
	{
		public string CategoryName { get; set; }
		public decimal Price { get; set; }
		public decimal PriceWithTax { get; set; }

		public override int GetType()
		{
			return 1;
		}
	}

	public class VisitTotalsFooterItem : ListItem
	{
		public decimal Price { get; set; }
		public decimal PriceWithTax { get; set; }

		public override int GetType()
		{
			return 2;
		}
	}

	public class VisitTotalsAdapter : RecyclerView.Adapter
	{
		public class VisitTotalsItemViewHolder : RecyclerView.ViewHolder
		{
			public TextView TextViewCategoryName { get; set; }
			public TextView TextViewTotals { get; set; }

			public VisitTotalsItemViewHolder(View itemView) : base(itemView)
			{
				TextViewCategoryName = itemView.FindViewById<TextView>(Resource.Id.ivtiTextViewCategoryName);
				TextViewTotals = itemView.FindViewById<TextView>(Resource.Id.ivtiTextViewTotals);
			}
		}

		public class VisitTotalsFooterViewHolder : RecyclerView.ViewHolder
		{
			public TextView TextViewTotals { get; set; }

			public VisitTotalsFooterViewHolder(View itemView) : base(itemView)
			{
				TextViewTotals = itemView.FindViewById<TextView>(Resource.Id.ivtfiTextViewTotals);
			}
		}

		private List<ListItem> _items;

		/// <summary>
		/// Adds the footer to the caller's own list, so that list changes in place. Both sums run
		/// before the footer is added and treat every entry as a VisitTotalsItem. For example,
		/// prices 10 and 5.5 give a footer Price of 15.5.
		/// </summary>
		public VisitTotalsAdapter(List<ListItem> items)
		{
			_items = items;

			_items.Add(new VisitTotalsFooterItem
			{
				Price = _items.Sum(x => (x as VisitTotalsItem).Price),
				PriceWithTax = _items.Sum(x => (x as VisitTotalsItem).PriceWithTax)
			});
		}

		public override int ItemCount => _items?.Count ?? 0;

		public override int GetItemViewType(int position)
		{
			// Uses the entry's own type number, so the footer at the end gets the footer layout.
			return _items[position].GetType();
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var viewType = GetItemViewType(position);

			if (viewType == 1)
			{
				var itemViewHolder = holder as VisitTotalsItemViewHolder;
				var itemItem = _items[position] as VisitTotalsItem;
				itemViewHolder.TextViewCategoryName.Text = itemItem.CategoryName;
				// Shows the price without tax, a slash, then the price with tax.
				itemViewHolder.TextViewTotals.Text = $"{itemItem.Price} / {itemItem.PriceWithTax}";
			}
			else if (viewType == 2)
			{
				var footerViewHolder = holder as VisitTotalsFooterViewHolder;
				var footerItem = _items[position] as VisitTotalsFooterItem;
				footerViewHolder.TextViewTotals.Text = $"{footerItem.Price} / {footerItem.PriceWithTax}";
			}
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var inflater = LayoutInflater.From(parent.Context);

			if (viewType == 1)
			{
				var itemView = inflater.Inflate(Resource.Layout.VisitTotalsItem, parent, false);
				var viewHolder = new VisitTotalsItemViewHolder(itemView);
				return viewHolder;
			}
			else if (viewType == 2)
			{
				var footerView = inflater.Inflate(Resource.Layout.VisitTotalsFooterItem, parent, false);
				var viewHolder = new VisitTotalsFooterViewHolder(footerView);
				return viewHolder;
			}
			// Any type other than 1 or 2 gets no holder.
			return null;
		}
	}
}
