/*
 * Builds a filter dialog from the GenericFilterOption descriptors passed by the caller and returns
 * the selections as a GenericFilterDialogResult. CreateFilters turns each descriptor into a
 * GenericFilterItem, fills its sub-items from the data source that matches its FilterOption, and
 * preselects values from ActiveFilter. Apply rebuilds ActiveFilter from the items' current
 * selections, raises FilterApplied and dismisses. GenericFilterOption serves as the dictionary key
 * and compares by option, item type and string resource id, so a result keyed the same way
 * preselects in another dialog built from the same descriptors. AddFilter seeds ActiveFilter
 * before the view is created, and Reset rebuilds every item with nothing selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;


namespace ZenviRo.Droid.Dialogs
{
    /// <summary>
    /// Keeps the option and the resource id next to the label so the apply step can rebuild the
    /// same dictionary key.
    /// </summary>
    public class GenericFilterItem : FilterItem
    {
        public FilterOptions FilterOption { get; set; }
        public int StringResourceId { get; set; }

        public GenericFilterItem() { }

        public GenericFilterItem(FilterOptions filterOption, string dsItem, FilterItemTypes filterItemType, int stringResourceId)
            : base(dsItem, filterItemType)
        {
            FilterOption = filterOption;
            StringResourceId = stringResourceId;
        }
    }

    public class GenericFilterDialogResult
    {
        /// <summary>
        /// Selected ids per option for single-select, multi-select and customer items.
        /// </summary>
        public Dictionary<GenericFilterOption, List<long?>> Filters { get; set; }
        /// <summary>
        /// Chosen dates for DateSelect items.
        /// </summary>
        public Dictionary<GenericFilterOption, DateTime?> SelectedDates { get; set; }

        public GenericFilterDialogResult()
        {
            Filters = new Dictionary<GenericFilterOption, List<long?>>();
            SelectedDates = new Dictionary<GenericFilterOption, DateTime?>();
        }

        public List<long?> GetFilterValueByFilterOptions(FilterOptions filterOptions)
        {
            // Matches on FilterOption alone and ignores type and resource id; if several keys
            // share the option, whichever the enumeration reaches first is used. Returns null when
            // no key matches.
            var filterOption = Filters.Keys.FirstOrDefault(k => k.FilterOption == filterOptions);

            if (filterOption == null) { return null; }

            return Filters[filterOption];
        }
    }

    /// <summary>
    /// Value-style key for both result dictionaries.
    /// </summary>
    public class GenericFilterOption
    {
        public GenericFilterOption() { }

        public GenericFilterOption(FilterOptions filterOption, FilterItemTypes filterItemType, int stringResourceId)
        {
            FilterOption = filterOption;
            FilterItemType = filterItemType;
            StringResourceId = stringResourceId;
        }

        public FilterOptions FilterOption { get; set; }
        public FilterItemTypes FilterItemType { get; set; }
        public int StringResourceId { get; set; }

        public override int GetHashCode() 
        {
            // Uses the same three fields as Equals, so equal descriptors always hash alike.
            return GetHashCodeInternal(FilterOption.GetHashCode(), FilterItemType.GetHashCode(), StringResourceId.GetHashCode());
        }

        private static int GetHashCodeInternal(int key1, int key2, int key3)
        {
            // Unchecked lets the multiplications and shifts wrap around instead of throwing in a
            // checked build.
            unchecked
            {
                const int p = -1521134295;
                int hash = 2119410281;
                // Each key is mixed in with a multiply-add, then spread by a left shift-add and a
                // right shift-xor before the next key.
                hash = p * hash + key1;
                hash += hash << 10;
                hash ^= hash >> 6;
                hash = p * hash + key2;
                hash += hash << 10;
                hash ^= hash >> 6;
                hash = p * hash + key3;
                hash += hash << 10;
                hash ^= hash >> 6;
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            // Accepts any GenericFilterOption whose three fields match, whatever instance it is.
            if (obj == null) { return false; }

            GenericFilterOption other = obj as GenericFilterOption;
            if (other == null) { return false; }
            
            return this.FilterOption == other.FilterOption && this.FilterItemType == other.FilterItemType && this.StringResourceId == other.StringResourceId;
        }
    }

    public class GenericFilterDialog : BaseDialogFragment
    {
        private GenericFilterDialogResult activeFilter;
        /// <summary>
        /// Descriptors passed to the constructor; null when an explicit null array is passed.
        /// </summary>
        private List<GenericFilterOption> options;
        /// <summary>
        /// Replaceable route source; defaults to CUS.Route.RetrieveAll on first read.
        /// </summary>
        private Func<List<CUS.Route>> getRoutes;
        /// <summary>
        /// Replaceable survey source; defaults to the survey list grouped by id.
        /// </summary>
        private Func<IEnumerable<FilterSubItem>> getSurveys;
        private List<GenericFilterItem> filterItems;
        public event EventHandler<GenericFilterDialogResult> FilterApplied;
        private GenericFilterAdapter FilterAdapter { get; set; }

        public GenericFilterDialogResult ActiveFilter
        {
            get
            {
                if (activeFilter == null)
                {
                    activeFilter = new GenericFilterDialogResult();
                }
                return activeFilter;
            }
            set
            {
                activeFilter = value;
            }
        }

        public Func<List<CUS.Route>> GetRoutes
        {
            get
            {
                if (getRoutes == null)
                {
                    getRoutes = () => CUS.Route.RetrieveAll();
                }
                return getRoutes;
            }
            set
            {
                getRoutes = value;
            }
        }

        public Func<IEnumerable<FilterSubItem>> GetSurveys
        {
            get
            {
                if (getSurveys == null)
                {
                    getSurveys = () => GetSurveysForPhotoReporting();
                }
                return getSurveys;
            }
            set
            {
                getSurveys = value;
            }
        }
        private ListView lvwFilters { get; set; }
        private Button btnApplyFilterAndSort { get; set; }
        private Button btnResetFilterAndSort { get; set; }
        private ImageButton btnCloseDialog { get; set; }

        
        public GenericFilterDialog(params GenericFilterOption[] options)
        {
            // Calling with no arguments yields an empty list, and passing null yields null;
            // CreateFilters treats both as nothing to build.
            this.options = options?.ToList();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.AppTheme_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.dialog_filter_generic, null);
            lvwFilters = rootView.FindViewById<ListView>(Resource.Id.lvwFilters);
            lvwFilters.SetDrawSelectorOnTop(true);
            btnApplyFilterAndSort = rootView.FindViewById<Button>(Resource.Id.btnApplyFilter);
            btnResetFilterAndSort = rootView.FindViewById<Button>(Resource.Id.btnResetFilter);
            btnCloseDialog = rootView.FindViewById<ImageButton>(Resource.Id.btnCloseDialog);

            btnApplyFilterAndSort.Click += BtnApplyFilterAndSort_Click;
            btnResetFilterAndSort.Click += BtnResetFilterAndSort_Click;
            btnCloseDialog.Click += BtnCloseDialog_Click;
            Startup();

            return rootView;
        }

        private void Startup()
        {
            CreateFilters();
        }

        private void CreateFilters()
        {
            // With no descriptors, no items or adapter are created and the list view stays empty.
            if (!(options?.Any() ?? false))
            {
                return;
            }
            filterItems = new List<GenericFilterItem>();

            foreach (var value in options)
            {
                GenericFilterItem filterItem = null;

                // The label comes from the string resource, and the resource id is kept for the
                // key.
                filterItem = new GenericFilterItem(value.FilterOption, GetString(value.StringResourceId), value.FilterItemType, value.StringResourceId);

                switch (value.FilterOption)
                {
                    case FilterOptions.Route:

                        foreach (var obj in GetRoutes())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdRoute, obj.DsRoute));
                        }
                        break;
                    case FilterOptions.Customer:
                        // Customers are loaded only for select types; CustomerSelect and
                        // CustomerSearch items get no sub-items and carry a single IdCustomer
                        // instead.
                        if (value.FilterItemType == FilterItemTypes.SingleSelect || value.FilterItemType == FilterItemTypes.MultiSelect)
                        {
                            foreach (var obj in CUS.Customer.RetrieveAll())
                            {
                                filterItem.SubItems.Add(new FilterSubItem(obj.IdCustomer, obj.DsCustomer));
                            }
                        }
                        break;
                    case FilterOptions.RequestType:
                        // Fixed ids paired with localized labels; the number is what is stored in
                        // the result when the entry is chosen.
                        filterItem.SubItems.Add(new FilterSubItem(3, GetString(Resource.String.msgPendienteAprobacionTareaOperativa)));
                        filterItem.SubItems.Add(new FilterSubItem(10, GetString(Resource.String.msgPendienteAprobacionDeAuditoria)));
                        filterItem.SubItems.Add(new FilterSubItem(4, GetString(Resource.String.msgPendienteAprobacionCambioDePrecio)));
                        filterItem.SubItems.Add(new FilterSubItem(9, GetString(Resource.String.msgPendienteAprobacionSolicitudProducto)));
                        break;
                    case FilterOptions.MemApprovalStatus:                    
                        // Another fixed set of ids with labels, this time read through
                        // Resources.GetString.
                        filterItem.SubItems.Add(new FilterSubItem(11, Resources.GetString(Resource.String.lblEnAprobaciones)));
                        filterItem.SubItems.Add(new FilterSubItem(12, Resources.GetString(Resource.String.lblPendientes)));
                        filterItem.SubItems.Add(new FilterSubItem(13, Resources.GetString(Resource.String.lblAprobadas)));
                        filterItem.SubItems.Add(new FilterSubItem(14, Resources.GetString(Resource.String.RequestApprovalStatusses_Rejected)));                    
                        break;
                    case FilterOptions.TaskType:

                        foreach (var obj in TSM.TaskType.RetrieveAll())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdTaskType, obj.DsTaskType));
                        }
                        break;
                    case FilterOptions.User:

                        foreach (var obj in SEC.User.RetrieveAll())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdUser, $"{obj.DsUser} - {obj.DsUserDescription}"));
                        }
                        break;
                    case FilterOptions.TaskUser:

                        foreach (var obj in TSM.Task.RetrieveTaskUsers())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdUser, $"{obj.DsUser} - {obj.DsUserDescription}"));
                        }
                        break;
                    case FilterOptions.TaskExecutionStatus:

                        foreach (var obj in TSM.TaskExecutionStatus.RetrieveAll())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdTaskExecutionStatus, obj.DsTaskExecutionStatus));
                        }
                        break;
                    case FilterOptions.SurveyCategory:

                        foreach (var obj in SUR.SurveyCategory.RetrieveAll())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdSurveyCategory, obj.DsSurveyCategory));
                        }
                        break;
                    case FilterOptions.EquipmentAnswer:

                        foreach (var obj in SUR.EquipmentAnswer.RetrieveAll())
                        {
                            filterItem.SubItems.Add(new FilterSubItem(obj.IdEquipmentAnswer, obj.DsEquipmentAnswer));
                        }
                        break;
                    case FilterOptions.Driver:
                        filterItem.SubItems.AddRange(GetDriversForPhotoReporting());
                        break;
                    case FilterOptions.ChainAndFormat:
                        filterItem.SubItems.AddRange(GetChainAndFormatForPhotoReporting());
                        break;
                    case FilterOptions.Survey:
                        filterItem.SubItems.AddRange(GetSurveys());
                        break;
                    // Other options, such as date items, get no sub-items.
                    default:
                        break;
                }

                List<long?> values = null;
                // The lookup uses the descriptor as key, so a stored entry matches only if the
                // option, type and resource id all agree.
                ActiveFilter.Filters.TryGetValue(value, out values);
                if (values != null)
                {
                    if (value.FilterItemType == FilterItemTypes.MultiSelect)
                    {
                        // For example, stored values {2, 5} mark sub-items 2 and 5 as selected and
                        // clear every other one.
                        filterItem.SubItems.ForEach(x => x.IsSelected = values?.Contains(x.IdItem) ?? false);
                    }
                    else if (value.FilterItemType == FilterItemTypes.SingleSelect)
                    {
                        // Only the sub-item equal to the first stored value stays selected.
                        filterItem.SubItems.ForEach(x => x.IsSelected = x.IdItem.Equals(values.FirstOrDefault()));
                    }
                    else if (value.FilterItemType == FilterItemTypes.CustomerSelect ||
                        value.FilterItemType == FilterItemTypes.CustomerSearch)
                    {
                        // Customer items take the first stored id.
                        filterItem.IdCustomer = values.FirstOrDefault();
                    }
                }

                DateTime? selectedDate = null;
                // Dates are looked up with the same three-field key.
                ActiveFilter.SelectedDates.TryGetValue(value, out selectedDate);
                if (selectedDate.HasValue)
                {
                    filterItem.SelectedDate = selectedDate;
                }

                filterItems.Add(filterItem);
            }

            // The adapter receives the same item objects that the apply step reads, so selections
            // made in the list are what get saved.
            FilterAdapter = new GenericFilterAdapter(Activity, filterItems);
            lvwFilters.Adapter = FilterAdapter;
        }

        public void AddFilter(FilterOptions filterOption, params long?[] values)
        {
            // Takes the first descriptor with this option. A new key gets a copy of the values,
            // and an existing key found by option has them appended, e.g. AddFilter(Route, 3) then
            // AddFilter(Route, 4) stores [3, 4]. It must run before the view is created, because
            // CreateFilters reads ActiveFilter only then.
            var option = options.FirstOrDefault(o => o.FilterOption == filterOption);
            if (!ActiveFilter.Filters.ContainsKey(option))
            {
                ActiveFilter.Filters.Add(option, values.ToList());
            }
            else
            {
                var existingFilterValue = ActiveFilter.Filters.FirstOrDefault(f => f.Key.FilterOption == filterOption);

                existingFilterValue.Value.AddRange(values.ToList());
            }
        }

        private void BtnApplyFilterAndSort_Click(object sender, EventArgs e)
        {
            // Replaces the whole result, so options cleared in the list drop out instead of
            // keeping old values.
            ActiveFilter = new GenericFilterDialogResult();

            foreach (var filterItem in filterItems)
            {
                // Items with selected sub-items or a customer id go into Filters. A date is
                // considered only otherwise, and only for DateSelect items.
                if ((filterItem.SelectedSubItemIds.Any()) || (filterItem.IdCustomer.HasValue))
                {
                    var values = new List<long?>();
                    if (filterItem.FilterItemType == FilterItemTypes.SingleSelect)
                    {
                        // A single-select item stores just its first selected id.
                        values.Add(filterItem.SelectedSubItemIds.FirstOrDefault());
                    }
                    else if (filterItem.FilterItemType == FilterItemTypes.MultiSelect)
                    {
                        values.AddRange(filterItem.SelectedSubItemIds);
                    }
                    else if (filterItem.FilterItemType == FilterItemTypes.CustomerSelect ||
                        filterItem.FilterItemType == FilterItemTypes.CustomerSearch)
                    {
                        values.Add(filterItem.IdCustomer);
                    }
                    // The new key carries the item's option, type and resource id, so it equals
                    // the original descriptor and reopening with this result restores the
                    // selections.
                    ActiveFilter.Filters.Add(new GenericFilterOption()
                    {
                        FilterItemType = filterItem.FilterItemType,
                        FilterOption = filterItem.FilterOption,
                        StringResourceId = filterItem.StringResourceId
                    }, values);
                }
                else if ((filterItem.SelectedDate.HasValue) && (filterItem.FilterItemType == FilterItemTypes.DateSelect))
                {
                    ActiveFilter.SelectedDates.Add(new GenericFilterOption()
                    {
                        FilterItemType = filterItem.FilterItemType,
                        FilterOption = filterItem.FilterOption,
                        StringResourceId = filterItem.StringResourceId
                    }, filterItem.SelectedDate);
                }
            }

            OnFilterApplied();
            this.Dismiss();
        }

        private void BtnResetFilterAndSort_Click(object sender, EventArgs e)
        {
            // Nulling ActiveFilter makes its getter return an empty result, so CreateFilters
            // rebuilds every item unselected with a new adapter. No event is raised and the dialog
            // stays open.
            ActiveFilter = null;
            filterItems = null;
            CreateFilters();
        }

        private void BtnCloseDialog_Click(object sender, EventArgs e)
        {
            this.Dismiss();
        }

        protected virtual void OnFilterApplied()
        {
            if (FilterApplied != null)
            {
                FilterApplied(this, ActiveFilter);
            }
        }

        private IEnumerable<FilterSubItem> GetDriversForPhotoReporting()
        {
            // Returns a built list, so the user and agent lookups run once when it is created, not
            // again when AddRange enumerates it.
            var subItems = new List<FilterSubItem>();

            var filterUsers = new List<SEC.User>();
            var users = SEC.User.RetrieveAll();
            // Keeps users flagged for hierarchy that have no hierarchy assigned and an agent on the
            // device (the filter finds a driver's customers through it), sorted by description.
            filterUsers.AddRange(users.Where(u => u.FlHierarchy && !u.IdHierarchy.HasValue && CUS.Agent.RetrieveByIdUser(u.IdUser) != null));//Users that are not associated to a hierarchy 

            foreach (var user in filterUsers.OrderBy(fu => fu.DsUserDescription).ToList())
            {
                subItems.Add(new FilterSubItem(user.IdUser, user.DsUserDescription));
            }

            return subItems;
        }

        /// <summary>
        /// An iterator: the hierarchy query runs only when AddRange enumerates it, and each
        /// hierarchy becomes an id paired with DsHierarchyWithParent.
        /// </summary>
        private IEnumerable<FilterSubItem> GetChainAndFormatForPhotoReporting()
        {
            var parentHierarchies = ORG.Hierarchy.RetrieveAllYHierarchyWithSingleParent(true);
            foreach (ORG.Hierarchy h in parentHierarchies)
            {
                yield return new FilterSubItem(h.IdHierarchy, h.DsHierarchyWithParent);
            }
        }

        private IEnumerable<FilterSubItem> GetSurveysForPhotoReporting()
        {
            // Grouping by IdSurvey lists each survey once, using the id and description of the
            // first entry in each group. The query is deferred until the sub-items are filled.
            var subItems = from s in SUR.InvolvedSurvey.RetrieveAll()
                               group s by s.IdSurvey into g
                               select new FilterSubItem(g.FirstOrDefault()?.IdSurvey, g.FirstOrDefault()?.DsSurvey);

            return subItems;
        }
    }
}
