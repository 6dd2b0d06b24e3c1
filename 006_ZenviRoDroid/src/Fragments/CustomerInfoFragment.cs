/*
 * Fills a customer header card from the Customer passed to the constructor: id, signboard,
 * address, channel group and, unless disabled, a balance line. OnCreateView only inflates the
 * layout. The views are looked up and filled later in OnActivityCreated, once View exists, by
 * SetControlsAndEvents followed by StartUp.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using System;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Fragments
{
    public class CustomerInfoFragment : Fragment
    {
        private ImageView ivBackground { get; set; }

        private RoundedImageView ivThumbnail { get; set; }

        private TextView txvIdCustomer { get; set; }

        private TextView txvSignboard { get; set; }

        private TextView txvAddress { get; set; }

        private TextView txvChannel { get; set; }

        private TextView txvBalance { get; set; }

        /// <summary>
        /// Set only by the constructor and dereferenced in StartUp, so the fragment needs to be
        /// built through that constructor with a non-null customer.
        /// </summary>
        private CUS.Customer SelectedCustomer { get; set; }

        private bool ShowBalance { get; set; }

        /// <summary>
        /// showBalance defaults to true; passing false makes StartUp hide the balance view instead
        /// of filling it.
        /// </summary>
        public CustomerInfoFragment(CUS.Customer customer, bool showBalance = true)
        {
            SelectedCustomer = customer;
            ShowBalance = showBalance;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.CustomerInfoControl, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            SetControlsAndEvents();
            StartUp();
        }

        private void SetControlsAndEvents()
        {
            // View is the root returned by OnCreateView, which is why these lookups wait until
            // OnActivityCreated.
            ivBackground = View.FindViewById<ImageView>(Resource.Id.ivCustomerInfoBackground);
            ivThumbnail = View.FindViewById<RoundedImageView>(Resource.Id.ivCustomerInfoImage);
            txvIdCustomer = View.FindViewById<TextView>(Resource.Id.txvCustomerInfoIdCustomer);
            txvSignboard = View.FindViewById<TextView>(Resource.Id.txvCustomerInfoSignboard);
            txvAddress = View.FindViewById<TextView>(Resource.Id.txvCustomerInfoAddress);
            txvChannel = View.FindViewById<TextView>(Resource.Id.txvCustomerInfoChannel);
            txvBalance = View.FindViewById<TextView>(Resource.Id.txvCustomerInfoBalance);
        }

        private async void StartUp()
        {
            // The ARGB string gives white with 0x99 alpha, which draws a semi-transparent border
            // around the thumbnail.
            ivThumbnail.BorderColor = (int)Color.ParseColor("#99ffffff");
            ivThumbnail.BorderWidth = 6;

            txvIdCustomer.Text = SelectedCustomer.IdCustomer.ToString();
            txvAddress.Text = SelectedCustomer.DsAddress;
            txvSignboard.Text = SelectedCustomer.DsSignboard;
            txvChannel.Text = SelectedCustomer.DsChannelGroup;
            if (ShowBalance)
            {
                // Passes the fixed text "0.00" together with CurrencySymbol to With on the
                // resource string. No balance value is read from the customer.
                txvBalance.Text = GetString(Resource.String.customerInfoFragment_balance).With("0.00", CurrencySymbol);
            }
            else
            {
                txvBalance.Visibility = ViewStates.Gone;
            }
        }
    }
}
