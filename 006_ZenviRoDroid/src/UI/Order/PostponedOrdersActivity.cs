/*
 * Lists the orders that were put on hold and lets the user cancel, resume or edit each one, or
 * cancel them all. OnCreate finds the views, then StartUp builds PostponedOrdersAdapter,
 * subscribes to its three button events and calls RefreshOrders. RefreshOrders reloads the
 * postponed orders, hands them to the adapter, rebuilds the options menu and swaps between the
 * list and the no-data panel. Cancel and save each store a copy of the order with FlPostponed and
 * VrFlSent cleared, and cancel also sets IdOrderStatus to 5; a successful save is followed by a
 * refresh. Edit opens OrderActivity and refreshes only when it returns Result.Ok.
 */
using Android.OS;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using OnScreen.Signature;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.UI.Order
{
    // Bekleyen Siparişler Activity Gündem kısmındaki bekletilmiş siparişlere, gidildiğinde açılan activity dir.
    [Activity(Label = "@string/PostponedOrdersActivity_Title", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustPan)]
    public class PostponedOrdersActivity : BaseActivity
    {
        /// <summary>
        /// Starts empty so OnCreateOptionsMenu can read it before the first reload; RefreshOrders
        /// replaces it with a new list each time.
        /// </summary>
        private List<ORD.Order> PostponedOrders { get; set; } = new List<ORD.Order>();

        private PostponedOrdersAdapter postponedOrdersAdapter;

        private RecyclerView rcvPostponedOrders;

        private LinearLayout llNoData;

        /// <summary>
        /// Obtained once per activity instance and matched in OnActivityResult to recognise the
        /// return from the edit screen.
        /// </summary>
        private int EditOrderRequestCode = GlobalEvents.GetNextRequestCode();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_postponed_order);

            // Must run before StartUp, because RefreshOrders uses the list and no-data views found
            // here.
            SetControlsAndEvents();

            StartUp();
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.ic_map_pin_2; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.colorCyrivexMovmentVisitTitle; }  }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.menu_bekleyen_siparisler, menu);

            // With no orders the cancel-all item is hidden; RefreshOrders calls
            // InvalidateOptionsMenu so this check runs again after each reload.
            if (!this.PostponedOrders.Any())
                menu.FindItem(Resource.Id.acceptButton).SetVisible(false);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Tümünü İptal Et Butonuna basıldü
            if (item.ItemId == Resource.Id.acceptButton)
                CancelAll();

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Sipariş Düzenlemeden Geri Dönülmüşse
            if (requestCode == EditOrderRequestCode && (resultCode == Result.Ok))
            {
                // Listeyi Güncelle
                RefreshOrders();
            }
        }

        private void SetControlsAndEvents()
        {
            rcvPostponedOrders = FindViewById<RecyclerView>(Resource.Id.rcvPostponedOrders);
            rcvPostponedOrders.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

            llNoData = FindViewById<LinearLayout>(Resource.Id.includeNoData);
        }

        private void StartUp()
        {
            postponedOrdersAdapter = new PostponedOrdersAdapter(this, this.PostponedOrders);
            // Siparişi İptal Etmek Butonuna Basıldı
            postponedOrdersAdapter.CancelClick += PostponedOrdersAdapter_CancelClick;
            // Siparişi Düzenle Butonuna Basıldı
            postponedOrdersAdapter.EditClick += PostponedOrdersAdapter_EditClick;

            postponedOrdersAdapter.SaveClick += PostponedOrdersAdapter_SaveClick;

            rcvPostponedOrders.SetAdapter(postponedOrdersAdapter);

            RefreshOrders();
        }

        private void RefreshOrders()
        {
            this.PostponedOrders = ORD.Order.RetrievePostponed();
            postponedOrdersAdapter.SetItems(this.PostponedOrders);
            this.InvalidateOptionsMenu();
            // Decides from the adapter's count after SetItems, so an empty result shows the
            // no-data panel and hides the list.
            if(postponedOrdersAdapter.ItemCount == 0)
            {
                rcvPostponedOrders.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvPostponedOrders.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        private void CancelAll()
        {
            ControlUtils.ConfirmShow(this, Resource.String.PostponedOrdersActivity_Cancel_All_Orders_Message, () =>
            {
                bool hasError = false;
                // Orders are saved one at a time; the first failed save shows its error and stops
                // the loop, leaving the remaining orders as they were.
                foreach (var order in this.postponedOrdersAdapter.Orders)
                {
                    var cancelledOrder = order.GetCopy();
                    cancelledOrder.IdOrderStatus = 5;
                    cancelledOrder.FlPostponed = false;
                    cancelledOrder.VrFlSent = false;
                    if (!ORD.OrderManager.OrderSave(cancelledOrder))
                    {
                        ControlUtils.NotificationShow(this, order.GetErrorText("\n"), Resource.String.Error);
                        hasError = true;
                        break;
                    }
                }

                // When every save succeeded, including when there were no orders, the activity
                // closes; otherwise the list is reloaded to show what is still postponed.
                if (!hasError)
                {
                    Finish();
                    return;
                }

                RefreshOrders();
            }
            );


        }

        private void PostponedOrdersAdapter_SaveClick(object sender, ORD.Order e)
        {
            ControlUtils.ConfirmShow(this, Resource.String.PostponedOrdersActivity_Save_Order_Message, () =>
            {
                // Exceptions thrown while copying or saving are shown as an error notification
                // instead of escaping the confirm callback.
                try
                {
                    var unPostponeOrder = e.GetCopy();
                    unPostponeOrder.FlPostponed = false;
                    unPostponeOrder.VrFlSent = false;

                    if (!ORD.OrderManager.OrderSave(unPostponeOrder))
                    {
                        ControlUtils.NotificationShow(this, unPostponeOrder.GetErrorText(), Resource.String.Error);
                        return;
                    }

                    RefreshOrders();
                }
                catch (Exception ex)
                {
                    ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.Error);
                }
            }
            );
        }

        private void PostponedOrdersAdapter_EditClick(object sender, ORD.Order e)
        {
            var intent = new Intent(this, typeof(OrderActivity));
            // Null ids are sent as 0 through GetValueOrDefault.
            intent.PutExtra("KeyOrderActivityIdVisit", e.IdVisit.GetValueOrDefault());
            intent.PutExtra("KeyOrderActivityIdCustomer", e.IdCustomerDelivery.GetValueOrDefault());
            intent.PutExtra("KeyOrderActivityIdOrder", e.IdOrder.GetValueOrDefault());

            // The outcome comes back through OnActivityResult under EditOrderRequestCode.
            this.StartActivityForResult(intent, EditOrderRequestCode);
        }

        private void PostponedOrdersAdapter_CancelClick(object sender, ORD.Order e)
        {
            ControlUtils.ConfirmShow(this, Resource.String.PostponedOrdersActivity_Cancel_Order_Message, () =>
            {
                var cancelledOrder = e.GetCopy();
                cancelledOrder.IdOrderStatus = 5;
                cancelledOrder.FlPostponed = false;
                cancelledOrder.VrFlSent = false;

                // On failure an error is shown and the list stays as it is; only a successful save
                // triggers the reload.
                if (!ORD.OrderManager.OrderSave(cancelledOrder))
                {
                    ControlUtils.NotificationShow(this, e.GetErrorText("\n"), Resource.String.Error);
                    return;
                }

                RefreshOrders();
            }
            );
        }
    }
}
