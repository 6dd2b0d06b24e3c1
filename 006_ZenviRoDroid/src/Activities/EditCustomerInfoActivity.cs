/*
 * Lets a user propose edits to one customer's record and saves them as a change request instead of
 * changing the customer directly. On creation the activity binds its views and loads the customer,
 * any request already stored for that customer, and the hierarchy and channel choice lists. It
 * then fills the form from the customer and overlays each value the stored request already holds.
 * Pickers, list dialogs and a location screen write into edited-state properties or labels, while
 * text fields and radio buttons are read straight from the views. On save, each editable attribute
 * is compared with the stored customer to build the request's detail lines, approval flags are
 * derived from those lines, and the request is handed to CustomerRequestManager.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using CUS;
using ORG;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Handling orientation and screen-size changes in the activity itself keeps it from being
    /// recreated on rotation, so edited-state properties and picker results survive; the keyboard
    /// starts hidden.
    /// </summary>
    [Activity(Label = "@string/EditCustomerInfoActivity_ActivityTitle", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class EditCustomerInfoActivity : BaseActivity
    {
        #region Intent Keys
        /// <summary>
        /// Intent extra carrying the customer's id; StartUp reads it with a default of 0 when it is
        /// absent.
        /// </summary>
        public const string IdCustomerLongKey = "EditCustomerInfoActivity_IdCustomerLongKey";
        #endregion

        #region Controls
        private EditText edtCustomerTitle { get; set; }
        private EditText edtCustomerAddress { get; set; }
        private EditText edtCustomerAddressNote { get; set; }
        private LinearLayout llCustomerYHierarchy { get; set; }
        private TextView tvCustomerYHierarchy { get; set; }
        private LinearLayout llCustomerChannel { get; set; }
        private TextView tvCustomerChannel { get; set; }
        private RadioGroup rgSeasonality { get; set; }
        private RadioButton rbSeasonal { get; set; }
        private RadioButton rbNotSeasonal { get; set; }
        private RadioGroup rgVirtuality { get; set; }
        private RadioButton rbVirtual { get; set; }
        private RadioButton rbNotVirtual { get; set; }
        private LinearLayout llWorkFrom { get; set; }
        private TextView tvWorkFrom { get; set; }
        private LinearLayout llWorkTo { get; set; }
        private TextView tvWorkTo { get; set; }
        private LinearLayout llDeliveryFrom { get; set; }
        private TextView tvDeliveryFrom { get; set; }
        private LinearLayout llDeliveryTo { get; set; }
        private TextView tvDeliveryTo { get; set; }
        private LinearLayout llCustomerLocation { get; set; }
        private TextView tvCustomerLocation { get; set; }
        private Button btnSaveInfo { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// Stored customer record, used as the baseline for every old value; nothing here writes to
        /// it.
        /// </summary>
        private Customer Customer { get; set; }
        /// <summary>
        /// Request already stored for this customer, whose details LoadValues overlays on the form.
        /// </summary>
        private CustomerRequest CustomerRequest { get; set; }
        /// <summary>
        /// Choice lists for the two list dialogs; LoadValues also uses them to turn stored ids into
        /// display text, so they must be loaded before it runs.
        /// </summary>
        private List<Hierarchy> CustomerYHierarchyList { get; set; }
        private List<ChannelMatrix> CustomerChannelMatrixList { get; set; }
        /// <summary>
        /// Edited coordinates, starting from the customer's and replaced by a stored request or by
        /// the location screen; GenerateRequestDetailItems compares them with the customer's.
        /// </summary>
        private decimal? MtLatitude { get; set; }
        private decimal? MtLongitude { get; set; }
        #endregion

        #region PickerValues
        /// <summary>
        /// Edited hierarchy and channel ids: IdFormat becomes the hierarchy detail's new value, and
        /// IdChannel2 to IdChannel4 become the three channel details' new values.
        /// </summary>
        private long? IdFormat { get; set; }
        private long? IdChannelMatrix { get; set; }
        private long? IdChannel2 { get; set; }
        private long? IdChannel3 { get; set; }
        private long? IdChannel4 { get; set; }
        /// <summary>
        /// Request code that identifies the location screen's result in OnActivityResult; it is
        /// taken once per activity instance.
        /// </summary>
        private int CustomerLocationActivityRequestCode { get; set; } = GlobalEvents.GetNextRequestCode();
        #endregion

        #region Methods
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.EditCustomerInfoActivity);

            // SetControlsAndEvents must run before StartUp, because LoadValues writes into the
            // views it looks up.
            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.primaryColor1;
        public override int? ToolbarIconResourceId => Resource.Drawable.backBtn;

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only a successful result from the location screen started by
            // LlCustomerLocation_Click is handled; any other result goes to the base class alone.
            if (resultCode == Result.Ok && requestCode == CustomerLocationActivityRequestCode)
            {
                // The location comes back as one string with latitude and longitude separated by a
                // colon, so 41.01:28.97 gives 41.01 and 28.97. Without a colon, First and Last
                // return the same whole string, and both coordinates are parsed from it.
                string dsLatLong = data.GetStringExtra("CustomerLocationActivityDsLatLongStringKey");
                MtLatitude = dsLatLong.Split(':').First().ToNullable<decimal>();
                MtLongitude = dsLatLong.Split(':').Last().ToNullable<decimal>();
                // Only the label and the edited-state properties change here; the request is built
                // from them when Save runs.
                tvCustomerLocation.Text = $"{MtLatitude} / {MtLongitude}";

            }
        }
        private void SetControlsAndEvents()
        {
            edtCustomerTitle = FindViewById<EditText>(Resource.Id.edtCustomerTitle);
            edtCustomerAddress = FindViewById<EditText>(Resource.Id.edtCustomerAddress);
            edtCustomerAddressNote = FindViewById<EditText>(Resource.Id.edtCustomerAddressNote);
            llCustomerYHierarchy = FindViewById<LinearLayout>(Resource.Id.llCustomerYHierarchy);
            tvCustomerYHierarchy = FindViewById<TextView>(Resource.Id.tvCustomerYHierarchy);
            llCustomerChannel = FindViewById<LinearLayout>(Resource.Id.llCustomerChannel);
            tvCustomerChannel = FindViewById<TextView>(Resource.Id.tvCustomerChannel);
            rgSeasonality = FindViewById<RadioGroup>(Resource.Id.rgSeasonality);
            rbSeasonal = FindViewById<RadioButton>(Resource.Id.rbSeasonal);
            rbNotSeasonal = FindViewById<RadioButton>(Resource.Id.rbNotSeasonal);
            rgVirtuality = FindViewById<RadioGroup>(Resource.Id.rgVirtuality);
            rbVirtual = FindViewById<RadioButton>(Resource.Id.rbVirtual);
            rbNotVirtual = FindViewById<RadioButton>(Resource.Id.rbNotVirtual);
            llWorkFrom = FindViewById<LinearLayout>(Resource.Id.llWorkFrom);
            tvWorkFrom = FindViewById<TextView>(Resource.Id.tvWorkFrom);
            llWorkTo = FindViewById<LinearLayout>(Resource.Id.llWorkTo);
            tvWorkTo = FindViewById<TextView>(Resource.Id.tvWorkTo);
            llDeliveryFrom = FindViewById<LinearLayout>(Resource.Id.llDeliveryFrom);
            tvDeliveryFrom = FindViewById<TextView>(Resource.Id.tvDeliveryFrom);
            llDeliveryTo = FindViewById<LinearLayout>(Resource.Id.llDeliveryTo);
            tvDeliveryTo = FindViewById<TextView>(Resource.Id.tvDeliveryTo);
            llCustomerLocation = FindViewById<LinearLayout>(Resource.Id.llCustomerLocation);
            tvCustomerLocation = FindViewById<TextView>(Resource.Id.tvCustomerLocation);
            btnSaveInfo = FindViewById<Button>(Resource.Id.btnSaveInfo);

            // Each picker row opens a dialog or screen that writes its result back into a label or
            // an edited-state property.
            llCustomerYHierarchy.Click += LlCustomerYHierarchy_Click;
            llCustomerChannel.Click += LlCustomerChannel_Click;
            llWorkFrom.Click += LlWorkFrom_Click;
            llWorkTo.Click += LlWorkTo_Click;
            llDeliveryFrom.Click += LlDeliveryFrom_Click;
            llDeliveryTo.Click += LlDeliveryTo_Click;
            llCustomerLocation.Click += LlCustomerLocation_Click;
            btnSaveInfo.Click += BtnSaveInfo_Click;

            // Length caps in characters: 100 for the title, 50 for the address and 150 for the
            // address note; text beyond a cap is cut off by the filter.
            edtCustomerTitle.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(100) });
            edtCustomerAddress.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(50) });
            edtCustomerAddressNote.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(150) });
        }

        private void StartUp()
        {
            // A missing id extra reads as 0. Customer is dereferenced below for IdChannel1, so the
            // id must resolve to a customer.
            Customer = Customer.GetInstance(Intent.GetLongExtra(IdCustomerLongKey, 0));
            CustomerRequest = CustomerRequest.RetrieveByIdCustomer(Customer?.IdCustomer);
            CustomerYHierarchyList = Hierarchy.RetrieveAllYHierarchyWithTwoParent();
            // The channel list is fetched for the customer's level-1 channel; LoadValues also
            // requires a level-1 match, and only levels 2 to 4 are ever edited.
            CustomerChannelMatrixList = ChannelMatrix.RetrieveAllWithAllChannelDescription(Customer.IdChannel1);
            // LoadValues relies on all four values above being loaded.
            LoadValues();
        }

        private bool Check()
        {
            return true;
        }

        private void Save()
        {
            this.HideKeyboard();

            // The request is read again from the store instead of reusing CustomerRequest, and its
            // details are replaced by the freshly generated list.
            CustomerRequest customerRequest = CustomerRequest.RetrieveByIdCustomer(Customer.IdCustomer);

            // The agent's route is preferred; without one, the route of the customer's first visit
            // plan entry is used, and it stays null if there is none.
            long? idRoute = Global.Agent.IdRoute ?? VisitPlan.RetriveByIdCustomer(Customer.IdCustomer).FirstOrDefault()?.IdRoute;

            customerRequest.CustomerRequestDetails = GenerateRequestDetailItems();
            customerRequest.DtRequest = DateTime.Now;
            customerRequest.IdUser = Global.User.IdUser;
            customerRequest.DsUser = Global.User.DsUserDescription;
            customerRequest.IdRoute = idRoute;
            customerRequest.DsRoute = Route.GetInstance(idRoute)?.DsRoute;
            // Approval needs are taken from every kept detail, including unchanged ones marked
            // sent. Example: if one detail needs TSM approval and none needs RSM approval, the
            // overall status is Pending, RSM is None and TSM is Pending; with no need at all, the
            // overall status is Approved and both levels are None.
            customerRequest.FlTsmApprovalNeed = customerRequest.CustomerRequestDetails.Any(x => x.RequestAttribute.FlTsmApprovalNeed);
            customerRequest.FlRsmApprovalNeed = customerRequest.CustomerRequestDetails.Any(x => x.RequestAttribute.FlRsmApprovalNeed);
            customerRequest.ApprovalStatus = customerRequest.FlRsmApprovalNeed || customerRequest.FlTsmApprovalNeed ? RequestApprovalStatusses.Pending : RequestApprovalStatusses.Approved;
            customerRequest.RsmApprovalStatus = customerRequest.FlRsmApprovalNeed ? RequestApprovalStatusses.Pending : RequestApprovalStatusses.None;
            customerRequest.TsmApprovalStatus = customerRequest.FlTsmApprovalNeed ? RequestApprovalStatusses.Pending : RequestApprovalStatusses.None;

            // When no detail is left unsent, which includes an empty detail list, the request is
            // marked invalid and sent, so it carries no pending change; otherwise it is valid and
            // stays queued as unsent.
            if (!customerRequest.CustomerRequestDetails.Any(rd => !rd.VrFlSent))
            {
                customerRequest.Valid = false;
                customerRequest.VrFlSent = true;
            }
            else
            {
                customerRequest.Valid = true;
                customerRequest.VrFlSent = false;
            }

            // On success the caller receives Result.Ok and the screen closes; on failure the
            // request's error text is shown and the form keeps what was entered.
            if (CustomerRequestManager.SaveCustomerRequest(customerRequest))
            {
                SetResult(Result.Ok);
                Finish();
            }
            else
            {
                ControlUtils.NotificationShow(this, customerRequest.GetErrorText(), Resource.String.msgErrorOnSavingRecord);
            }
        }

        private void LoadValues()
        {
            // The copy is the baseline for the first display and for any value that a stored
            // request does not cover.
            Customer copyCustomer = Customer.GetCopy<Customer>();
            // The edited-state properties start at the customer's values, so a field left
            // untouched produces an unchanged detail when saving.
            MtLatitude = Customer.MtLatitude;
            MtLongitude = Customer.MtLongitude;
            IdFormat = Customer.IdFormat;
            IdChannel2 = Customer.IdChannel2;
            IdChannel3 = Customer.IdChannel3;
            IdChannel4 = Customer.IdChannel4;

            // All four channel levels must match for a description to be shown, otherwise the
            // label shows a dash; the hierarchy is matched by IdFormat alone.
            ChannelMatrix customerChannelMatrix = CustomerChannelMatrixList.FirstOrDefault(cm => cm.IdChannel1.Equals(copyCustomer.IdChannel1) && cm.IdChannel2.Equals(copyCustomer.IdChannel2) && cm.IdChannel3.Equals(copyCustomer.IdChannel3) && cm.IdChannel4.Equals(copyCustomer.IdChannel4));
            Hierarchy customerHierarchy = CustomerYHierarchyList.FirstOrDefault(h => h.IdHierarchy.Equals(copyCustomer.IdFormat));

            edtCustomerTitle.Text = copyCustomer.DsTitle;
            edtCustomerAddress.Text = copyCustomer.DsAddress;
            edtCustomerAddressNote.Text = copyCustomer.DsAddressNote;
            tvCustomerYHierarchy.Text = customerHierarchy == null ? "-" : customerHierarchy.DsHierarchyWithParent;
            tvCustomerChannel.Text = customerChannelMatrix == null ? "-" : customerChannelMatrix.DsAllChannelDescription;
            rgSeasonality.Check(copyCustomer.FlSeasonal ? Resource.Id.rbSeasonal : Resource.Id.rbNotSeasonal);
            rgVirtuality.Check(copyCustomer.IsVirtualOnRoute ? Resource.Id.rbVirtual : Resource.Id.rbNotVirtual);
            tvWorkFrom.Text = copyCustomer.DsTimeWorkFrom;
            tvWorkTo.Text = copyCustomer.DsTimeWorkTo;
            tvDeliveryFrom.Text = copyCustomer.DsDesiredTimeDeliveryFrom;
            tvDeliveryTo.Text = copyCustomer.DsDesiredTimeDeliveryTo;
            // Both coordinates must be present for the pair to be shown; if either is missing, the
            // placeholder is shown for both.
            tvCustomerLocation.Text = copyCustomer.MtLatitude.HasValue && copyCustomer.MtLongitude.HasValue ? $"{copyCustomer.MtLatitude} / {copyCustomer.MtLongitude}" : "- / -";

            // Each stored detail then overrides the matching control or property, so the form
            // opens with the pending request's values rather than the customer's.
            foreach (CustomerRequestDetail item in CustomerRequest.CustomerRequestDetails)
            {
                switch (item.RequestAttribute.RequestAttributeEnum)
                {
                    case RequestAttributes.TitleRequest:
                        {
                            edtCustomerTitle.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.AddressRequest:
                        {
                            edtCustomerAddress.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.AddressDetailRequest:
                        {
                            edtCustomerAddressNote.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.YHierarchyRequest:
                        {
                            // The label is resolved again from the requested id; an id not in the
                            // list shows a dash while IdFormat still keeps that id.
                            IdFormat = item.DsNewValue.ToNullable<long>();
                            customerHierarchy = CustomerYHierarchyList.FirstOrDefault(h => h.IdHierarchy.Equals(IdFormat));

                            tvCustomerYHierarchy.Text = customerHierarchy == null ? "-" : customerHierarchy.DsHierarchyWithParent;
                            break;
                        }
                    case RequestAttributes.ChannelMatrixRequest:
                        {
                            // Channel details are stored per level: this detail holds level 2,
                            // ChannelMatrix2Request holds level 3 and ChannelMatrix3Request holds
                            // level 4. Those two have no case of their own, so levels 3 and 4 are
                            // read from the request only inside this case.
                            IdChannel2 = item.DsNewValue.ToNullable<long>();
                            // A missing level-3 or level-4 detail keeps the customer's value for
                            // that level.
                            CustomerRequestDetail channel3Request = CustomerRequest.CustomerRequestDetails.FirstOrDefault(rd => rd.RequestAttribute.RequestAttributeEnum.Equals(RequestAttributes.ChannelMatrix2Request));
                            CustomerRequestDetail channel4Request = CustomerRequest.CustomerRequestDetails.FirstOrDefault(rd => rd.RequestAttribute.RequestAttributeEnum.Equals(RequestAttributes.ChannelMatrix3Request));
                            IdChannel3 = channel3Request == null ? copyCustomer.IdChannel3 : channel3Request.DsNewValue.ToNullable<long>();
                            IdChannel4 = channel4Request == null ? copyCustomer.IdChannel4 : channel4Request.DsNewValue.ToNullable<long>();
                            // Level 1 always comes from the customer, since no detail edits it.
                            customerChannelMatrix = CustomerChannelMatrixList.FirstOrDefault(cm => cm.IdChannel1.Equals(copyCustomer.IdChannel1) && cm.IdChannel2.Equals(IdChannel2) && cm.IdChannel3.Equals(IdChannel3) && cm.IdChannel4.Equals(IdChannel4));

                            tvCustomerChannel.Text = customerChannelMatrix == null ? "-" : customerChannelMatrix.DsAllChannelDescription;
                            break;
                        }
                    case RequestAttributes.SeasonalityRequest:
                        {
                            // Flags are stored as "1" for yes and any other text selects the
                            // negative button, matching the "1" and "0" that
                            // GenerateRequestDetailItems writes.
                            rgSeasonality.Check(item.DsNewValue == "1" ? Resource.Id.rbSeasonal : Resource.Id.rbNotSeasonal);
                            break;
                        }
                    case RequestAttributes.IsVirtualOnRouteRequest:
                        {
                            rgVirtuality.Check(item.DsNewValue == "1" ? Resource.Id.rbVirtual : Resource.Id.rbNotVirtual);
                            break;
                        }
                    case RequestAttributes.TimeWorkFromRequest:
                        {
                            tvWorkFrom.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.TimeWorkToRequest:
                        {
                            tvWorkTo.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.DeliveryFromRequest:
                        {
                            tvDeliveryFrom.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.DeliveryToRequest:
                        {
                            tvDeliveryTo.Text = item.DsNewValue;
                            break;
                        }
                    case RequestAttributes.LatitudeRequest:
                        {
                            // The label is built here for both coordinates by looking up the
                            // longitude detail directly, so it does not depend on which detail
                            // comes first. Example: a latitude detail of 41.5, no longitude detail
                            // and a customer longitude of 29.1 show 41.5 / 29.1.
                            MtLatitude = item.DsNewValue.ToNullable<decimal>();
                            CustomerRequestDetail lngRequest = CustomerRequest.CustomerRequestDetails.FirstOrDefault(rd => rd.RequestAttribute.RequestAttributeEnum.Equals(RequestAttributes.LongtitudeRequest));
                            tvCustomerLocation.Text = $"{item.DsNewValue} / {(lngRequest != null ? lngRequest.DsNewValue : copyCustomer.MtLongitude?.ToString())}";
                            break;
                        }
                    case RequestAttributes.LongtitudeRequest:
                        {
                            // Only the property changes here; the label is written in the latitude
                            // case.
                            MtLongitude = item.DsNewValue.ToNullable<decimal>();
                            break;
                        }
                    // Channel type details change nothing on this form, and
                    // GenerateRequestDetailItems never produces one.
                    case RequestAttributes.ChannelTypeRequest:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds the detail lines for Save by walking every RequestAttributes value except None
        /// and ChannelTypeRequest. For each, it reuses the stored detail when one exists, so its id
        /// and key carry over, and otherwise creates a new one with a fresh unique key. Old values
        /// always come from the stored customer and new values from the form or edited-state
        /// properties, both as text so they can be compared with string equality.
        /// </summary>
        private List<CustomerRequestDetail> GenerateRequestDetailItems()
        {
            List<CustomerRequestDetail> requestDetailList = new List<CustomerRequestDetail>();
            List<CustomerRequestDetail> modifyableRequestDetailList = new List<CustomerRequestDetail>();

            Customer copyCustomer = Customer.GetCopy<Customer>();

            foreach (RequestAttributes attributeEnum in Enum.GetValues(typeof(RequestAttributes)))
            {
                if (!attributeEnum.In(RequestAttributes.None, RequestAttributes.ChannelTypeRequest))
                {
                    CustomerRequestDetail customerRequestDetail = CustomerRequest.CustomerRequestDetails.FirstOrDefault(cr => cr.RequestAttribute.RequestAttributeEnum.Equals(attributeEnum));

                    if (customerRequestDetail == null)
                    {
                        customerRequestDetail = new CustomerRequestDetail();

                        customerRequestDetail.DsUniqueKey = Guid.NewGuid().ToString();
                        // The enum value doubles as the request attribute id.
                        customerRequestDetail.IdRequestAttribute = (long)attributeEnum;
                        customerRequestDetail.VrFlSent = false;
                    }

                    if (attributeEnum.Equals(RequestAttributes.TitleRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsTitle;
                        customerRequestDetail.DsNewValue = edtCustomerTitle.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.AddressRequest))
                    {

                        customerRequestDetail.DsOldValue = copyCustomer.DsAddress;
                        customerRequestDetail.DsNewValue = edtCustomerAddress.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.AddressDetailRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsAddressNote;
                        customerRequestDetail.DsNewValue = edtCustomerAddressNote.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.YHierarchyRequest))
                    {
                        // A missing id is written as empty text, so a value absent on both sides
                        // compares equal and counts as no change.
                        customerRequestDetail.DsOldValue = copyCustomer.IdFormat.HasValue ? copyCustomer.IdFormat.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = IdFormat.HasValue ? IdFormat.ToString() : string.Empty;
                    }
                    else if (attributeEnum.Equals(RequestAttributes.ChannelMatrixRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.IdChannel2.HasValue ? copyCustomer.IdChannel2.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = IdChannel2.HasValue ? IdChannel2.ToString() : string.Empty;
                    }
                    else if (attributeEnum.Equals(RequestAttributes.ChannelMatrix2Request))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.IdChannel3.HasValue ? copyCustomer.IdChannel3.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = IdChannel3.HasValue ? IdChannel3.ToString() : string.Empty;
                    }
                    else if (attributeEnum.Equals(RequestAttributes.ChannelMatrix3Request))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.IdChannel4.HasValue ? copyCustomer.IdChannel4.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = IdChannel4.HasValue ? IdChannel4.ToString() : string.Empty;
                    }
                    else if (attributeEnum.Equals(RequestAttributes.SeasonalityRequest))
                    {
                        // Flags become "1" or "0", the same text LoadValues checks for.
                        customerRequestDetail.DsOldValue = copyCustomer.FlSeasonal ? "1" : "0";
                        customerRequestDetail.DsNewValue = rbSeasonal.Checked ? "1" : "0";
                    }
                    else if (attributeEnum.Equals(RequestAttributes.IsVirtualOnRouteRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.IsVirtualOnRoute ? "1" : "0";
                        customerRequestDetail.DsNewValue = rbVirtual.Checked ? "1" : "0";
                    }
                    else if (attributeEnum.Equals(RequestAttributes.TimeWorkFromRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsTimeWorkFrom;
                        // Time labels are compared exactly as shown: HH:mm text from the picker,
                        // or empty text after Clear.
                        customerRequestDetail.DsNewValue = tvWorkFrom.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.TimeWorkToRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsTimeWorkTo;
                        customerRequestDetail.DsNewValue = tvWorkTo.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.DeliveryFromRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsDesiredTimeDeliveryFrom;
                        customerRequestDetail.DsNewValue = tvDeliveryFrom.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.DeliveryToRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.DsDesiredTimeDeliveryTo;
                        customerRequestDetail.DsNewValue = tvDeliveryTo.Text.Trim();
                    }
                    else if (attributeEnum.Equals(RequestAttributes.LatitudeRequest))
                    {
                        // Coordinates are compared as decimal text, so the same number with a
                        // different scale, such as 41.5 and 41.50, counts as a change.
                        customerRequestDetail.DsOldValue = copyCustomer.MtLatitude.HasValue ? copyCustomer.MtLatitude.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = MtLatitude.HasValue ? MtLatitude.ToString() : string.Empty;
                    }
                    else if (attributeEnum.Equals(RequestAttributes.LongtitudeRequest))
                    {
                        customerRequestDetail.DsOldValue = copyCustomer.MtLongitude.HasValue ? copyCustomer.MtLongitude.ToString() : string.Empty;
                        customerRequestDetail.DsNewValue = MtLongitude.HasValue ? MtLongitude.ToString() : string.Empty;
                    }

                    // Every considered attribute gets a line here; the filter below decides which
                    // ones are returned.
                    requestDetailList.Add(customerRequestDetail);
                }
            }

            // A changed detail is always kept, unsent. An unchanged detail that already has a stored id is
            // kept and marked sent, which cancels the earlier change. An unchanged detail without
            // an id is dropped.
            foreach (CustomerRequestDetail customerRequestDetail in requestDetailList)
            {
                // Example: a title changed from Store A to Store B is kept unsent; a stored
                // address detail whose value was typed back to the original is kept and marked
                // sent; an untouched note with no stored detail is dropped.
                if (customerRequestDetail.DsOldValue.Equals(customerRequestDetail.DsNewValue) && customerRequestDetail.IdCustomerRequestDetail.HasValue)
                {
                    customerRequestDetail.VrFlSent = true;
                    modifyableRequestDetailList.Add(customerRequestDetail);
                }
                else if (!customerRequestDetail.DsOldValue.Equals(customerRequestDetail.DsNewValue))
                {
                    customerRequestDetail.VrFlSent = false;
                    modifyableRequestDetailList.Add(customerRequestDetail);
                }
            }

            return modifyableRequestDetailList;
        }

        /// <summary>
        /// Reads an HH:mm label into hour and minute to seed the picker. Null or empty text, or
        /// text without a colon, gives 0 and 0, and each part that does not parse as an integer
        /// falls back to 0 on its own. Examples: 8:30 gives 8 and 30, ab:15 gives 0 and 15, and
        /// 10:20:30 gives 10 and 20 because only the first two parts are read.
        /// </summary>
        private Tuple<int, int> ConvertTextToHourAndMinute(string value)
        {
            string hour = "00";
            string minute = "00";

            if (!value.IsNullOrEmpty())
            {
                int convertedValue = 0;
                value = value.Trim();

                if (value.Contains(":"))
                {
                    hour = value.Split(':')[0];
                    minute = value.Split(':')[1];
                }

                if (!int.TryParse(hour, out convertedValue))
                {
                    hour = "00";
                }

                if (!int.TryParse(minute, out convertedValue))
                {
                    minute = "00";
                }
            }

            return Tuple.Create(hour.ToInt32(), minute.ToInt32());
        }

        /// <summary>
        /// Opens the time picker seeded from the label's current text and writes the choice back
        /// into that same label, which Save later reads from the view.
        /// </summary>
        private void ShowDatePicker(TextView value, string pickerName)
        {
            Tuple<int, int> hourAndMinute = ConvertTextToHourAndMinute(value.Text);

            DateTimePickerDialog dateTimePickerDialog = new DateTimePickerDialog(pickerName, hourAndMinute.Item1, hourAndMinute.Item2);
            // Both parts are zero-padded, so hour 7 and minute 5 become 07:05.
            dateTimePickerDialog.OkClicked += (hour, minute) => { value.Text = $"{hour.ToString("00")}:{minute.ToString("00")}"; };

            // Clear empties the label, which Save then sends as an empty new value.
            dateTimePickerDialog.ClearClicked += (s, e) => { value.Text = string.Empty; };

            // The fragment tag is built from the picker name, giving each of the four pickers its
            // own tag.
            dateTimePickerDialog.Show(SupportFragmentManager, $"{pickerName}DatePickerDialog");
        }
        #endregion

        #region Events
        private void LlCustomerYHierarchy_Click(object sender, EventArgs e)
        {
            // Entries are keyed by IdHierarchy, where a missing id becomes 0, and are shown by
            // their description with its parent.
            GenericListDialog<Hierarchy> genericListDialog = new GenericListDialog<Hierarchy>(Resource.String.CustomerYHierarchyItemDialog_DialogTitle, (r) => r.IdHierarchy.GetValueOrDefault(), (r) => r.DsHierarchyWithParent, CustomerYHierarchyList);
            genericListDialog.ItemClick += CustomerYHierarchyDialog_ItemClick;
            genericListDialog.Show(SupportFragmentManager, "CustomerYHierarchyDialog");
        }

        private void CustomerYHierarchyDialog_ItemClick(object sender, long e)
        {
            IdFormat = e;
            // First is used here because the clicked id comes from the same list that the dialog
            // shows.
            tvCustomerYHierarchy.Text = CustomerYHierarchyList.First(h => h.IdHierarchy.Equals(IdFormat)).DsHierarchyWithParent;
        }

        private void LlCustomerChannel_Click(object sender, EventArgs e)
        {
            // Entries are keyed by IdChannelMatrix and show the full channel description.
            GenericListDialog<ChannelMatrix> genericListDialog = new GenericListDialog<ChannelMatrix>(Resource.String.CustomerChannelItemDialog_DialogTitle, (r) => r.IdChannelMatrix.GetValueOrDefault(), (r) => r.DsAllChannelDescription, CustomerChannelMatrixList);
            genericListDialog.ItemClick += CustomerChannelDialog_ItemClick;
            genericListDialog.Show(SupportFragmentManager, "CustomerChannelDialog");
        }

        private void CustomerChannelDialog_ItemClick(object sender, long e)
        {
            IdChannelMatrix = e;
            ChannelMatrix customerChannelMatrix = CustomerChannelMatrixList.First(h => h.IdChannelMatrix.Equals(IdChannelMatrix));
            tvCustomerChannel.Text = customerChannelMatrix.DsAllChannelDescription;
            // Only levels 2 to 4 are copied, since those are the levels saved as request details.
            IdChannel2 = customerChannelMatrix.IdChannel2;
            IdChannel3 = customerChannelMatrix.IdChannel3;
            IdChannel4 = customerChannelMatrix.IdChannel4;
        }

        private void LlWorkFrom_Click(object sender, EventArgs e)
        {
            ShowDatePicker(tvWorkFrom, "WorkFrom");
        }

        private void LlWorkTo_Click(object sender, EventArgs e)
        {
            ShowDatePicker(tvWorkTo, "WorkTo");
        }

        private void LlDeliveryFrom_Click(object sender, EventArgs e)
        {
            ShowDatePicker(tvDeliveryFrom, "DeliveryFrom");
        }

        private void LlDeliveryTo_Click(object sender, EventArgs e)
        {
            ShowDatePicker(tvDeliveryTo, "DeliveryTo");
        }

        private void LlCustomerLocation_Click(object sender, EventArgs e)
        {
            // The location screen receives the customer id, or 0 when there is none, and a flag
            // set to true; its result comes back through OnActivityResult under
            // CustomerLocationActivityRequestCode.
            StartActivityForResult(new Intent(this, typeof(CustomerLocationActivity)).PutExtra("CustomerLocationActivityIdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()).PutExtra("CustomerLocationActivityFlOnlyGetLocationBooleanKey", true), CustomerLocationActivityRequestCode);
        }

        private void BtnSaveInfo_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                Save();
            }
        }
        #endregion
    }
}
