/*
 * Shows the contracts in ContractCustomers as a vertical list and hands the one the user taps to
 * ContractSelected subscribers, then closes. Callers fill ContractCustomers before the dialog
 * resumes. Each OnResume builds a fresh OrderContractAdapter over that same list, so the list's
 * contents at that moment are what appears.
 */
using Android.OS;
using Android.App;
using Android.Locations;
using Android.Util;
using Android.Views;
using Android.Widget;
using OnScreen.Signature;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Adapters;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.UI.Order
{
    // Kullanıcının sipariş yapacağı müşteriye ait sözleşmelerin listelendiği yer
    public class OrderContractDialog : BaseDialogFragment
    {
        public event EventHandler<CUS.ContractCustomer> ContractSelected;
        protected virtual void OnContractSelected(CUS.ContractCustomer contractCustomer)
        {
            ContractSelected?.Invoke(this, contractCustomer);
        }

        Android.Support.V7.Widget.RecyclerView rcvContract;

        private OrderContractAdapter ContractAdapter { get; set; }

        public List<CUS.ContractCustomer> ContractCustomers { get; private set; } = new List<CUS.ContractCustomer>();

        public OrderContractDialog() : base() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_CyrivexMobile_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without a parent; the dialog fragment attaches the returned view itself.
            View view = inflater.Inflate(Resource.Layout.dialog_order_contract, null);

            rcvContract = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.rcvDialogOrderContract);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            StartUp();
        }

        private void StartUp()
        {
            // The adapter keeps this list by reference rather than taking a copy of its items.
            ContractAdapter = new OrderContractAdapter(this.ContractCustomers);
            ContractAdapter.ItemClick += ContractAdapter_ItemClick;
            // A vertical, non-reversed linear layout puts the contracts top to bottom in list
            // order.
            rcvContract.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this.Activity, Android.Support.V7.Widget.LinearLayoutManager.Vertical, false));
            rcvContract.SetAdapter(ContractAdapter);
        }

        private void ContractAdapter_ItemClick(object sender, CUS.ContractCustomer e)
        {
            this.OnContractSelected(e);

            // Dismiss runs after OnContractSelected, so subscribers have handled the choice before
            // the dialog closes.
            Dismiss();
        }
    }
}
