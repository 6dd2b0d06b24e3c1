/*
 * Models one entry of a filter screen and its selectable options. FilterItem holds a type, a title
 * and a FilterSubItem list, plus the customer, unit or date the entry can carry. GetDetailText
 * turns the current selection into the entry's summary text. The Selected* properties project the
 * selected sub-items to lists of items, ids or display strings.
 */
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using CUS;

namespace ZenviRo.Droid.Adapters
{
    public class FilterItem
    {
        public FilterItemTypes FilterItemType { get; set; }
        public string Title { get; set; }
        public List<FilterSubItem> SubItems { get; set; }

        private DateTime? selectedDate;
        /// <summary>
        /// Reading fills an empty value with DateTime.Now and keeps it, so after null is assigned
        /// the next read returns the current time.
        /// </summary>
        public DateTime? SelectedDate
        {
            get
            {
                if (!selectedDate.HasValue)
                    selectedDate = DateTime.Now;
                return selectedDate;
            }
            set
            {
                selectedDate = value;
            }
        }

        private long? idCustomer;
        public long? IdCustomer
        {
            get
            {
                return idCustomer;
            }
            set
            {
                idCustomer = value;
            }
        }

        private long? idUnit;
        public long? IdUnit
        {
            get
            {
                return idUnit;
            }
            set
            {
                idUnit = value;
            }
        }

        /// <summary>
        /// Leaves SubItems null; IsDirty, the list branch of GetDetailText and the Selected*
        /// properties need it assigned first.
        /// </summary>
        public FilterItem()
        {
        }

        public FilterItem(string dsItem, FilterItemTypes filterItemType)
        {
            FilterItemType = filterItemType;
            Title = dsItem;
            SubItems = new List<FilterSubItem>();
        }

        public bool IsDirty
        {
            get
            {
                // True only when some option other than the default is selected; selecting only
                // the default, or nothing, counts as not dirty.
                return SubItems.Any(s => s.IsSelected && !s.IsDefault);
            }
        }

        public string GetDetailText()
        {
            if (FilterItemType == FilterItemTypes.CustomerSelect || FilterItemType == FilterItemTypes.CustomerSearch)
            {
                if (!IdCustomer.HasValue)
                {
                    return Global.Context.GetString(Resource.String.FilterAllCustomers);
                }
                else
                {
                    // Loads the customer by id and shows its title.
                    var cus = Customer.GetInstance(IdCustomer);
                    return cus.DsTitle;
                }
            }
            else if (FilterItemType == FilterItemTypes.DateSelect)
            {
                if (!SelectedDate.HasValue)
                    return string.Empty;

                return SelectedDate.Value.ToShortDateString();
            }
            else
            {
                // Example: with "A" and "C" selected this returns "A, C". With none selected,
                // MultiSelect shows the all-items text and other types show the none text.
                if (SubItems.Any(s => s.IsSelected))
                {
                    return string.Join(", ", SubItems.Where(s => s.IsSelected).Select(s => s.DsItem));
                }
                else if (FilterItemType == FilterItemTypes.MultiSelect)
                {
                    return Global.Context.GetString(Resource.String.FilterAllSubItem);
                }
                else
                {
                    return Global.Context.GetString(Resource.String.FilterNoAnySubItem);
                }
            }
        }

        /// <summary>
        /// Builds a new list on each read; changing it does not change SubItems.
        /// </summary>
        public List<FilterSubItem> SelectedSubItems
        {
            get { return SubItems.Where(s => s.IsSelected).ToList(); }
        }

        public List<long?> SelectedSubItemIds
        {
            get { return SelectedSubItems.Select(s => s.IdItem).ToList(); }
        }

        public List<string> SelectedSubItemValues
        {
            get { return SelectedSubItems.Select(s => s.DsItem).ToList(); }
        }
    }

    /// <summary>
    /// One option of a filter entry; IsDefault marks the option that IsDirty ignores when it is
    /// selected.
    /// </summary>
    public class FilterSubItem
    {
        //
        // Summary:
        //     Id
        public long? IdItem { get; set; }
        //
        // Summary:
        //     Subitem text display
        public string DsItem { get; set; }
        //
        // Summary:
        //     Checkbox/radio state
        public bool IsSelected { get; set; }
        //
        // Summary:
        //     Indicates the default sub
        public bool IsDefault { get; set; }

        public FilterSubItem()
        {
        }

        /// <summary>
        /// The two-argument form starts unselected.
        /// </summary>
        public FilterSubItem(long? idItem,string dsItem)
            : this(idItem, dsItem, false)
        {
        }

        public FilterSubItem(long? idItem, string dsItem, bool isSelected)
        {
            IdItem = idItem;
            DsItem = dsItem;
            IsSelected = isSelected;
        }
    }
}
