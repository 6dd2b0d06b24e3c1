/*
 * Hosts a report screen built from two fragments that share one container: a filter form and a
 * data view, switched with slide animations. OnCreate reads optional JSON criteria from the
 * intent, creates the data fragment and wires the filter's ShowReport event, then StartUp adds
 * both fragments and picks the visible one. Subclasses configure the screen through the protected
 * Set methods, which write into the filter and data fragments, so they must be called after
 * base.OnCreate has created the data fragment. Criteria is the single object handed to the data
 * fragment on every refresh.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Library;
using System;
using ZenviRo.Droid.Reporting;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportBaseActivity<R, C> : BaseActivity where R : ReportItem<R, C>, new() where C : new()
    {
        /// <summary>
        /// Title as it was before any fragment switch; ChangeFragmentByType formats it into both
        /// the report and the filter title, so repeated switches never nest the format.
        /// </summary>
        private string originalTitle;
        private ReportDataFragment<R, C> dataFragment;
        private ReportFilterFragment<C> filterFragment;
        private C criteria;
        protected virtual bool HasFilter { get; private set; }
        /// <summary>
        /// True when the intent carried criteria; it hides the filter screen and the filter menu
        /// item for the whole life of the activity.
        /// </summary>
        private bool CalledWithIntent { get; set; }
        /// <summary>
        /// Fragment currently shown; ChangeFragmentByType hides it before showing the next one, and
        /// the menu and Home handling test its type.
        /// </summary>
        private Android.Support.V4.App.Fragment CurrentFragment { get; set; }
        public ReportFilterFragment<C> FilterFragment {
            get {
                if (this.filterFragment == null)
                    this.filterFragment = new ReportFilterFragment<C>();

                return this.filterFragment;
            }
        }
        private IMenuItem FilterMenuItem { get; set; }
        public C Criteria {
            get {
                if (this.criteria == null)
                    this.criteria = new C();

                return this.criteria;
            }
            private set {
                this.criteria = value;
            }
        }
        /// <summary>
        /// Hash of the criteria last loaded without error; it starts null, so the first Show
        /// queries, and later Shows with unchanged criteria skip the query and only slide to the
        /// data.
        /// </summary>
        private string criteriaHash { get; set; }

        /// <summary>
        /// Optional check set by SetCriteriaValidation; when it returns false, Show stops and the
        /// filter stays visible.
        /// </summary>
        private Func<C, bool> ValidationAction { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ReportBaseLayout);

            this.originalTitle = Title;

            // Criteria passed as JSON under CriteriaJSON replace the default object and mark the
            // screen as opened with ready criteria.
            if (!this.Intent.GetStringExtra("CriteriaJSON").IsNullOrEmpty())
            {
                this.Criteria = this.Intent.GetStringExtra("CriteriaJSON").FromJsonString<C>();
                this.CalledWithIntent = true;
            }

            // SetControlsAndEvents creates dataFragment, which StartUp adds to the container, so
            // this order is required.
            SetControlsAndEvents();
            StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ReportBaseOptionsMenu, menu);

            FilterMenuItem = menu.FindItem(Resource.Id.menu_Report_Filter);
            // The filter item appears only while the data fragment is shown and the screen has an
            // editable filter.
            FilterMenuItem.SetVisible(this.ShowFilters && CurrentFragment is ReportDataFragment<R, C>);

            return base.OnCreateOptionsMenu(menu);
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_Report_Filter)
            {
                ChangeFragmentByType(FilterFragment, SlideDirection.Down);
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // From the data view, Home returns to the filter when the filter fragment has a
                // view, meaning StartUp added it; otherwise it leaves the activity.
                if (CurrentFragment is ReportDataFragment<R, C> && FilterFragment.View != null)
                {
                    ChangeFragmentByType(FilterFragment, SlideDirection.Down);
                }
                else
                    OnBackPressed();
            }

            return false;
        }

        private bool ShowFilters
        {
            // Filters are shown only when the subclass enables HasFilter and no criteria arrived
            // by intent.
            get { return this.HasFilter && !this.CalledWithIntent; }
        }

        private void StartUp()
        {
            // Both fragments go into one container in a single transaction; with filters, the data
            // fragment is added hidden so the user sees the filter form first.
            var transaction = SupportFragmentManager.BeginTransaction();

            if (this.ShowFilters)
                transaction.Add(Resource.Id.plcFragmentContainer, FilterFragment, "ReportFilterFragment");

            transaction.Add(Resource.Id.plcFragmentContainer, this.dataFragment, "ReportDataFragment");

            if (this.ShowFilters)
                transaction.Hide(this.dataFragment);

            transaction.Commit();

            if (this.ShowFilters)
                this.CurrentFragment = this.FilterFragment;
            else
                this.CurrentFragment = this.dataFragment;

            // Without filters, the data fragment loads the report itself in OnStart from Criteria.
            this.dataFragment.CalledWithoutFilter = !this.ShowFilters;

            // The menu may not exist yet; when it is created, OnCreateOptionsMenu applies the same
            // visibility from CurrentFragment.
            if (this.FilterMenuItem != null && this.ShowFilters)
                FilterMenuItem.SetVisible(false);
        }

        private void SetControlsAndEvents()
        {
            FilterFragment.ShowReport += async (s, e) =>
            {
                try
                {
                    FilterFragment.ShowLoading();

                    // A failed validation returns here, and the finally block still restores the
                    // Show button.
                    if (ValidationAction != null && !ValidationAction(Criteria))
                        return;

                    string newHash = Criteria.ComputeHash();

                    // Only changed criteria trigger a query; criteriaHash is updated only after
                    // RefreshReport succeeds, so a failed load is retried on the next Show.
                    if (newHash != criteriaHash)
                    {
                        if (await this.dataFragment.RefreshReport(this.Criteria))
                            criteriaHash = newHash;
                    }

                    ChangeFragmentByType(this.dataFragment, SlideDirection.Up);
                }
                catch (Exception)
                {
                    // Any failure, in hashing or loading, shows a generic toast and leaves the
                    // filter screen in place, because the slide to the data view is skipped.
                    ControlLibrary.ControlUtils.ShowToast(this, GetString(Resource.String.msg_ReportErrorGenericText));
                    FilterFragment.HideLoading();
                }
                finally
                {
                    FilterFragment.HideLoading();
                }
            };

            // Created after the handler is attached but before StartUp and any subclass Set call,
            // which all dereference it.
            this.dataFragment = new ReportDataFragment<R, C>();
        }

        /// <summary>
        /// Up slides to the data view and Down slides to the filter; the transaction hides the
        /// current fragment and shows the target instead of replacing it, so both keep their views.
        /// </summary>
        private void ChangeFragmentByType(Android.Support.V4.App.Fragment fragment, SlideDirection direction)
        {
            var transaction = SupportFragmentManager.BeginTransaction();

            if (direction == SlideDirection.Up)
            {
                transaction.SetCustomAnimations(Resource.Animation.slide_up_in, Resource.Animation.slide_up_out);
                FilterMenuItem.SetVisible(this.ShowFilters);
                Title = GetString(Resource.String.ReportBase_ReportNameFormat).With(this.originalTitle);
            }

            else if (direction == SlideDirection.Down)
            {
                transaction.SetCustomAnimations(Resource.Animation.slide_down_in, Resource.Animation.slide_down_out);
                FilterMenuItem.SetVisible(false);
                Title = GetString(Resource.String.ReportBase_ReportNameFilterFormat).With(this.originalTitle);
            }

            fragment.View.BringToFront();
            transaction.Hide(CurrentFragment);
            transaction.Show(fragment);

            // CommitAllowingStateLoss accepts a commit after the activity state was saved, which
            // can happen when the async Show handler resumes late.
            transaction.CommitAllowingStateLoss();

            CurrentFragment = fragment;
        }

        protected void SetAndInitializeFilterView(int filterLayoutResourceId, Action<View> SetControlsAndEvents)
        {
            if (!HasFilter)
                throw new ArgumentException(GetString(Resource.String.err_ReportBase_FilterNotSet));

            // The filter fragment reads the layout id and the wiring callback in its
            // OnActivityCreated.
            this.FilterFragment.ReportFilterFragmentLayout = filterLayoutResourceId;
            this.FilterFragment.SetControlsAndEventsAction = SetControlsAndEvents;
        }

        protected void SetDrillThroughAction<DetailActivityType>(Func<R, object> Predicate)
        {
            // The data fragment passes these to the adapter it builds on each RefreshReport, so
            // they take effect from the next load.
            this.dataFragment.DrillThroughAction = Predicate;
            this.dataFragment.DrillThroughActionType = typeof(DetailActivityType);
        }

        protected void SetCustomRowLayout(int id)
        {
            this.dataFragment.CustomRowLayoutId = id;
        }

        protected void SetCriteriaValidation(Func<C, bool> validationActivity)
        {
            // Validation belongs to the filter flow, so it is refused on a screen without
            // HasFilter.
            if (!HasFilter)
                throw new ArgumentException(GetString(Resource.String.err_ReportBase_HasFilterNotSet));

            this.ValidationAction = validationActivity;
        }
    }
}
