/*
 * Renders each contract-customer pairing as one row of a RecyclerView and reports which pairing
 * was tapped. A tap goes from the row view to OrderContractViewHolder, which raises the row's
 * index. The adapter turns that index into the matching entry of ContractCustomers and raises its
 * own ItemClick. Binding looks up the contract's payer and that payer's customer to add a title to
 * the contract number. For non-cash payment types, binding also finds the credit limit and
 * exposure for the contract's credit control area.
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
using System.Linq;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderContractAdapter : RecyclerView.Adapter
    {
        public event EventHandler<CUS.ContractCustomer> ItemClick;
        protected virtual void OnItemClick(CUS.ContractCustomer contractCustomer)
        {
            ItemClick?.Invoke(this, contractCustomer);
        }

        /// <summary>
        /// Holds the list passed to the constructor by reference, so items the owner adds to or
        /// removes from that list show up here on the next count or bind.
        /// </summary>
        public List<CUS.ContractCustomer> ContractCustomers { get; private set; }

        public OrderContractAdapter(List<CUS.ContractCustomer> contractCustomers)
            : base()
        {
            // A null list is refused here, so ItemCount never has to guard against null.
            if (contractCustomers == null) throw new ArgumentNullException(nameof(contractCustomers));

            this.ContractCustomers = contractCustomers;
        }

        public override int ItemCount { get { return this.ContractCustomers.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var contractCustomer = ContractCustomers[position];
            // The holder always comes from OnCreateViewHolder below, so the cast yields an
            // OrderContractViewHolder.
            var resultHolder = holder as OrderContractViewHolder;
            var context = resultHolder.ItemView.Context;
            
            var payer = CUS.ContractCustomer.RetrivePayerByIdContract(contractCustomer.IdContract);
            var customer = CUS.Customer.GetInstance(payer?.IdCustomer);
            var customerDsTitle = customer?.DsTitle;

            // A blank title adds nothing; for example contract "K-7" with title "North Depot"
            // shows "K-7 - North Depot", and with no title just "K-7".
            resultHolder.tvContractNo.Text = contractCustomer.Contract.DsCommercialContract + (string.IsNullOrWhiteSpace(customerDsTitle) ? "" : " - " + customerDsTitle);
            resultHolder.tvContractCategory.Text = string.Join(", ", contractCustomer.Contract.ContractAssortmentListCategories.Select(x => x.DsCategory).ToList());
            // An empty join, which comes from a contract with no categories, hides the category
            // line instead of leaving a blank gap.
            resultHolder.tvContractCategory.Visibility = string.IsNullOrWhiteSpace(resultHolder.tvContractCategory.Text) ? ViewStates.Gone : ViewStates.Visible;
            resultHolder.tvContractDescription.Text = contractCustomer.Contract.DsPeriod;

            var dialogContractPriceListTypeCreditLimit = context.GetString(Resource.String.DialogContractPriceListTypeCreditLimit);
            var dialogContractCreditExposureDueDays = context.GetString(Resource.String.DialogContractCreditExposureDueDays);

            // These defaults are what a cash contract shows: limit 0, exposure 0 and due days "0".
            decimal creditLimit = 0;
            decimal exposure = 0;
            string dueDays = "0";

            if (contractCustomer.PaymentType != ACC.PaymentTypes.Cash)
            {
                var contract = contractCustomer.Contract;

                // Like the title lookup above, a missing payer or customer leaves limit and
                // exposure at 0.
                var payerCus = CUS.ContractCustomer.RetrivePayerByIdContract(contract.IdContract);
                var cus = CUS.Customer.GetInstance(payerCus?.IdCustomer);
                // Only the credit entry whose control area equals the contract's is used; if none
                // matches, limit and exposure stay 0.
                var customerCredit = cus?.CustomerCredits.FirstOrDefault(cc => cc.DsCreditControlArea.Equals(contract.DsCreditControlArea));

                creditLimit = customerCredit?.MtCreditLimit ?? 0;
                exposure = customerCredit?.MtExposure ?? 0;
                // A missing contract or due-days value becomes 0 through GetValueOrDefault, so the
                // text is "0" rather than empty.
                dueDays = (contractCustomer?.Contract?.MtDueDays).GetValueOrDefault().ToString();
            }

            // The price list type goes in as the first format argument and the credit limit as the
            // second; a blank type shows as "-".
            resultHolder.tvContractPriceListTypeCreditLimit.Text = string.Format(dialogContractPriceListTypeCreditLimit,
                (string.IsNullOrWhiteSpace(contractCustomer.Contract.DsPriceListType) ? "-" : contractCustomer.Contract.DsPriceListType),
                creditLimit
                );
            resultHolder.tvContractCreditExposureDueDays.Text = string.Format(dialogContractCreditExposureDueDays,
                exposure,
                dueDays                
                );
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var viewR = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.dialog_order_contract_item, parent, false);
            var viewHolder = new OrderContractViewHolder(viewR);
            // The index is the holder's AdapterPosition; negative values are dropped so the lookup
            // never goes out of range.
            viewHolder.ItemClick += (s, e) => { if (e >= 0) OnItemClick(ContractCustomers[e]); };
            return viewHolder;
        }

        internal class OrderContractViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            protected virtual void OnItemClick(int index)
            {
                ItemClick?.Invoke(this, index);
            }

            public TextView tvContractNo { get; set; }
            public TextView tvContractCategory { get; set; }
            public TextView tvContractDescription { get; set; }
            public TextView tvContractPriceListTypeCreditLimit { get; set; }
            public TextView tvContractCreditExposureDueDays { get; set; }

            /// <summary>
            /// View ids are resolved once here and reused every time this holder is rebound to
            /// another row.
            /// </summary>
            public OrderContractViewHolder(Android.Views.View view) : base(view)
            {
                tvContractNo = view.FindViewById<TextView>(Resource.Id.tvContractNo);
                tvContractCategory = view.FindViewById<TextView>(Resource.Id.tvContractCategory);
                tvContractDescription = view.FindViewById<TextView>(Resource.Id.tvDescription);
                tvContractPriceListTypeCreditLimit = view.FindViewById<TextView>(Resource.Id.tvPriceListTypeCreditLimit);
                tvContractCreditExposureDueDays = view.FindViewById<TextView>(Resource.Id.tvCreditExposureDueDays);

                // AdapterPosition is -1 while a layout pass is pending; the adapter ignores such
                // taps.
                this.ItemView.Click += (s, e) => OnItemClick(AdapterPosition);
            }
        }
    }
}
