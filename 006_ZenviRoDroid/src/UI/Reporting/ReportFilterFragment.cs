/*
 * Provides the filter screen: a shared layout with a scroll view, a Show button and a progress
 * bar, into which a report-specific layout is inflated. The host sets ReportFilterFragmentLayout
 * and SetControlsAndEventsAction before the fragment's activity is created, and the callback then
 * wires the inflated controls. A button tap raises ShowReport, and the host toggles the button and
 * the progress bar with ShowLoading and HideLoading.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportFilterFragment<C> : Android.Support.V4.App.Fragment where C : new()
    {
        private Button btnShowReport;
        private ProgressBar prgLoadingBar;
        private ScrollView swMain;
        private LayoutInflater inflater;

        public Action<View> SetControlsAndEventsAction;
        public event EventHandler ShowReport;

        private void OnShowReport()
        {
            if (ShowReport != null)
                ShowReport(this, EventArgs.Empty);
        }

        public int ReportFilterFragmentLayout { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Kept so the report-specific layout can be inflated later in OnActivityCreated.
            this.inflater = inflater;
            return this.inflater.Inflate(Resource.Layout.ReportFilterLayout, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            SetControlsAndEvents();
            StartUp();
        }

        private void SetControlsAndEvents()
        {
            this.swMain = View.FindViewById<ScrollView>(Resource.Id.svw_Main);

            if (this.SetControlsAndEventsAction != null)
            {
                // With attachToRoot true, Inflate returns swMain itself, so the callback receives
                // the scroll view that holds the filter controls.
                var viewToAdd = inflater.Inflate(ReportFilterFragmentLayout, swMain, true);
                this.SetControlsAndEventsAction(viewToAdd);
            }

            this.btnShowReport = View.FindViewById<Button>(Resource.Id.btn_ReportFilter_ShowReport);
            this.btnShowReport.Click += BtnShowReport_Click;

            this.prgLoadingBar = View.FindViewById<ProgressBar>(Resource.Id.prgLoadingBar);
        }

        private void BtnShowReport_Click(object sender, EventArgs e)
        {
            OnShowReport();
        }

        private void StartUp()
        {

        }

        public void ShowLoading()
        {
            // Hiding the button during a load stops further taps from raising ShowReport again;
            // Invisible keeps the layout from shifting.
            this.btnShowReport.Visibility = ViewStates.Invisible;
            this.prgLoadingBar.Visibility = ViewStates.Visible;
        }

        public void HideLoading()
        {
            this.btnShowReport.Visibility = ViewStates.Visible;
            this.prgLoadingBar.Visibility = ViewStates.Invisible;
        }
    }
}
