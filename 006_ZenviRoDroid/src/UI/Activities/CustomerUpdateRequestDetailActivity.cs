/*
 * Shows the details of one customer update request and lets the current user edit the related
 * customer, approve the request or reject it. OnCreate loads the layout, looks up the controls,
 * wires the buttons, and attaches the detail adapter to the RecyclerView. Returning Ok from the
 * edit screen reloads CustomerRequest by its id and refreshes the adapter. Approve and reject set
 * fields on the object returned by GetCopy according to the user's TSM and RSM roles, then save
 * it. A successful save returns Result.Ok to the caller and closes the screen; a failure shows a
 * notification and leaves the screen open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Activities
{
    [Activity(
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.AdjustResize,
        Label = "@string/CustomerUpdateRequestDetailActivity_ActivityTitle")]
    public partial class CustomerUpdateRequestDetailActivity : BaseActivity
    {
        //Extras
        public const string IdCustomerUpdateRequestLongKey = "CustomerUpdateRequestDetailActivity_IdCustomerUpdateRequestLongKey";

        //RequestCodes
        private int EditCustomerInfoActivityRequestCode { get; set; } = GlobalEvents.GetNextRequestCode();

        //Controls
        private RecyclerView rcvCustomerUpdateRequestDetail { get; set; }
        private LinearLayout llEdit { get; set; }
        private Button btnEdit { get; set; }
        private LinearLayout llApproval { get; set; }
        private Button btnApprove { get; set; }
        private Button btnReject { get; set; }

        //Variables
        private CustomerUpdateRequestDetailAdapter CustomerUpdateRequestDetailAdapter { get; set; }

        //Entity
        private CUS.CustomerRequest CustomerRequest { get; set; }

        /// <summary>
        /// The order matters: the layout must be the content view before SetControlsAndEvents, and
        /// the controls and adapter exist before StartUp runs.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // FindViewById only searches the current content view, so calling it before this would
            // return null and the Click subscriptions would throw.
            SetContentView(Resource.Layout.CustomerUpdateRequestDetailActivityLayout);

            SetControlsAndEvents();

            StartUp();
        }

        /// <summary>
        /// Only an Ok result from the edit screen, matched by EditCustomerInfoActivityRequestCode,
        /// does anything. The request is then fetched again by its IdCustomerRequest, so
        /// CustomerRequest must already be set.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok && requestCode == EditCustomerInfoActivityRequestCode)
            {
                CustomerRequest = CUS.CustomerRequest.GetInstance(CustomerRequest.IdCustomerRequest);
                UpdateAdapterData();
            }
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.PhoneOutlineWhiteBackButton24dp;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.GreenToolbar;
        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextAppearance_Support_Material3_WhiteToolbarTitle_Medium;
        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextAppearance_Support_Material3_WhiteToolbarSubtitle_Medium;

        /// <summary>
        /// Opens the customer edit screen for the customer this request belongs to. A null
        /// IdCustomer is sent as 0 through GetValueOrDefault. The outcome returns through
        /// OnActivityResult.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            StartActivityForResult(new Intent(this, typeof(EditCustomerInfoActivity))
                                        .PutExtra(EditCustomerInfoActivity.IdCustomerLongKey, CustomerRequest.IdCustomer.GetValueOrDefault())
                                        , EditCustomerInfoActivityRequestCode);
        }

        private void BtnApprove_Click(object sender, EventArgs e)
        {
            ApproveRequest();
        }

        private void BtnReject_Click(object sender, EventArgs e)
        {
            RejectRequest();
        }

        /// <summary>
        /// Binds the views, wires the three buttons, and sets the detail adapter in a vertical,
        /// non-reversed list with item spacing taken from the ItemContainerSpace dimension.
        /// </summary>
        private void SetControlsAndEvents()
        {
            rcvCustomerUpdateRequestDetail = FindViewById<RecyclerView>(Resource.Id.rcvCustomerUpdateRequestDetail);
            llEdit = FindViewById<LinearLayout>(Resource.Id.llEdit);
            btnEdit = FindViewById<Button>(Resource.Id.btnEdit);
            llApproval = FindViewById<LinearLayout>(Resource.Id.llApproval);
            btnApprove = FindViewById<Button>(Resource.Id.btnApprove);
            btnReject = FindViewById<Button>(Resource.Id.btnReject);

            btnEdit.Click += BtnEdit_Click;
            btnApprove.Click += BtnApprove_Click;
            btnReject.Click += BtnReject_Click;

            //Update request list
            CustomerUpdateRequestDetailAdapter = new CustomerUpdateRequestDetailAdapter();

            rcvCustomerUpdateRequestDetail.SetAdapter(CustomerUpdateRequestDetailAdapter);
            rcvCustomerUpdateRequestDetail.HasFixedSize = true;
            rcvCustomerUpdateRequestDetail.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvCustomerUpdateRequestDetail.AddItemDecoration(new RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.ItemContainerSpace), false, 1));
        }

        /// <summary>
        /// Both role blocks can run for the same user. If the user holds neither role, the object
        /// is saved with no field changed.
        /// </summary>
        private void ApproveRequest()
        {
            try
            {
                CUS.CustomerRequest customerRequest = CustomerRequest.GetCopy();

                // A TSM approval marks the whole request Approved only if RSM approval is not
                // needed or is already Approved. Example: FlRsmApprovalNeed true and
                // RsmApprovalStatus Wait leave ApprovalStatus as it was.
                if (SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.TSM))
                {
                    customerRequest.IdTsm = Global.User.IdUser;
                    customerRequest.DsTsm = Global.User.DsUserDescription;
                    customerRequest.DtTsmApproved = DateTime.Now;
                    customerRequest.TsmApprovalStatus = CUS.RequestApprovalStatusses.Approved;
                    customerRequest.VrFlSent = false;

                    if (!customerRequest.FlRsmApprovalNeed || (customerRequest.FlRsmApprovalNeed && customerRequest.RsmApprovalStatus == CUS.RequestApprovalStatusses.Approved))
                    {
                        customerRequest.ApprovalStatus = CUS.RequestApprovalStatusses.Approved;
                    }
                }

                // This runs after the TSM block. For a user holding both roles, TsmApprovalStatus
                // was just set to Approved, so the check below passes and ApprovalStatus becomes
                // Approved even when both approvals are needed.
                if (SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.RSM))
                {
                    customerRequest.IdRsm = Global.User.IdUser;
                    customerRequest.DtRsmApproved = DateTime.Now;
                    customerRequest.RsmApprovalStatus = CUS.RequestApprovalStatusses.Approved;
                    customerRequest.VrFlSent = false;

                    if (!customerRequest.FlTsmApprovalNeed || (customerRequest.FlTsmApprovalNeed && customerRequest.TsmApprovalStatus == CUS.RequestApprovalStatusses.Approved))
                    {
                        customerRequest.ApprovalStatus = CUS.RequestApprovalStatusses.Approved;
                    }
                }

                // Save reports failure through its bool result, and GetErrorText supplies the
                // message. Result.Ok tells the list screen to reload its requests.
                if (customerRequest.Save())
                {
                    ControlUtils.ShowToast(this, Resources.GetString(Resource.String.CustomerUpdateRequestDetailActivity_ShowToast_ApproveSuccess));
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    ControlUtils.NotificationShow(this, customerRequest.GetErrorText(), Resource.String.row_item_cancel);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user instead of propagating. No result is set and
                // the screen stays open.
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.row_item_cancel);
            }
        }

        /// <summary>
        /// Unlike approval, a rejection from either role sets the overall ApprovalStatus to
        /// Rejected at once, whatever the other role's need or status. If the user holds neither
        /// role, the object is saved unchanged and the success toast still appears.
        /// </summary>
        private void RejectRequest()
        {
            try
            {
                CUS.CustomerRequest customerRequest = CustomerRequest.GetCopy();

                if (SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.TSM))
                {
                    customerRequest.IdTsm = Global.User.IdUser;
                    customerRequest.DsTsm = Global.User.DsUserDescription;
                    customerRequest.DtTsmApproved = DateTime.Now;
                    customerRequest.TsmApprovalStatus = CUS.RequestApprovalStatusses.Rejected;
                    customerRequest.ApprovalStatus = CUS.RequestApprovalStatusses.Rejected;
                    customerRequest.VrFlSent = false;
                }

                // For a user with both roles this runs after the TSM block, so both role statuses
                // end up Rejected.
                if (SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.RSM))
                {
                    customerRequest.IdRsm = Global.User.IdUser;
                    customerRequest.DtRsmApproved = DateTime.Now;
                    customerRequest.RsmApprovalStatus = CUS.RequestApprovalStatusses.Rejected;
                    customerRequest.ApprovalStatus = CUS.RequestApprovalStatusses.Rejected;
                    customerRequest.VrFlSent = false;
                }

                if (customerRequest.Save())
                {
                    ControlUtils.ShowToast(this, Resources.GetString(Resource.String.CustomerUpdateRequestDetailActivity_ShowToast_RejectedSuccess));
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    ControlUtils.NotificationShow(this, customerRequest.GetErrorText(), Resource.String.row_item_cancel);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.row_item_cancel);
            }
        }
    }
}
