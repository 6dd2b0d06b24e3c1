/*
 * Defines the report screens built on ReportBaseActivity, each fixing its row item and criteria
 * type. The sales history and VDoc reports inflate a filter layout and wire every control so that
 * each change writes straight into the shared Criteria object. They set default date ranges and a
 * drill-through that opens the matching detail report with criteria built from the tapped row and
 * the current filters. The sales history report also checks criteria before running, and the
 * remaining activities only set a title, a row layout or nothing beyond the base setup.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using ZenviRo.Droid.Reporting;
using REP = PRM;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Views;
using Android.Graphics;
using Android.Content;
using ZenviRo.Droid.ControlLibrary;
using Android.Views;
using ZenviRo.Droid.Dialogs;
using Android.Util;
using Android.Content.PM;
using Android.Locations;
using ZenviRo.Droid.Reporting.Reports;
using Android.Support.Design.Widget;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    /// <summary>
    /// Keeping the activity across screen-size and orientation changes means Criteria and the wired
    /// filter view survive rotation without a restart.
    /// </summary>
    [Activity(Label = "@string/SalesHistoryReportActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SalesHistoryReportActivity : ReportBaseActivity<SalesHistoryReportItem, SalesHistoryReportCriteria>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The filter layout is inflated by the base class and passed to LoadReportFilters,
            // which binds its controls to Criteria.
            SetAndInitializeFilterView(Resource.Layout.view_sales_history_report_filter, LoadReportFilters);
            // The lambda reads Criteria when a row is drilled into, so the detail report gets the
            // tax flag, unit and promotion selected at that moment, together with the row's order
            // and invoice ids.
            SetDrillThroughAction<SalesHistoryDetailReportActivity>(item => new SalesHistoryDetailReportCriteria
            {
                IdOrder = item.IdOrder,
                IdInvoice = item.IdInvoice,
                FlIncludeTax = Criteria.FlIncludeTax,
                IdUnit = Criteria.IdUnit,
                IdPromotion = Criteria.IdPromotion,
                DsCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName
            });
            // ValidateCriteria is handed to the base class, which can use its result to block a
            // run with too few filters.
            SetCriteriaValidation(ValidateCriteria);

            // Restricts the report to the signed-in agent's route; no filter control changes this
            // value.
            Criteria.IdRoute = Global.Agent.IdRoute;
        }

        protected override bool HasFilter { get { return true; } }

        private void LoadReportFilters(View v)
        {
            v.FindViewById<TextView>(Resource.Id.tvCustomer).Click += LoadCustomer;
            DateRangeView dvOrderDateView = v.FindViewById<DateRangeView>(Resource.Id.dvOrderDate);
            dvOrderDateView.DateFromSelected += DvOrderDateView_DateFromSelected;
            dvOrderDateView.DateToSelected += DvOrderDateView_DateToSelected;
            dvOrderDateView.DateFromCleared += DvOrderDateViewDateFromCleared;
            dvOrderDateView.DateToCleared += DvOrderDateViewDateToCleared;
            // Order dates default to the last seven days: from today minus seven days to today,
            // with time at midnight.
            dvOrderDateView.DtFrom = DateTime.Today.AddDays(-7);
            dvOrderDateView.DtTo = DateTime.Today;
            // Criteria is copied from the view explicitly, so it matches the shown range whether
            // or not setting DtFrom and DtTo raises the selected events.
            Criteria.DtOrderFrom = dvOrderDateView.DtFrom;
            Criteria.DtOrderTo = dvOrderDateView.DtTo;
            DateRangeView dvDlvDateView = v.FindViewById<DateRangeView>(Resource.Id.dvDlvDate);
            dvDlvDateView.DateFromSelected += dvDlvDateView_DateFromSelected;
            dvDlvDateView.DateToSelected += dvDlvDateView_DateToSelected;
            dvDlvDateView.DateFromCleared += dvDlvDateView_DateFromCleared;
            dvDlvDateView.DateToCleared += dvDlvDateView_DateToCleared;
            // Delivery and invoice ranges get no defaults here; Criteria takes whatever the views
            // currently hold, possibly null.
            Criteria.DtDeliveryFrom = dvDlvDateView.DtFrom;
            Criteria.DtDeliveryTo = dvDlvDateView.DtTo;
            DateRangeView dvInvoiceDateView = v.FindViewById<DateRangeView>(Resource.Id.dvInvoiceDate);
            dvInvoiceDateView.DateFromSelected += DvInvoiceDateView_DateFromSelected;
            dvInvoiceDateView.DateToSelected += DvInvoiceDateView_DateToSelected;
            dvInvoiceDateView.DateFromCleared += DvInvoiceDateView_DateFromCleared;
            dvInvoiceDateView.DateToCleared += DvInvoiceDateView_DateToCleared;
            Criteria.DtInvoiceFrom = dvInvoiceDateView.DtFrom;
            Criteria.DtInvoiceTo = dvInvoiceDateView.DtTo;
            // Each keystroke replaces DsOrderNo with the full current text.
            v.FindViewById<EditText>(Resource.Id.etOrderNo).TextChanged += DoNoEntryChanged;

            // Data bind spinners
            TELREVIOSpinner docStatusSpinner = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnStatus);
            // The spinner lists the document statuses defined on the criteria type and writes the
            // chosen IdStatus into Criteria.
            docStatusSpinner.DataBind(this, SalesHistoryReportCriteria.DocumentStatuses, nameof (SalesHistoryReportCriteria.DocumentStatusItem.DsStatus), @"IdStatus", true, GetString(Resource.String.DocumentStatusAll));
            docStatusSpinner.SetItemSelectedEvent<SalesHistoryReportCriteria.DocumentStatusItem>(id => { Criteria.IdStatus = id; });

            TELREVIOSpinner promotionSpinner = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnPromotion);
            promotionSpinner.DataBind(this, REP.Promotion.RetrieveAll(), nameof (REP.Promotion.DsPromotion), @"IdPromotion", true, GetString(Resource.String.Promotion_All));
            promotionSpinner.SetItemSelectedEvent<REP.Promotion>(id => { Criteria.IdPromotion = id; });

            TELREVIOSpinner spnUnit = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnUnit);
            // Unlike the other spinners this one is bound with false and a default-unit label
            // instead of an "all" entry.
            spnUnit.DataBind(v.Context, PRD.Unit.RetrieveAll(), nameof(PRD.Unit.DsUnit), @"IdUnit", false, GetString(Resource.String.Unit_Default));
            spnUnit.SetItemSelectedEvent<PRD.Unit>(e => { Criteria.IdUnit = e; });
            // The unit shown first in the spinner is copied into Criteria at once, so a unit is
            // set before the user touches the control.
            Criteria.IdUnit = spnUnit.SelectedItem<PRD.Unit>().IdUnit;

            // Misc Controls
            CheckBox cbIncludeTax = v.FindViewById<CheckBox>(Resource.Id.checkbox_include_tax);
            // The handler is attached before Checked is set, so if the layout starts unchecked the
            // change fires and copies true into FlIncludeTax.
            cbIncludeTax.CheckedChange += CbIncludeTaxCheckedChanged;
            cbIncludeTax.Checked = true;
            Criteria.DsCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Opens the customer picker and updates both Criteria and the tapped label from the
        /// dialog's result.
        /// </summary>
        private void LoadCustomer(object s, EventArgs e)
        {
            TextView senderTextView = s as TextView;
            CustomerSelectDialog d = new CustomerSelectDialog();

            d.FilterApplied += (sender, arg) => {
                Criteria.IdCustomer = arg.IdCustomer;
                // If no customer is found for the id, the label text becomes null while IdCustomer
                // keeps the chosen id.
                senderTextView.Text = CUS.Customer.GetInstance(arg.IdCustomer)?.DsTitle;
            };

            // Reset removes the customer filter and shows the "all customers" label again.
            d.Reset += (sender, arg) => {
                Criteria.IdCustomer = null;
                senderTextView.Text = GetString(Resource.String.Customer_All);
            };

            d.Show(SupportFragmentManager, "dialog");
        }

        #region Evenet Handlers
        private void DvInvoiceDateView_DateToCleared(object s, EventArgs e) { Criteria.DtInvoiceTo = null; }
        private void DvInvoiceDateView_DateFromCleared(object s, EventArgs e) { Criteria.DtInvoiceFrom = null; }
        private void DvInvoiceDateView_DateToSelected(object s, DateTime e) { Criteria.DtInvoiceTo = e; }
        private void DvInvoiceDateView_DateFromSelected(object s, DateTime e) { Criteria.DtInvoiceFrom = e; }
        private void dvDlvDateView_DateToCleared(object s, EventArgs e) { Criteria.DtDeliveryTo = null; }
        private void dvDlvDateView_DateFromCleared(object s, EventArgs e) { Criteria.DtDeliveryFrom = null; }
        private void dvDlvDateView_DateToSelected(object s, DateTime e) { Criteria.DtDeliveryTo = e; }
        private void dvDlvDateView_DateFromSelected(object s, DateTime e) { Criteria.DtDeliveryFrom = e; }
        private void DvOrderDateViewDateToCleared(object s, EventArgs e) { Criteria.DtOrderTo = null; }
        private void DvOrderDateViewDateFromCleared(object s, EventArgs e) { Criteria.DtOrderFrom = null; }
        private void DvOrderDateView_DateToSelected(object s, DateTime e) { Criteria.DtOrderTo = e; }
        private void DvOrderDateView_DateFromSelected(object s, DateTime e) { Criteria.DtOrderFrom = e; }
        /// <summary>
        /// The text changes on every edit, so an order number typed then deleted leaves an empty
        /// string, not null.
        /// </summary>
        private void DoNoEntryChanged(object s, Android.Text.TextChangedEventArgs e) { Criteria.DsOrderNo = e.Text.ToString(); }
        #endregion Evenet Handlers

        #region Spinner Event Handlers
        private void DocStatusSpinnerItemChanged(Int64? id)
        {
            Criteria.IdStatus = id;
        }

        private void PromotionSpinnerItemChanged(Int64? id)
        {
            Criteria.IdPromotion = id;
        }
        #endregion Spinner Event Handlers

        #region CheckBox Event Handlers
        private void UnitSpinnerItemChanged(Int64? e)
        {
            Criteria.IdUnit = e;
        }

        private void CbIncludeTaxCheckedChanged(object s, CompoundButton.CheckedChangeEventArgs e)
        {
            Criteria.FlIncludeTax = e.IsChecked;
        }
        #endregion CheckBox Event Handlers

        /// <summary>
        /// Returns true for a null criteria object; otherwise it requires at least one of the six
        /// dates or a non-blank order number.
        /// </summary>
        private bool ValidateCriteria(SalesHistoryReportCriteria c)
        {
            bool hasCriteria = true;

            if (c != null)
            {
                // if no date range specified and no Order No
                if (!c.DtDeliveryFrom.HasValue
                    && !c.DtDeliveryTo.HasValue
                    && !c.DtOrderFrom.HasValue
                    && !c.DtOrderTo.HasValue
                    && !c.DtInvoiceFrom.HasValue
                    && !c.DtInvoiceTo.HasValue
                    && string.IsNullOrWhiteSpace(c.DsOrderNo))
                {
                    ControlUtils.NotificationShow(this, GetString(Resource.String.MissingCriteria_Msg), GetString(Resource.String.Warning_Image_Description));
                    hasCriteria = false;

                }
            }

            return hasCriteria;
        }
    }



    [Activity(Label = "TestDetailReport", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class TestDetailReportActivity : ReportBaseActivity<TestReportDetailItem, TestReportDetailCriteria>
    {
        /// <summary>
        /// A detail report with no filter or drill-through; only its title is set from resources.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetTitle(GetString(Resource.String.TestDetail_Description));
        }
    }



    [Activity(WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "@string/CashOrderReportActivity_Title")]
    public class CashOrderReportActivity : ReportBaseActivity<CashOrderReportItem, CashOrderReportCriteria>
    {
        /// <summary>
        /// Relies entirely on the base activity for its layout, data and behaviour.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }



    [Activity(Label = "TestReport", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class TestReportActivity : ReportBaseActivity<TestReportItem, TestReportCriteria>
    {
        protected override bool HasFilter { get { return true; } }

        /// <summary>
        /// Sets the title and swaps the default row layout for a custom one used to render each
        /// TestReportItem.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetTitle(GetString(Resource.String.Test_Description));
            SetCustomRowLayout(Resource.Layout.view_pldate_report_row_item);
        }
    }



    [Activity(Label = "@string/VdocDetailReportActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class VDocDetailReportActivity : ReportBaseActivity<VDocDetailReportItem, VDocDetailReportCriteria>
    {
        /// <summary>
        /// The drill-through target of VDocReportActivity; it receives its criteria from there and
        /// adds nothing to the base setup.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }



    [Activity(Label = "@string/VdocReportActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class VDocReportActivity : ReportBaseActivity<VDocReportItem, VDocReportCriteria>
    {
        protected override bool HasFilter { get { return true; } }

        /// <summary>
        /// Builds the document report filter: document type, unit and status spinners, a tax
        /// checkbox and a document date range, each writing into Criteria.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetAndInitializeFilterView(Resource.Layout.view_vdoc_report_filter, v =>
            {
                TELREVIOSpinner spnDocType = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnDocumentType);
                spnDocType.DataBind(this, VDO.DocumentType.RetrieveAll(), nameof(VDO.DocumentType.DsDocumentType), @"IdDocumentType", true, GetString(Resource.String.DocumentType_All));
                spnDocType.SetItemSelectedEvent<VDO.DocumentType>(id => { Criteria.IdDocumentType = id; });

                TELREVIOSpinner spnUnit = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnUnit);
                // Here the unit spinner offers an "all units" entry and no unit is copied into
                // Criteria until the user picks one.
                spnUnit.DataBind(this, PRD.Unit.RetrieveAll(), nameof(PRD.Unit.DsUnit), @"IdUnit", true, GetString(Resource.String.Unit_All));
                spnUnit.SetItemSelectedEvent<PRD.Unit>(id => { Criteria.IdUnit = id; });

                TELREVIOSpinner spnTransactionStatus = v.FindViewById<TELREVIOSpinner>(Resource.Id.spnStatus);
                spnTransactionStatus.DataBind(this, VDO.TransactionStatus.RetrieveAll(), nameof(VDO.TransactionStatus.DsTransactionStatus), @"IdTransactionStatus", true, GetString(Resource.String.TransactionStatus_All));
                spnTransactionStatus.SetItemSelectedEvent<VDO.TransactionStatus>(id => { Criteria.IdStatus = id; });

                CheckBox checkBox = v.FindViewById<CheckBox>(Resource.Id.checkbox_include_tax);
                // No initial value is copied from the checkbox, so FlIncludeTax keeps the
                // criteria's own default until the user toggles it.
                checkBox.CheckedChange += (s, e) => Criteria.FlIncludeTax = e.IsChecked;

                DateRangeView drvDocDate = v.FindViewById<DateRangeView>(Resource.Id.dvDocDate);
                drvDocDate.DateFromSelected += (s, e) => Criteria.DtFrom = e;
                drvDocDate.DateToSelected += (s, e) => Criteria.DtTo = e;
                drvDocDate.DateFromCleared += (s, e) => Criteria.DtFrom = null;
                drvDocDate.DateToCleared += (s, e) => Criteria.DtTo = null;
                // Document dates default to the last seven days, and Criteria is copied from the
                // view just below.
                drvDocDate.DtFrom = DateTime.Today.AddDays(-7);
                drvDocDate.DtTo = DateTime.Today;
                Criteria.DtFrom = drvDocDate.DtFrom;
                Criteria.DtTo = drvDocDate.DtTo;
            });

            
            // The detail report gets the tapped row's transaction id plus the unit and tax flag in
            // effect when the row is tapped.
            SetDrillThroughAction<VDocDetailReportActivity>(item => new VDocDetailReportCriteria
            {
                IdTransaction = item.IdTransaction,
                IdUnit = Criteria.IdUnit,
                FlIncludeTax = Criteria.FlIncludeTax
            });
            
            // Scopes the report to the signed-in agent and that agent's dealer, independent of any
            // filter control.
            Criteria.IdDealer = Global.Agent.IdDealer;
            Criteria.IdAgent = Global.Agent.IdAgent;
        }
    }
}
