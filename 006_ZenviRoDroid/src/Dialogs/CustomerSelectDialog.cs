/*
 * Shows a searchable list of customers in a dialog and reports the one the user picks. The list
 * comes from CUS.Customer.RetrieveOnRoute(), narrowed to IdCustomerList, and is loaded once on the
 * first keystroke. Each text change filters it by id, signboard, channel group or address and
 * refreshes the recycler view. Tapping a customer stores its id in ActiveFilter and takes the
 * apply path, which raises FilterApplied and dismisses. Reset clears the stored settings value,
 * raises Reset and then nulls ActiveFilter, so the next read yields a fresh default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;


namespace ZenviRo.Droid.Dialogs
{
    public class CustomerSelectDialog : BaseDialogFragment
    {
        /// <summary>
        /// Cache for AllCustomers: null until first read, then kept for the dialog's life, so later
        /// changes to IdCustomerList do not re-filter it.
        /// </summary>
        private List<CUS.Customer> allCustomers;
        private TextView txvTitle { get; set; }
        private ImageButton btnClose { get; set; }
        private Button btnApplyFilter { get; set; }
        private Button btnResetFilter { get; set; }
        private RecyclerView rcvCustomers { get; set; }
        private EditText txvCustomerTitle { get; set; }
        private CustomerListAdapter CustomerListAdapter { get; set; }
        public event EventHandler<CustomerSelectDialogResult> FilterApplied;
        public event EventHandler Reset;

        private CustomerSelectDialogResult activeFilter;
        public CustomerSelectDialogResult ActiveFilter
        {
            get
            {
                // Lazily builds a default result so ItemClick and OnFilterApplied never read null;
                // after a reset sets it to null, the next read rebuilds it.
                if (activeFilter == null)
                {
                    activeFilter = CustomerSelectDialogResult.GetDefault();
                }
                return activeFilter;
            }
            set
            {
                activeFilter = value;
            }
        }
        private List<CUS.Customer> AllCustomers
        {
            get
            {
                if (allCustomers == null)
                {
                    // An empty IdCustomerList keeps every customer; otherwise only customers whose
                    // id is in the list survive, e.g. a list of {5, 7} keeps customers 5 and 7.
                    allCustomers = CUS.Customer.RetrieveOnRoute()
                        .Where(c => !IdCustomerList.Any() || IdCustomerList.Contains(c.IdCustomer)).ToList();
                }
                return allCustomers;
            }
        }
        /// <summary>
        /// Empty by default, which means no restriction on the loaded customers.
        /// </summary>
        public List<long?> IdCustomerList { get; set; } = new List<long?>();

        public CustomerSelectDialog()
        { }

        /// <summary>
        /// The ids must be supplied before the first search, because AllCustomers caches its result
        /// on first use.
        /// </summary>
        public CustomerSelectDialog(List<long?> idCustomerList)
        {
            IdCustomerList = idCustomerList;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.AppTheme_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.dialog_customer_select, null);

            CustomerListAdapter = new CustomerListAdapter();
            // The adapter starts empty, so no customers are shown until the search text changes.
            CustomerListAdapter.SetAdapterItems(new List<CUS.Customer>());
            CustomerListAdapter.ItemClick += (s, e) =>
            {
                // Sets the picked id, then runs the apply handler with null arguments, so a tap
                // raises FilterApplied and closes the dialog.
                ActiveFilter.IdCustomer = e;
                BtnApplyFilter_Click(null, null);
            };

            btnClose = rootView.FindViewById<ImageButton>(Resource.Id.btnCloseDialog);
            txvTitle = rootView.FindViewById<TextView>(Resource.Id.txvTitle);
            btnApplyFilter = rootView.FindViewById<Button>(Resource.Id.btnApplyFilter);
            btnResetFilter = rootView.FindViewById<Button>(Resource.Id.btnResetFilter);
            txvCustomerTitle = rootView.FindViewById<EditText>(Resource.Id.txvCustomerTitle);
            rcvCustomers = rootView.FindViewById<RecyclerView>(Resource.Id.rcvCustomers);
            rcvCustomers.HasFixedSize = true;
            rcvCustomers.SetLayoutManager(new LinearLayoutManager(Dialog.Context)
            {
                Orientation = LinearLayoutManager.Vertical
            });

            txvCustomerTitle.TextChanged += (sender, e) =>
            {
                // Copies the changed text's characters into a string to use as the pattern for
                // Like.
                var searchPattern = new string(e.Text.ToArray());

                // The id is always tested; each descriptive field is tested only when non-empty,
                // so Like is never called on a null field.
                CustomerListAdapter.SetAdapterItems(
                    AllCustomers
                    .Where(p =>
                    p.IdCustomer.ToString().Like(searchPattern) ||
                    (!string.IsNullOrEmpty(p.DsSignboard) && p.DsSignboard.Like(searchPattern)) ||
                    (!string.IsNullOrEmpty(p.DsChannelGroup) && p.DsChannelGroup.Like(searchPattern)) ||
                    (!string.IsNullOrEmpty(p.DsAddress) && p.DsAddress.Like(searchPattern))
                    ).ToList());

                CustomerListAdapter.NotifyDataSetChanged();
                // Returns to the top so the first match is visible after the list shrinks or
                // grows.
                rcvCustomers.ScrollToPosition(0);
            };

            rcvCustomers.SetAdapter(CustomerListAdapter);

            btnClose.Click += (sender, e) => Dismiss();
            btnApplyFilter.Click += BtnApplyFilter_Click;
            btnResetFilter.Click += BtnResetFilter_Click;
            Startup();

            return rootView;
        }

        private void Startup()
        { }

        /// <summary>
        /// Handlers run before the dialog is dismissed.
        /// </summary>
        private void BtnApplyFilter_Click(object sender, EventArgs e)
        {
            OnFilterApplied();
            Dismiss();
        }

        /// <summary>
        /// The stored settings result is cleared before Reset is raised, and ActiveFilter is nulled
        /// only afterwards, so Reset handlers still see the old ActiveFilter. The dialog stays
        /// open.
        /// </summary>
        private void BtnResetFilter_Click(object sender, EventArgs e)
        {
            ApplicationSettings.CustomerSelectDialogResult = null;
            OnReset();
            ActiveFilter = null;
        }

        protected virtual void OnFilterApplied()
        {
            // Passes ActiveFilter, which is a fresh default if nothing was set or picked.
            if (FilterApplied != null)
            {
                FilterApplied(this, ActiveFilter);
            }
        }

        protected virtual void OnReset()
        {
            if (Reset != null)
            {
                Reset(this, EventArgs.Empty);
            }
        }
    }
}
