/*
 * Flattens customer sales statistics into one list of header, item and footer rows for a
 * RecyclerView. UpdateAdapter rebuilds _items and then calls NotifyDataSetChanged. GetItemViewType
 * reads each row's code from its ListItem GetType override. OnCreateViewHolder picks the layout
 * for that code, and OnBindViewHolder casts the row and holder to the matching pair. The
 * groupByDate flag swaps the fields: the header shows the date and rows show categories, or the
 * header shows the category and rows show dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PDA;

namespace ZenviRo.Droid.Adapters
{
    class SalesHistoryHeaderItem : ListItem
    {
        public string Title { get; set; }

        /// <summary>
        /// Returns the view-type code that GetItemViewType passes to RecyclerView, pairing this row
        /// with SalesHistoryHeaderViewHolder.
        /// </summary>
        public override int GetType()
        {
            return (int)ListItemType.Header;
        }
    }

    class SalesHistoryItem : ListItem
    {
        public string Title{ get; set; }
        public decimal Total { get; set; }

        public override int GetType()
        {
            // Ordinary rows use the Item code, which maps to the item_sales_history layout.
            return (int)ListItemType.Item;
        }
    }

    class SalesHistoryFooterItem : ListItem
    {
        public decimal Total { get; set; }

        public override int GetType()
        {
            // Footer rows use the ItemMk code, which maps to SalesHistoryFooterViewHolder and its
            // total field.
            return (int)ListItemType.ItemMk;
        }
    }

    public class SalesHistoryAdapter : RecyclerView.Adapter
    {
        private List<ListItem> _items;
        /// <summary>
        /// Two-digit day, full month name and four-digit year; the month name follows the current
        /// culture because no format provider is given.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd MMMM yyyy";

        public void UpdateAdapter(List<CustomerSalesStatistic> statistics, bool groupByDate = false)
        {
            // An empty input clears the list and returns early.
            if (!statistics.Any())
            {
                _items.Clear();
                NotifyDataSetChanged();
                return;
            }

            // Old rows are dropped before rebuilding, so repeated calls replace the list rather
            // than appending to it.
            _items.Clear();

            foreach (var item in statistics)
            {
                // A statistic with no details adds nothing, not even a header.
                if (item.Details.Any())
                {
                    // When grouping by date, a missing DtProcess formats as the default DateTime
                    // instead of failing.
                    _items.Add(new SalesHistoryHeaderItem
                    {
                        Title = groupByDate ? item.DtProcess.GetValueOrDefault().ToString(DATE_FORMAT) : item.DsCategory
                    });

                    // Details whose IdBuesinessCategory1 is -1 become no item row; for categories
                    // 5, 7 and -1 the result is a header, two item rows and one footer.
                    foreach (var detail in item.Details.Where(x => x.IdBuesinessCategory1 != -1))
                    {
                        _items.Add(new SalesHistoryItem
                        {
                            Title = groupByDate ? detail.DsBusinessCategory : detail.DtVisit.GetValueOrDefault().ToString(DATE_FORMAT),
                            Total = detail.MtShow
                        });
                    }

                    // Only the first -1 detail gives a footer total; any further -1 details are
                    // not shown.
                    var mk = item.Details.FirstOrDefault(x => x.IdBuesinessCategory1 == -1);
                    if (mk != null)
                    {
                        _items.Add(new SalesHistoryFooterItem
                        {
                            Total = mk.MtShow
                        });
                    }
                }
            }

            // A single full refresh follows the rebuild, so RecyclerView re-binds every row.
            NotifyDataSetChanged();
        }

        public SalesHistoryAdapter()
        {
            _items = new List<ListItem>();
        }

        public override int ItemCount => _items?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The branch follows the row's own type, so each cast matches the holder
            // OnCreateViewHolder built for that same code.
            var type = GetItemViewType(position);

            if (type == (int)ListItemType.Item)
            {
                var item = _items[position] as SalesHistoryItem;
                var itemholder = holder as SalesHistoryItemViewHolder;
                
                itemholder.TextViewTitle.Text = item.Title;
                // DecimalToString formats the total for display, as in the footer.
                itemholder.TextViewValue.Text = item.Total.DecimalToString();
            }

            else if (type == (int)ListItemType.Header)
            {
                var item = _items[position] as SalesHistoryHeaderItem;
                var itemholder = holder as SalesHistoryHeaderViewHolder;
                // Header titles are upper-cased with the current culture; the null-conditional
                // keeps a null title from throwing.
                itemholder.TextViewTitle.Text = item.Title?.ToUpper();
            }
            else if (type == (int)ListItemType.ItemMk)
            {
                var item = _items[position] as SalesHistoryFooterItem;
                var itemholder = holder as SalesHistoryFooterViewHolder;
                itemholder.TextViewTotal.Text = item.Total.DecimalToString();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Each ListItemType code gets its own layout and holder class; OnBindViewHolder relies
            // on this pairing.
            switch (viewType)
            {
                case (int) ListItemType.Item:
                    var viewModel = new SalesHistoryItemViewHolder(inflater.Inflate(Resource.Layout.item_sales_history, parent, false));
                    return viewModel;
                case (int)ListItemType.Header:
                    var headerViewModel = new SalesHistoryHeaderViewHolder(inflater.Inflate(Resource.Layout.item_sales_history_header, parent, false));
                    return headerViewModel;
                case (int)ListItemType.ItemMk:
                    var footerViewModel = new SalesHistoryFooterViewHolder(inflater.Inflate(Resource.Layout.item_sales_history_footer, parent, false));
                    return footerViewModel;
            }
            return null;
        }

        public override int GetItemViewType(int position)
        {
            // This calls the ListItem GetType override, which returns an int code, not
            // System.Object.GetType.
            return _items[position].GetType();
        }

        public class SalesHistoryHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTitle { get; set; }

            public SalesHistoryHeaderViewHolder(View itemView) : base(itemView)
            {
                TextViewTitle = itemView.FindViewById<TextView>(Resource.Id.text_view_sales_history_header_title);
            }
        }

        public class SalesHistoryItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTitle { get; set; }
            public TextView TextViewValue { get; set; }

            public SalesHistoryItemViewHolder(View itemView) : base(itemView)
            {
                TextViewTitle = itemView.FindViewById<TextView>(Resource.Id.text_view_sales_history_title);
                TextViewValue = itemView.FindViewById<TextView>(Resource.Id.text_view_sales_history_value);
            }
        }

        public class SalesHistoryFooterViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTotal { get; set; }

            public SalesHistoryFooterViewHolder(View itemView) : base(itemView)
            {
                TextViewTotal = itemView.FindViewById<TextView>(Resource.Id.text_view_sales_history_footer_total);
            }
        }
    }
}
