/*
 * Sets up the DSR report screen with a filter panel. The filter has a unit spinner and an
 * include-tax checkbox, and both write straight into the shared Criteria as the user changes them.
 * The route, culture and starting unit are filled in when the filter view is created, so the
 * criteria are complete before any interaction.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PRD;
using ZenviRo.Droid.ControlLibrary;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Reporting.Reports;
using System.Linq;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    [Activity(Label = "@string/DsrReportActivity_Title",
               WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class DsrReportActivity : ReportBaseActivity<DsrReportItem, DsrReportCriteria>
    {
        protected override bool HasFilter
        {
            get { return true; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The callback receives the inflated filter view, and every control lookup and
            // criteria default happens inside it.
            SetAndInitializeFilterView(Resource.Layout.app_reports_dsr_filter, v =>
            {
                var unitSpinner = v.FindViewById<TELREVIOSpinner>(Resource.Id.app_reports_dsr_filter_unit_spinner);

                var units = Unit.RetrieveAll();
                // An extra entry with id 99 is appended, labelled with the currency code, so that
                // it can pass the id filter below.
                units.Add(new Unit() { IdUnit = 99, DsUnit = Parameters.DsCurrencyCode, DsUnitShort = Parameters.DsCurrencyCode });

                unitSpinner.DataBind(v.Context, units.Where(u => u.IdUnit.In(99, 14, 4)), "DsUnit", "IdUnit", false, "Units");
                unitSpinner.SetItemSelectedEvent<Unit>(e =>
                {
                    Criteria.IdUnit = e;
                });

                var InclFiscalCheckbox = v.FindViewById<CheckBox>(Resource.Id.app_reports_dsr_filter_incl_fiscal);
                InclFiscalCheckbox.CheckedChange += (s, e) => { Criteria.FlIncludeTax = e.IsChecked; };

                // Reads the spinner's selection after binding, so IdUnit has a value even if the
                // user never touches the spinner.
                Criteria.IdUnit = unitSpinner.SelectedItem<Unit>().IdUnit;
                Criteria.IdRoute = Agent.IdRoute;
                Criteria.DsCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            });
        }
    }
}
