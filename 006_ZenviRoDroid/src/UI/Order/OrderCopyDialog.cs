/*
 * Shows a dialog with a list of copied orders and hands the chosen one back to its caller. The
 * caller fills CopiedOrders before the dialog is shown. On each resume a new adapter is built over
 * that same list and attached to the RecyclerView inflated in OnCreateView. Tapping a row raises
 * OrderSelected with that order and then dismisses the dialog.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderCopyDialog : BaseDialogFragment
    {
        private RecyclerView rcvCopiedOrder;

        public event EventHandler<ORD.CopiedOrder> OrderSelected;

        private CopiedOrderAdapter CopiedOrderAdapter { get; set; }
        /// <summary>
        /// Starts empty and is never replaced, so callers add orders to this instance; the adapter
        /// wraps the same list.
        /// </summary>
        public List<ORD.CopiedOrder> CopiedOrders { get; private set; } = new List<ORD.CopiedOrder>();

        public OrderCopyDialog()
            : base()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Uses the no-title style with the transparent overlay theme; this must run in
            // OnCreate, before the dialog's view is created.
            this.SetStyle(StyleNoTitle, Resource.Style.DialogTransparentOverlay);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // No parent is passed, so layout parameters from the container are not applied to the
            // root view.
            View view = inflater.Inflate(Resource.Layout.view_order_copy, null);
            this.rcvCopiedOrder = view.FindViewById<RecyclerView>(Resource.Id.rcvCopiedOrder);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so the adapter and layout manager are rebuilt each time the
            // dialog comes back to the foreground.
            this.StartUp();
        }

        private void StartUp()
        {
            this.CopiedOrderAdapter = new CopiedOrderAdapter(this.CopiedOrders);
            this.CopiedOrderAdapter.ItemClick += this.CopiedOrderAdapter_ItemClick;

            this.rcvCopiedOrder.SetLayoutManager(new LinearLayoutManager(this.Activity, LinearLayoutManager.Vertical, false));
            this.rcvCopiedOrder.SetAdapter(this.CopiedOrderAdapter);
        }

        private void CopiedOrderAdapter_ItemClick(object sender, ORD.CopiedOrder e)
        {
            // Listeners are notified before Dismiss, so they receive the order while the dialog is
            // still attached.
            this.OnOrderSelected(e);
            this.Dismiss();
        }

        protected virtual void OnOrderSelected(ORD.CopiedOrder copiedOrder)
        {
            this.OrderSelected?.Invoke(this, copiedOrder);
        }
    }
}
