/*
 * Prepares the POS transaction report by putting the customer ids from the calendar into the
 * criteria and recording the UI language code. When that list is null or empty, the report still
 * opens, and a toast is posted on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Reporting.Reports;
using PRD;
using ZenviRo.Droid.ControlLibrary;
using System.Globalization;
using CUS;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    [Activity(Label = "@string/PosTransactionReportActivity_Title",
             WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PosTransactionReportActivity : ReportBaseActivity<PosTransactionReportItem, PosTransactionReportCriteria>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A null result leaves IdCustomers null, and a customer without an id contributes 0 to
            // the list.
            this.Criteria.IdCustomers = CUS.Customer.RetrieveCustomersFromZCalendar()?.Select(x => x.IdCustomer.GetValueOrDefault()).ToList();
            // This is the two-letter language code of the current culture, for example "en".
            this.Criteria.DsCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            // The toast tells that the calendar returned no customers.
            if (this.Criteria.IdCustomers == null || !this.Criteria.IdCustomers.Any())
                this.RunOnUiThread(() =>
            {
                ControlUtils.ShowToast(this, Resource.String.app_reports_pos_transaction_no_customer_calendar);
            });
        }
    }
}
