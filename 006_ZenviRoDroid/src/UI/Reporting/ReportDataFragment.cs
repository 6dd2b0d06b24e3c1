/*
 * Shows a report in two lists: the rows returned for the criteria and an optional block of
 * key/value info. RefreshReport fetches rows through a new R, builds a fresh adapter with the
 * drill-through and row-layout settings, adds the columns, then fetches the info and shows or
 * hides its list. Columns come from AddColumn when any were added, or else from the
 * ReportColumnAttribute on R's public instance properties. When the host has no filter screen,
 * OnStart loads from the host activity's Criteria, so the host must be a ReportBaseActivity with
 * the same R and C.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Reporting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportDataFragment<R, C> : Android.Support.V4.App.Fragment
        where R : ReportItem<R, C>, new()
        where C : new()
    {
        private List<ReportColumn<R>> columns;
        public RecyclerView rcvReport { get; set; }
        public RecyclerView rcvInfo { get; set; }

        public ReportRecyclerAdapter<R, C> ReportAdapter { get; set; }
        public ReportInfoRecyclerAdapter ReportInfoAdapter { get; set; }
        public Func<R, object> DrillThroughAction { get; set; }
        public Type DrillThroughActionType { get; set; }
        public int? CustomRowLayoutId { get; set; }
        protected long? IdHeaderExtra { get; set; }
        /// <summary>
        /// Set by the host before start; true makes OnStart load the report immediately.
        /// </summary>
        public bool CalledWithoutFilter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.ReportDataLayout, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            SetControlsAndEvents();
        }

        async public override void OnStart()
        {
            base.OnStart();

            try
            {
                // OnStart runs on every return to this screen, so an unfiltered report reloads
                // each time.
                if (this.CalledWithoutFilter)
                    await this.RefreshReport(((ReportBaseActivity<R, C>)this.Activity).Criteria);
            }
            catch (Exception)
            {
                // Activity is checked because the await can finish after the fragment is detached;
                // the notification's callback closes the activity.
                if (Activity != null)
                {
                    ControlLibrary.ControlUtils.NotificationShow(Activity, 
                        "Unexpected report error", Resource.String.Common_Error, () => Activity.Finish());
                }
            }
        }

        async private Task<List<R>> GetReport(C criteria)
        {
            // The new R instance serves only as the entry point for the report query.
            return await new R().Report(criteria);
        }

        async private Task<Dictionary<string, string>> GetInfo(C criteria)
        {
            return await new R().Info(criteria);
        }

        protected void AddColumn(ReportColumn<R> column)
        {
            if (this.columns == null)
                this.columns = new List<ReportColumn<R>>();

            this.columns.Add(column);
        }

        private void AddColumnsToAdapter()
        {
            int minimumWidth = 0;

            // Reflection runs only when no columns were added by hand; properties without the
            // attribute are skipped.
            if (this.columns == null)
            {
                foreach (var prop in typeof(R).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    var attrib = prop.GetCustomAttribute(typeof(ReportColumnAttribute), false) as ReportColumnAttribute;
                    if (attrib == null)
                    {
                        continue;
                    }

                    // Footer functions need numbers, so a footer on a non-numeric column is
                    // rejected with an ArgumentException.
                    if (attrib.ColumnFooterFunction != ReportColumnFooterFunction.None && attrib.DataType != ReportColumnDataType.Numeric)
                        throw new ArgumentException(GetString(Resource.String.err_ReportData_FooterSetNonNumeric));

                    var c = new ReportColumn<R>(attrib, prop);

                    minimumWidth += c.ColumnWidth.GetValueOrDefault().ConvertToDp(this.Activity);

                    ReportAdapter.AddColumn(c);
                }
            }
            else
            {
                // Hand-added columns persist across refreshes and are re-added to each new
                // adapter.
                this.columns.ForEach(c => this.ReportAdapter.AddColumn(c));
            }

            this.rcvReport.SetMinimumWidth(View.Width);


        }

        private void StartUp()
        {

        }

        private void SetControlsAndEvents()
        {
            // These lookups run in OnActivityCreated, after OnCreateView; before this point the
            // recycler views are null, so RefreshReport cannot run earlier.
            this.rcvReport = this.View.FindViewById<RecyclerView>(Resource.Id.rcv_Report);
            this.rcvInfo = this.View.FindViewById<RecyclerView>(Resource.Id.rcv_ReportInfo);
        }

        async public Task<bool> RefreshReport(C criteria)
        {
            // Retrieve report and pass to adapter
            var report = await this.GetReport(criteria);
            // A new adapter on every call means columns are re-added below and no rows from
            // earlier criteria remain.
            this.ReportAdapter = new ReportRecyclerAdapter<R, C>(report, this.DrillThroughAction, this.DrillThroughActionType, this.CustomRowLayoutId);
            this.ReportInfoAdapter = new ReportInfoRecyclerAdapter();

            //// Create & Set layout manager on recycler view to display the adapter
            // Main Report
            var lyoReport = new LinearLayoutManager(this.Activity) { Orientation = LinearLayoutManager.Vertical };
            this.rcvReport.SetLayoutManager(lyoReport);

            this.rcvReport.SetAdapter(this.ReportAdapter);
            this.rcvReport.HasFixedSize = true;
            this.ReportAdapter.NotifyDataSetChanged();
            // AddColumnsToAdapter targets the adapter created above, so it must come after it.
            AddColumnsToAdapter();

            // Info Report
            var info = await this.GetInfo(criteria);
            // An empty info dictionary hides the info list with Invisible, which keeps its layout
            // space, and leaves the empty adapter in ReportInfoAdapter.
            if (info.Any())
            {
                var lyoInfo = new LinearLayoutManager(this.Activity) { Orientation = LinearLayoutManager.Vertical };
                this.rcvInfo.SetLayoutManager(lyoInfo);
                this.ReportInfoAdapter = new ReportInfoRecyclerAdapter(info);
                this.rcvInfo.SetAdapter(this.ReportInfoAdapter);
                this.ReportInfoAdapter.NotifyDataSetChanged();
                this.rcvInfo.Visibility = ViewStates.Visible;
            }
            else
            {
                this.rcvInfo.Visibility = ViewStates.Invisible;
            }

            // Returns true whenever it completes; errors propagate as exceptions to the caller,
            // which decides how to report them.
            return true;
        }
    }
}
