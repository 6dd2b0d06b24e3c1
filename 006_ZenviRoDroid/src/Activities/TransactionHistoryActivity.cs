/*
 * Shows a customer's recent payments and another list of transaction history in two collapsible
 * sections. StartUp reads the customer id from the intent and loads both lists from
 * TransactionHistory. It then shows a "no data" panel, hides one empty section, or fills each
 * non-empty section with a TransactionHistoryAdapter. Tapping a section header collapses or
 * expands that section's body and updates its dropdown icon.
 */
using System.Linq;

using ACC;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.Activities {

    /// <summary>
    ///   The screen for displaying the transaction history
    /// </summary>
    [Activity(Label = "@string/TransactionHistoryActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
               WindowSoftInputMode = SoftInput.StateHidden)]
    public class TransactionHistoryActivity : BaseActivity {

        #region Controls

        private LinearLayout llLastPayments;
        private LinearLayout llLastPaymentsChild;
        private ImageView ivLastPaymentsDropdown;
        private LinearLayout llUnclosedInvoices;
        private LinearLayout llUnclosedInvoicesChild;
        private ImageView ivUnclosedInvoicesDropdown;

        private RecyclerView rcvLastPayments;
        private RecyclerView rcvUnclosedInvoices;
        private LinearLayout llNoData;
        private ScrollView svRoot;

        #endregion

        #region Constants

        /// <summary>
        /// Intent key for the customer whose history is shown. Without it the id is 0.
        /// </summary>
        public const string IdCustomerLongKey = "TransactionHistoryActivityIdCustomerLongKey";

        #endregion

        #region Properties

        /// <summary>
        /// Read once in StartUp and used for both queries.
        /// </summary>
        private long IdCustomer { get; set; }

        #endregion

        #region Lifecycle

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TransactionHistoryActivity);

            SetControlsAndEvents();

            StartUp();
        }

        #endregion

        #region Base Settings

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.Orange;

        public override int? ToolbarIconResourceId => Resource.Drawable.Left_Arrow;

        #endregion

        #region Private Methods

        private void SetControlsAndEvents() {
            svRoot = FindViewById<ScrollView>(Resource.Id.svRoot);
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);

            llLastPayments = FindViewById<LinearLayout>(Resource.Id.llLastPayments);
            llLastPaymentsChild = FindViewById<LinearLayout>(Resource.Id.llLastPaymentsChild);
            ivLastPaymentsDropdown = FindViewById<ImageView>(Resource.Id.ivLastPaymentsDropdown);

            llUnclosedInvoices = FindViewById<LinearLayout>(Resource.Id.llUnclosedInvoices);
            llUnclosedInvoicesChild = FindViewById<LinearLayout>(Resource.Id.llUnclosedInvoicesChild);
            ivUnclosedInvoicesDropdown = FindViewById<ImageView>(Resource.Id.ivUnclosedInvoicesDropdown);

            rcvLastPayments = FindViewById<RecyclerView>(Resource.Id.rcvLastPayments);
            // Both lists scroll vertically and are laid out inside the root ScrollView.
            rcvLastPayments.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

            rcvUnclosedInvoices = FindViewById<RecyclerView>(Resource.Id.rcvUnclosedInvoices);
            rcvUnclosedInvoices.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

            llLastPayments.Click += LlLastPayments_Click;
            llUnclosedInvoices.Click += LlUnclosedInvoices_Click;
        }

        private void StartUp() {
            IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);

            var customerPayments = TransactionHistory.RetrieveCustomerPayments(IdCustomer);
            var closedInvoicesActs = TransactionHistory.RetrieveByCustomer(IdCustomer);

            // When both lists are empty, the scroll view is hidden in favour of the no-data panel,
            // and the method stops before any adapter is created.
            if (!customerPayments.Any() && !closedInvoicesActs.Any()) {
                llNoData.Visibility = Android.Views.ViewStates.Visible;
                svRoot.Visibility = Android.Views.ViewStates.Gone;
                return;
            }

            llNoData.Visibility = Android.Views.ViewStates.Gone;
            svRoot.Visibility = Android.Views.ViewStates.Visible;

            // Each section is handled on its own. An empty list hides its whole header-and-body
            // block, so at most one section can disappear here.
            if (!customerPayments.Any()) {
                llLastPayments.Visibility = Android.Views.ViewStates.Gone;
            } else {
                // The boolean passed to TransactionHistoryAdapter is false for payments and true
                // for the second list.
                TransactionHistoryAdapter lastPaymentsAdapter = new TransactionHistoryAdapter(customerPayments, false);
                rcvLastPayments.SetAdapter(lastPaymentsAdapter);

            }

            if (!closedInvoicesActs.Any()) {
                llUnclosedInvoices.Visibility = Android.Views.ViewStates.Gone;
            } else {
                TransactionHistoryAdapter closedInvoicesActsAdapter = new TransactionHistoryAdapter(closedInvoicesActs, true);
                rcvUnclosedInvoices.SetAdapter(closedInvoicesActsAdapter);
            }

        }

        private void LlUnclosedInvoices_Click(object sender, System.EventArgs e) {
            // Each header toggles only its own child layout and passes its own dropdown icon.
            llUnclosedInvoicesChild.CollapseOrExpandView(ivUnclosedInvoicesDropdown);
        }

        private void LlLastPayments_Click(object sender, System.EventArgs e) {
            llLastPaymentsChild.CollapseOrExpandView(ivLastPaymentsDropdown);
        }

        #endregion
    }
}
