/*
 * Runs an equipment audit for one customer. It builds or reloads the list of audit details, checks
 * typed or scanned barcodes, and hands each check to MemAuditDetailActivity. That activity is
 * opened for a result, and data passes both ways through its static members. Those members are
 * cleared with MemAuditDetailActivity.Clear() before each launch and read back in
 * OnActivityResult. SelectedDetailIndex links a long-pressed row to the context menu, the dialogs
 * and AddAuditDetail. A successful save or cancel goes through AuditManager and then closes the
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;


using MEM;
using PDA;

using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI.Root;

namespace ZenviRo.Droid.UI.Activities
{
    /// <summary>
    /// Orientation and screen size changes are handled by the activity itself, so the audit in
    /// memory and the cached views survive rotation without a restart.
    /// </summary>
    [Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "@string/MemAuditActivity_Title")]
    public class MemAuditActivity : BaseActivity
    {
        #region  Constants

        /// <summary>
        /// Intent extra keys. The caller puts the customer id and visit id under these names, and
        /// OnCreate reads them back with GetLongExtra.
        /// </summary>
        public const string IdCustomerLongKey = "MemAuditActivityIdCustomerLongKey";
        public const string IdVisitLongKey = "MemAuditActivityIdVisitLongKey";

        #endregion

        #region  Fields

        /// <summary>
        /// Loaded once in OnCreate from the customer id extra. It is used for the subtitle, the
        /// read-only check, the dealer's partial-audit flag and inventory loading.
        /// </summary>
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }

        /// <summary>
        /// Each instance takes its own code from GlobalEvents. OnActivityResult only handles
        /// results that carry this code, and every launch of MemAuditDetailActivity uses it.
        /// </summary>
        public int AuditDetailRequestCode = GlobalEvents.GetNextRequestCode();

        private RecyclerView rcvAuditDetailList { get; set; }

        public int BarcodeScanRequestCode = GlobalEvents.GetNextRequestCode();
        private BarcodeScannerAdapter barcodeScanner;

        /// <summary>
        /// Lookup lists loaded in StartUp. BindAuditDetails uses them to turn model, logo and
        /// problem ids into display names, so they must be loaded before the first bind.
        /// </summary>
        private List<MEM.Model> allModels;
        private List<LogoType> allLogos;
        private List<AuditProblem> allProblems;

        #endregion

        #region  Activity

        /// <summary>
        /// The customer and visit ids come from the launching intent. A missing extra yields 0, so
        /// IdVisit becomes 0 rather than null.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.mem_audit_activity);

            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(IdCustomerLongKey, 0));
            IdVisit = Intent.GetLongExtra(IdVisitLongKey, 0);

            SetSubtitle(Customer.DsCustomer);

            StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.common, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The add item resets all detail state and opens MemAuditDetailActivity for a new
            // detail. The work runs in the queue, with the UI part marshalled back through
            // InvokeWithinThread.
            if (item.ItemId == Resource.Id.mniAdd)
            {
                this.HideKeyboard();

                ControlUtils.ConfirmShow(this, Resource.String.question_delete_selected_item, Resource.String.decline, () =>
                {
                    ControlUtils.LoadingShow(this, Resource.String.please_wait);

                    this.InvoikeInQueue(t =>
                    {
                        this.InvokeWithinThread(() =>
                        {
                            // очищаем код местоположения и штрих-код + флаг сканирования
                            SelectedDetailIndex = null;
                            MemAuditDetailActivity.Clear();
                            MemAuditDetailActivity.DsBarcode = string.Empty;
                            FlBarcodeScanned = false;
                            // Sets barcode action 1 for this entry path, the same value
                            // CheckBarcode uses for barcodes that were typed in.
                            IdBarcodeAction = 1;

                            // формируем детализацию штрихода
                            StartActivityForResult(new Intent(this, typeof(MemAuditDetailActivity)), AuditDetailRequestCode);
                        });

                        // Hides the loading indicator from the queued task once the UI call has
                        // been dispatched.
                        ControlUtils.LoadingHide();
                    });
                });
            }
            else
                if (item.ItemId == Android.Resource.Id.Home)
            {
                // The toolbar Home button goes through OnBackPressed, so unsaved changes still get
                // the confirmation prompt.
                OnBackPressed();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get { return Resource.Color.audit; }
        }

        public override int? ToolbarIconResourceId
        {
            get { return Resource.Drawable.MEM; }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get { return Resource.Style.ToolbarSubTitleAppearanceOnRed; }
        }

        #endregion

        #region  Actions and Events

        /// <summary>
        /// Creates the scanner adapter on first use and subscribes the result handler in the same
        /// step. This means the handler is attached exactly once per adapter instance.
        /// </summary>
        private BarcodeScannerAdapter BarcodeScanner
        {
            get
            {
                if (barcodeScanner == null)
                {
                    barcodeScanner = new BarcodeScannerAdapter(this);
                    barcodeScanner.BarcodeScanned += BarcodeScanner_BarcodeScanned;
                }

                return barcodeScanner;
            }
        }

        /// <summary>
        /// Handles a scanner result. An empty or whitespace result clears the barcode field and
        /// stops there. Otherwise it normalises the code and runs the same check as the Check
        /// button, with calledFromScanner set to true.
        /// </summary>
        private void BarcodeScanner_BarcodeScanned(object sender, ZXing.Result e)
        {
            if (string.IsNullOrWhiteSpace(e?.Text))
            {
                txtBarcode.Text = string.Empty;

                return;
            }

            this.InvokeWithinThread(() =>
            {
                var code = e.Text.Trim();

                // A 10-character scan loses its first two characters, which gives the 8 characters
                // CheckBarcode requires. For example, "0012345678" becomes "12345678". Any other
                // length is left as it is and is rejected later if it is not 8.
                if (!string.IsNullOrEmpty(code) && code.Length == 10)
                {
                    code = code.Substring(2);
                }

                txtBarcode.Text = code;

                CheckBarcode(true);
            });
        }

        /// <summary>
        /// Sets up the screen in a set order. It clears the static detail state, wires the buttons,
        /// loads the lookup lists, loads or builds the audit, applies read-only mode and then binds
        /// the list. The lookups must come before RetrieveCustomerInventory because that calls
        /// BindAuditDetails.
        /// </summary>
        private void StartUp()
        {
            MemAuditDetailActivity.Clear();

            btnBarcode.Click += (a, c) => BarcodeScanner.StartScan();

            btnCheck.Click += (a, c) =>
            {
                this.HideKeyboard();

                CheckBarcode(false);
            };

            // Saving first looks for pending details: valid, on route, needing a scan, with no
            // result, no pickup date and no movement date. If the dealer allows partial audits,
            // the user can confirm to close them as lost and save. Without partial audits, Check
            // reports the incomplete audit and blocks the save.
            btnSave.Click += (a, c) =>
            {
                ControlUtils.LoadingShow(this, Resource.String.please_wait);

                this.HideKeyboard();

                this.InvoikeInQueue(t =>
                {
                    this.InvokeWithinThread(() =>
                    {
                        if (CurrentAudit.AuditDetails.Any(e => e.Valid && !e.IdResult.HasValue && !e.DtPickupDate.HasValue && !e.DtMovement.HasValue && e.FlScanMandatory && !e.FlOffRoute))
                        {
                            // что то отсканировали
                            if (Customer.Dealer.FlEnablePartialMEMAudit)
                            {
                                // можно сохранить что есть
                                ControlUtils.ConfirmShow(this, Resource.String.audit_mem_partial_save, () =>
                                {
                                    // выставляем все неотсканированные как потерянные
                                    CurrentAudit.AuditDetails.Where(e => e.Valid && !e.IdResult.HasValue && !e.DtPickupDate.HasValue && !e.DtMovement.HasValue && e.FlScanMandatory && !e.FlOffRoute)
                                                             .ToList()
                                                             .ForEach(ad =>
                                                             {
                                                                 // Pending details closed this way get both the
                                                                 // result and the problem set to Lost. They then
                                                                 // count as handled in Check's completeness rule.
                                                                 ad.IdResult = (long)AuditResults.Lost;
                                                                 ad.IdProblem = (long)AuditProblems.Lost;
                                                             });

                                    // Check runs inside the confirmation callback, after the
                                    // pending details have been marked. That way it sees the
                                    // updated state.
                                    if (Check())
                                        Save();
                                });
                            }
                            else
                            {
                                if (Check())
                                    Save();
                            }
                        }
                        else
                        {
                            if (Check())
                                Save();
                        }

                        ControlUtils.LoadingHide();
                    });
                });
            };

            // Cancelling sends a copy of the current audit to AuditManager.AuditCancel. On success
            // the notification closes the activity when acknowledged. On failure the copy's errors
            // are shown joined by commas.
            btnCancel.Click += (a, c) =>
            {
                this.HideKeyboard();

                ControlUtils.ConfirmShow(this, Resource.String.question_cancel_audit, Resource.String.decline, () =>
                {
                    ControlUtils.LoadingShow(this, Resource.String.please_wait);

                    this.InvoikeInQueue(t =>
                    {
                        var copyAudit = CurrentAudit.GetCopy();

                        RunOnUiThread(() =>
                        {
                            if (AuditManager.AuditCancel(copyAudit))
                            {
                                ControlUtils.NotificationShow(this, Resource.String.title_audit_mem_cancelled, Resource.String.all_right, () => Finish());
                            }
                            else // не удалось отправить данные на сервер. Обработка ответных данных
                            {
                                ControlUtils.NotificationShow(this, string.Join(",", copyAudit.Errors),
                                    Resource.String.error);
                            }

                            ControlUtils.LoadingHide();
                        });
                    });
                });
            };

            // Reads each lookup list in full once per screen, so the binding loops can search in
            // memory.
            allModels = MEM.Model.RetrieveAll();
            allLogos = LogoType.RetrieveAll();
            allProblems = AuditProblem.RetrieveAll();

            // Starts disabled. RetrieveCustomerInventory enables it again only when an existing
            // audit was loaded.
            btnCancel.Enabled = false;

            RetrieveCustomerInventory();

            // If an audit was already found for this customer on the current visit's route, the
            // screen becomes read-only. Save, Check and scan are disabled here, and the context
            // menu disables Lost, Digitize and Delete for the same condition.
            if (Customer.IsMemAuditFound(Global.Visit.IdRoute))
            {
                ControlUtils.NotificationShow(this, Resource.String.title_read_only, Resource.String.information);

                btnSave.Enabled = false;
                btnCheck.Enabled = false;
                btnBarcode.Enabled = false;
            }

            // The RecyclerView is looked up only here, after RetrieveCustomerInventory. The first
            // BindAuditDetails call therefore sees it as null, and the adapter is attached below
            // instead.
            rcvAuditDetailList = FindViewById<RecyclerView>(Resource.Id.rcvAuditDetailList);

            //LayoutManager
            rcvAuditDetailList.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            //adapter
            rcvAuditDetailList.SetAdapter(AuditDetailAdapter);

            AuditDetailAdapter.NotifyDataSetChanged();

            RegisterForContextMenu(rcvAuditDetailList);
        }

        #endregion

        #region  Properties

        /// <summary>
        /// True when the current barcode came from the camera scanner. AddAuditDetail stores its
        /// negation as FlBarcodeManual.
        /// </summary>
        private bool FlBarcodeScanned { get; set; }
        /// <summary>
        /// Barcode entry action passed on to the saved detail. It is set to 1 by CheckBarcode and
        /// the add menu, to 2 when the scanner supplied the code, and to null after a detail is
        /// added or marked lost.
        /// </summary>
        private long? IdBarcodeAction { get; set; }

        private TextView _txtComment;
        private TextView txtComment
        {
            get
            {
                if (_txtComment == null)
                    _txtComment = FindViewById<TextView>(Resource.Id.txtComment);

                return _txtComment;
            }
        }

        private TextView _txtBarcode;
        private TextView txtBarcode
        {
            get
            {
                if (_txtBarcode == null)
                    _txtBarcode = FindViewById<TextView>(Resource.Id.txtBarcode);

                return _txtBarcode;
            }
        }
        private IContextMenu cmnAuditDetails { get; set; }

        private Button _btnBarcode;
        public Button btnBarcode
        {
            get
            {
                if (_btnBarcode == null)
                    _btnBarcode = FindViewById<Button>(Resource.Id.btnBarcode);

                return _btnBarcode;
            }
        }

        private Button _btnCheck;
        public Button btnCheck
        {
            get
            {
                if (_btnCheck == null)
                    _btnCheck = FindViewById<Button>(Resource.Id.btnCheck);

                return _btnCheck;
            }
        }

        private Button _btnSave;
        public Button btnSave
        {
            get
            {
                if (_btnSave == null)
                    _btnSave = FindViewById<Button>(Resource.Id.btnSave);

                return _btnSave;
            }
        }

        private Button _btnCancel;
        public Button btnCancel
        {
            get
            {
                if (_btnCancel == null)
                    _btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

                return _btnCancel;
            }
        }

        /// <summary>
        /// Set by any change to the audit details and cleared after a successful save. When it is
        /// true, OnBackPressed asks before leaving.
        /// </summary>
        private bool IsDirty { get; set; }

        /// <summary>
        /// The audit being edited. It is replaced by the saved copy only when
        /// AuditManager.AuditSave succeeds.
        /// </summary>
        private MEM.Audit CurrentAudit { get; set; }

        /// <summary>
        /// The customer's equipment inventory. It is shared with MemAuditDetailActivity through a
        /// static and used by CheckBarcode to recognise known barcodes.
        /// </summary>
        private List<CustomerInventory> CustomerInventory { get; set; }

        /// <summary>
        /// An index into CurrentAudit.AuditDetails, not an adapter position. It is set on long
        /// press and read by the context menu actions and AddAuditDetail. It is reset to null after
        /// add, clear and mark-lost.
        /// </summary>
        private int? SelectedDetailIndex { get; set; }

        #endregion

        #region  Adapter

        private MemAuditListAdapter _auditDetailAdapter;
        private MemAuditListAdapter AuditDetailAdapter
        {
            get
            {
                if (_auditDetailAdapter == null)
                {
                    // The adapter holds a filtered copy that contains only valid details. Its
                    // positions therefore need not match indexes in CurrentAudit.AuditDetails, so
                    // a pressed position is turned into the index of the same detail in
                    // AuditDetails before it is stored in SelectedDetailIndex.
                    _auditDetailAdapter = new MemAuditListAdapter(this, CurrentAudit.AuditDetails.Where(ad => ad.Valid).ToList());
                    _auditDetailAdapter.ItemLongPressed += (s, e) =>
                    {
                        // A negative position means no row was hit, so no selection is stored and
                        // no menu is shown.
                        if (e >= 0)
                        {
                            SelectedDetailIndex = CurrentAudit.AuditDetails.IndexOf(_auditDetailAdapter.GetItemAtPosition(e));

                            rcvAuditDetailList.ShowContextMenu();
                        }
                    };
                }
                return _auditDetailAdapter;
            }
        }

        #endregion

        #region  Handling user responses

        /// <summary>
        /// Acts only on an Ok result for this screen's request code, and only when the detail
        /// activity was not cancelled by the user. The static state is cleared after it is read, so
        /// the next launch starts clean.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == AuditDetailRequestCode && resultCode == Result.Ok)
            {
                if (!MemAuditDetailActivity.IsCanceledByUser)
                {
                    AddAuditDetail();

                    MemAuditDetailActivity.Clear();
                }
            }
        }

        #endregion

        #region  Back button actions

        /// <summary>
        /// With unsaved changes, leaving needs confirmation, and Finish runs only if the user
        /// accepts. Otherwise the normal back behaviour applies.
        /// </summary>
        public override void OnBackPressed()
        {
            if (IsDirty)
            {
                ControlUtils.ConfirmShow(this, Resource.String.question_cancel_action, Resource.String.information, () => Finish());
            }
            else
            {
                base.OnBackPressed();
            }
        }

        #endregion

        #region  Creating context menu

        /// <summary>
        /// Builds the menu for the detail list. The header and some items depend on the selected
        /// detail, and some depend on read-only mode and the user's company.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);

            if (v.Id == Resource.Id.rcvAuditDetailList)
            {
                // With no selection, the header falls back to the adapter's first row. A null
                // detail gives the "new device" header instead.
                var detail = SelectedDetailIndex.HasValue ? CurrentAudit.AuditDetails[SelectedDetailIndex.Value] : AuditDetailAdapter.GetItemAtPosition(0);

                if (detail == null)
                {
                    menu.SetHeaderTitle(Resource.String.new_device);
                }
                else
                {
                    // The barcode is put before the model name only for details whose result is
                    // Scanned. Other details show only the model.
                    menu.SetHeaderTitle(string.Format("{0} {1}", detail.IdResult == (long)AuditResults.Scanned ? string.Concat(detail.DsBarcode, " -") : "", detail.DsModel));
                }

                menu.Add(0, (int)AuditContextMenuItems.Lost, 0, Resources.GetString(Resource.String.new_result_audit_erorr_MEM_AuditLost) /* Lost */).SetEnabled(!Customer.IsMemAuditFound(Global.Visit.IdRoute));
                menu.Add(0, (int)AuditContextMenuItems.RetrieveDetail, (int)AuditContextMenuItems.RetrieveDetail, Resources.GetString(Resource.String.new_result_audit_erorr_MEM_AuditDig) /* Digitize */).SetEnabled(!Customer.IsMemAuditFound(Global.Visit.IdRoute));
                menu.Add(0, (int)AuditContextMenuItems.ClearDetail, (int)AuditContextMenuItems.ClearDetail, Resources.GetString(Resource.String.new_result_audit_erorr_MEM_AuditDel) /* Delete */).SetEnabled(!Customer.IsMemAuditFound(Global.Visit.IdRoute));

                // Pickup is offered for non-direct customers, and for any customer when the user's
                // company is Zalvoto.
                if (!Customer.IsDirectCustomer || Global.User.IdCompany == (long)Dealers.Zalvoto)
                    menu.Add(0, (int)AuditContextMenuItems.PickUp, (int)AuditContextMenuItems.PickUp, Resources.GetString(Resource.String.new_result_audit_erorr_MEM_AuditSelfM) /* Self move */);

                if (detail != null)
                {
                    // Photos are offered for the selected detail unless its problem is Lost or
                    // ManualClose. These are the same two problems that Check excludes from the
                    // photo rule.
                    if (!detail.IdProblem.In(new long?[] { (long)AuditProblems.Lost, (long)AuditProblems.ManualClose }))
                        menu.Add(0, (int)AuditContextMenuItems.TakePhoto, (int)AuditContextMenuItems.TakePhoto, Resources.GetString(Resource.String.caption_take_photo));
                }

                // The movement item appears only when the user's company is this specific Dealers
                // value.
                if (Global.User.IdCompany == (long)Dealers.Zalvoto)
                {
                    menu.Add(0, (int)AuditContextMenuItems.Movement, (int)AuditContextMenuItems.Movement, Resources.GetString(Resource.String.new_result_audit_erorr_MEM_AuditMove));
                }

                // Keeps a reference to the menu that was just built.
                cmnAuditDetails = menu;
            }
        }

        /// <summary>
        /// Sends each menu id to its action. Pickup and Movement build their dialogs inline from
        /// the selected detail. The method always returns true, so the menu treats every item as
        /// handled.
        /// </summary>
        public override bool OnContextItemSelected(IMenuItem item)
        {
            if (item.ItemId == (int)AuditContextMenuItems.Lost)
            {
                MarkAsLost();
            }
            else
            {
                if (item.ItemId == (int)AuditContextMenuItems.RetrieveDetail)
                {
                    RetrieveAuditDetail();
                }
                else
                {
                    if (item.ItemId == (int)AuditContextMenuItems.ClearDetail)
                    {
                        ClearAuditDetail();
                    }
                    else
                    {
                        if (item.ItemId == (int)AuditContextMenuItems.PickUp)
                        {
                            try
                            {
                                // Pickup works on the detail chosen by long press.
                                // SelectedDetailIndex must be set before this item is used.
                                var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

                                // попробуем найти ближайшую дату забора
                                var idMainCustomerOfMem = auditDetail.Equipment?.IdMainCustomer;

                                // The first pickup date already present in the audit is offered as
                                // the default and locks the date field. With none, tomorrow is
                                // offered and the date stays editable.
                                var nearPickupDate = CurrentAudit.AuditDetails.FirstOrDefault(ad => ad.DtPickupDate.HasValue)?.DtPickupDate;

                                // Reuses the movement comment from another pickup detail whose
                                // equipment has the same main customer, so related devices start
                                // with the same text.
                                var pickupComment = CurrentAudit.AuditDetails.FirstOrDefault(ad => ad.DtPickupDate.HasValue && ad.Equipment != null && ad.Equipment.IdMainCustomer == idMainCustomerOfMem && !ad.DsMovementComment.IsNullOrEmpty())?.DsMovementComment;

                                // For Scanned details, the barcode shown prefers the equipment's
                                // own barcode, then the actual barcode, then the listed barcode.
                                // Other results show none. Model and logo use the same
                                // equipment-then-actual-then-listed order. The payer is locked
                                // when the equipment has a main customer.
                                var dialog = new MemMovementDialog(Global.Visit.IdCustomer, auditDetail.Equipment?.IdMainCustomer ?? auditDetail.IdMainCustomerTarget, nearPickupDate ?? DateTime.Today.AddDays(1),
                                    auditDetail.IdResult == (long)AuditResults.Scanned ? (auditDetail.Equipment?.DsBarcode ?? auditDetail.DsBarcodeActual ?? auditDetail.DsBarcode) : "",
                                    auditDetail.Equipment?.Model?.DsModel ?? auditDetail.DsModelActual ?? auditDetail.DsModel,
                                    auditDetail.Equipment?.LogoType?.DsLogoType ?? auditDetail.DsLogoTypeActual ?? auditDetail.DsLogoType,
                                    pickupComment,
                                    CurrentAudit.AuditDetails)
                                {
                                    ForPickup = true,
                                    LockPayer = auditDetail.Equipment?.IdMainCustomer != null,
                                    LockPickUpDate = nearPickupDate != null
                                };

                                dialog.DialogResult += (s, e) =>
                                {
                                    auditDetail.IdCustomerTarget = e.IdCustomerTarget;
                                    auditDetail.IdMainCustomerTarget = e.IdPayerTarget;
                                    auditDetail.DtPickupDate = e.DtMovement;
                                    // The comment is passed through TrimIf(200) here and for every
                                    // related detail below, so all of them store the same value.
                                    auditDetail.DsMovementComment = e.DsMovementComment.TrimIf(200);

                                    // менять комментарий в связанных устройствах тоже
                                    CurrentAudit.AuditDetails.ForEach(ad =>
                                    {
                                        // Related means a detail with a pickup date whose
                                        // equipment has the same main customer as the selected
                                        // one.
                                        if (ad.DtPickupDate.HasValue && ad.Equipment != null && ad.Equipment.IdMainCustomer == idMainCustomerOfMem)
                                        {
                                            ad.DsMovementComment = e.DsMovementComment.TrimIf(200);
                                        }
                                    });

                                    // A confirmed pickup makes the detail valid, so it is shown
                                    // and sent, and it marks the audit as changed.
                                    auditDetail.Valid = true;
                                    IsDirty = true;
                                };

                                dialog.Clear += (s, e) =>
                                {
                                    auditDetail.IdCustomerTarget = null;
                                    auditDetail.IdMainCustomerTarget = null;
                                    auditDetail.DtPickupDate = null;
                                    auditDetail.DsMovementComment = string.Empty;
                                    // After the pickup data is cleared, the detail stays valid
                                    // only if it still has an actual barcode from a scan.
                                    auditDetail.Valid = !auditDetail.DsBarcodeActual.IsNullOrEmpty();
                                };

                                dialog.Show(SupportFragmentManager, "DatePickerDialog");
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            if (item.ItemId == (int)AuditContextMenuItems.TakePhoto)
                            {
                                TakePhoto();
                            }
                            else
                            {
                                if (item.ItemId == (int)AuditContextMenuItems.Movement)
                                {
                                    try
                                    {
                                        var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

                                        // The movement dialog starts from the detail's current
                                        // targets and movement date, or tomorrow if there is none.
                                        // It shows the actual barcode and model, falling back to
                                        // the listed ones.
                                        var dialog = new MemMovementDialog(auditDetail.IdCustomerTarget,
                                                                           auditDetail.IdMainCustomerTarget,
                                                                           auditDetail.DtMovement ?? DateTime.Today.AddDays(1),
                                                                           auditDetail.DsBarcodeActual ?? auditDetail.DsBarcode,
                                                                           auditDetail.DsModelActual ?? auditDetail.DsModel,
                                                                           auditDetail.DsMovementComment);

                                        // Stores the movement targets and date, and makes the
                                        // detail valid and the audit dirty, in the same way as
                                        // pickup but using DtMovement.
                                        dialog.DialogResult += (s, e) =>
                                        {
                                            auditDetail.IdCustomerTarget = e.IdCustomerTarget;
                                            auditDetail.IdMainCustomerTarget = e.IdPayerTarget;
                                            auditDetail.DtMovement = e.DtMovement;
                                            auditDetail.DsMovementComment = e.DsMovementComment.TrimIf(200);

                                            auditDetail.Valid = true;
                                            IsDirty = true;
                                        };

                                        // The movement data is removed, and the detail remains
                                        // valid only if an actual barcode was recorded.
                                        dialog.Clear += (s, e) =>
                                        {
                                            auditDetail.IdCustomerTarget = null;
                                            auditDetail.IdMainCustomerTarget = null;
                                            auditDetail.DtMovement = null;
                                            auditDetail.DsMovementComment = string.Empty;
                                            auditDetail.Valid = !auditDetail.DsBarcodeActual.IsNullOrEmpty();
                                        };

                                        dialog.Show(SupportFragmentManager, "MemMovementDialog");
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region  Taking & Adding pictures

        /// <summary>
        /// The photo size comes from the user's configured photo quality, with the class defaults
        /// for any missing width or height. Only an Ok capture reaches AddPhoto.
        /// </summary>
        private void TakePhoto()
        {
            var photoQuality = PhotoQuality.GetInstance(Global.User.IdPhotoQuality);
            var photoManager = new PhotoManager(this, photoResult =>
            {
                if (photoResult.ResultCode == Result.Ok)
                {
                    AddPhoto(photoResult.FilePath, photoResult.UniqueKey);
                }
            }, (int)(photoQuality.MtWidth ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH),
               (int)(photoQuality.MtHeight ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));
            photoManager.TakePhoto(TransferPhotoTypes.Common);
        }

        /// <summary>
        /// Attaches a capture to the selected detail. SelectedDetailIndex must still point at the
        /// detail chosen when the menu was opened.
        /// </summary>
        private void AddPhoto(string filePath, string uniqueKey)
        {
            var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

            // Each detail keeps one photo record. A new capture reuses the first existing record
            // and only replaces its key.
            var auditPhoto = auditDetail.AuditPhotos.FirstOrDefault();

            if (auditPhoto == null)
            {
                auditPhoto = MEM.AuditPhoto.GetInstance();

                auditDetail.AuditPhotos.Add(auditPhoto);
            }

            // будем передавать
            auditPhoto.VrFlSent = false;
            // An unsent record with a key is what Check counts as the detail's photo.
            auditPhoto.DsUniqueKey = uniqueKey;

            // Refreshes the list so the row shows its new photo state.
            AuditDetailAdapter.NotifyDataSetChanged();
        }

        #endregion

        #region  MEM Audit

        /// <summary>
        /// Loads the stored audit for the customer, or an empty one, and then the customer's
        /// inventory. When the audit has no id yet, a detail is built for each inventory item.
        /// </summary>
        private void RetrieveCustomerInventory()
        {
            // The customer id is set after loading, so an empty audit is tied to this customer as
            // well.
            CurrentAudit = MEM.Audit.RetrieveExistingAudit(Customer.IdCustomer);
            CurrentAudit.IdCustomer = Customer.IdCustomer;

            CustomerInventory = MEM.CustomerInventory.RetrieveByCustomer(Customer.IdCustomer);
            MemAuditDetailActivity.CustomerInventory = CustomerInventory;

            if (CurrentAudit.IdAudit == null)
            {
                foreach (var item in CustomerInventory)
                {
                    var auditDetail = new AuditDetail();
                    auditDetail.IdMem = item.IdMem;
                    auditDetail.DsBarcode = item.DsBarcode;
                    auditDetail.DsSerial = item.DsSerial;
                    auditDetail.IdLogoType = item.IdLogoType;
                    auditDetail.IdModel = item.IdModel;
                    // Items with no route or route 0 become off-route details. These are kept in
                    // the list but marked invalid, so they are hidden and skipped by the
                    // completeness and photo checks.
                    auditDetail.FlOffRoute = (item.IdRoute ?? 0) == 0;
                    // Whether the item must be scanned comes from its model's category. Only
                    // scan-mandatory details count as pending when saving.
                    auditDetail.FlScanMandatory = item.Model.ModelCategory.FlScan;

                    auditDetail.Valid = (item.IdRoute ?? 0) != 0;

                    CurrentAudit.AuditDetails.Add(auditDetail);
                }
            }

            // Cancel is possible only for an audit that already has an id, meaning it was stored
            // before.
            btnCancel.Enabled = CurrentAudit.IdAudit != null;
            txtComment.Text = CurrentAudit.DsComment;

            BindAuditDetails();
        }

        /// <summary>
        /// Fills the display text of every valid detail from the cached lookups, then recreates the
        /// adapter. The adapter holds a filtered copy, so it must be rebuilt to see added, removed
        /// or newly valid details.
        /// </summary>
        private void BindAuditDetails()
        {
            foreach (var detail in CurrentAudit.AuditDetails.Where(a => a.Valid))
            {
                if (detail.IdProblem != null)
                {
                    // First throws if an id is missing from the loaded lookup list, so every
                    // stored id must exist in these lists.
                    detail.DsProblem = allProblems.First(e => e.IdProblem == detail.IdProblem.Value).DsProblem;
                }
                else
                {
                    if (detail.IdResult != null && detail.IdResult.Value.ObjectToEnum<AuditResults>() == AuditResults.NotScanned)
                    {
                        detail.DsProblem = Resources.GetString(Resource.String.scanned);
                    }
                    else
                    {
                        if (detail.IdResult != null && detail.IdResult.Value.ObjectToEnum<AuditResults>() == AuditResults.Scanned)
                        {
                            detail.DsProblem = Resources.GetString(Resource.String.moved);
                        }
                        else
                        {
                            detail.DsProblem = string.Empty;
                        }
                    }
                }

                // Listed and actual values are resolved separately. A null id gives an empty
                // string, so the row shows nothing rather than a stale name.
                if (detail.IdModel != null)
                {
                    detail.DsModel = allModels.First(e => e.IdModel == detail.IdModel.Value).DsModel;
                }
                else
                {
                    detail.DsModel = string.Empty;
                }

                if (detail.IdModelActual != null)
                {
                    detail.DsModelActual = allModels.First(e => e.IdModel == detail.IdModelActual.Value).DsModel;
                }
                else
                {
                    detail.DsModelActual = string.Empty;
                }

                if (detail.IdLogoType != null)
                {
                    detail.DsLogoType = allLogos.First(e => e.IdLogoType == detail.IdLogoType.Value).DsLogoType;
                }
                else
                {
                    detail.DsLogoType = string.Empty;
                }

                if (detail.IdLogoTypeActual != null)
                {
                    detail.DsLogoTypeActual = allLogos.First(e => e.IdLogoType == detail.IdLogoTypeActual.Value).DsLogoType;
                }
                else
                {
                    detail.DsLogoTypeActual = string.Empty;
                }
            }

            // Dropping the cached adapter makes the AuditDetailAdapter getter build a new one from
            // the current details.
            _auditDetailAdapter = null;

            // The RecyclerView is still null during the first bind from StartUp, so the null check
            // skips attaching until StartUp does it.
            rcvAuditDetailList?.SetAdapter(AuditDetailAdapter);
            AuditDetailAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Validates the barcode in the text field and opens MemAuditDetailActivity with it.
        /// calledFromScanner sets the scanned flag and action 2 for this entry.
        /// </summary>
        private void CheckBarcode(bool calledFromScanner)
        {
            // The scan flags are reset before validation, so an early return never leaves values
            // from the last scan behind.
            FlBarcodeScanned = false;
            IdBarcodeAction = 1;

            MemAuditDetailActivity.Clear();

            var barcodeText = txtBarcode.Text.Trim();

            // Only 8-character barcodes are accepted, after trimming.
            if (barcodeText.Length != 8)
            {
                ControlUtils.NotificationShow(this, Resource.String.question_barcode_incorrect, Resource.String.information);

                return;
            }

            // Rejects a barcode already used by a valid detail that has a result, whether it is
            // the listed or the actual barcode.
            if (CurrentAudit.AuditDetails.Any(e => e.Valid && e.IdResult != null && (e.DsBarcode == barcodeText || e.DsBarcodeActual == barcodeText)))
            {
                ControlUtils.NotificationShow(this, Resource.String.question_barcode_added, Resource.String.information);

                return;
            }

            // A barcode that belongs to the customer's inventory but has no route is refused,
            // matching the off-route details kept invalid in RetrieveCustomerInventory.
            var customerInfo = CustomerInventory.FirstOrDefault(e => e.DsBarcode == barcodeText);

            if (customerInfo != null)
            {
                if ((customerInfo.IdRoute ?? 0) == 0)
                {
                    ControlUtils.NotificationShow(this, Resource.String.question_barcode_added_in_pass, Resource.String.information);

                    return;
                }
            }

            var isSimilar = false;

            // Collects every listed and actual barcode in the audit, including invalid details,
            // for the similarity check below.
            var barcodes = CurrentAudit.AuditDetails.Where(e => !string.IsNullOrEmpty(e.DsBarcode))
                                                    .Select(e => e.DsBarcode)
                                                    .ToList();
            barcodes.AddRange(CurrentAudit.AuditDetails.Where(e => !string.IsNullOrEmpty(e.DsBarcodeActual))
                                                       .Select(e => e.DsBarcodeActual)
                                                       .ToList());

            // Only barcodes unknown to the inventory are compared. They are checked against the
            // collected barcodes to catch likely typos.
            if (customerInfo == null)
            {
                foreach (var barcode in barcodes)
                {
                    var diff = 0;

                    // Compares the first seven characters and stops once 3 differ. For example,
                    // "12345678" against "12345698" differs only at position 6, so diff ends at 1
                    // and the code counts as similar.
                    foreach (var position in Enumerable.Range(0, 7))
                    {
                        if (barcodeText.Substring(position, 1) != barcode.Substring(position, 1))
                        {
                            diff++;
                        }

                        if (diff == 3)
                            break;
                    }

                    // Fewer than 3 differing characters makes the barcode similar. One such match
                    // is enough to need confirmation.
                    if (diff < 3)
                    {
                        isSimilar = true;

                        break;
                    }
                }
            }

            // Known inventory barcodes and unknown ones with no close match go straight to the
            // detail activity. The barcode is passed through the static DsBarcode.
            if (customerInfo != null || !isSimilar)
            {
                FlBarcodeScanned = calledFromScanner;

                if (calledFromScanner)
                    IdBarcodeAction = 2;

                MemAuditDetailActivity.DsBarcode = barcodeText;

                StartActivityForResult(new Intent(this, typeof(MemAuditDetailActivity)), AuditDetailRequestCode);
            }
            else
            {
                // A similar barcode opens the detail activity only after the user confirms the
                // equipment.
                ControlUtils.ConfirmShow(this, Resource.String.question_accept_equip, Resource.String.information, null, () =>
                {
                    FlBarcodeScanned = calledFromScanner;

                    if (calledFromScanner)
                        IdBarcodeAction = 2;

                    MemAuditDetailActivity.DsBarcode = barcodeText;

                    StartActivityForResult(new Intent(this, typeof(MemAuditDetailActivity)), AuditDetailRequestCode);
                });

            }
        }

        /// <summary>
        /// Applies the values returned by MemAuditDetailActivity to the matching detail, or to a
        /// new one, and rebinds the list. It always clears the barcode field, the scan flags and
        /// the selection afterwards.
        /// </summary>
        private void AddAuditDetail()
        {
            IsDirty = true;

            var isNew = false;
            AuditDetail auditDetail = null;

            if (CurrentAudit.AuditDetails == null)
                CurrentAudit.AuditDetails = new List<AuditDetail>();

            // With an IdMem and a problem other than Move, the detail for that IdMem is updated.
            // Otherwise it uses the selected detail, and failing that a new detail whose scan
            // requirement comes from the detail activity.
            if (MemAuditDetailActivity.IdMem != null && (MemAuditDetailActivity.IdProblem != AuditProblems.Move.ToInt64()))
            {
                auditDetail = CurrentAudit.AuditDetails.FirstOrDefault(e => e.IdMem.Equals(MemAuditDetailActivity.IdMem));
            }
            else
            {
                if (SelectedDetailIndex != null)
                {
                    auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];
                }
                else
                {
                    auditDetail = new AuditDetail();

                    isNew = true;

                    auditDetail.FlScanMandatory = MemAuditDetailActivity.FlScan.GetValueOrDefault();
                }
            }

            // A detail is overwritten only if it has no result yet, was marked Lost, or was chosen
            // explicitly from the list. Any other existing result shows a notice and keeps the
            // stored values.
            if (auditDetail.IdResult == null || auditDetail.IdResult == (long)AuditResults.Lost || SelectedDetailIndex != null)
            {
                if (MemAuditDetailActivity.IdProblem != null)
                {
                    auditDetail.IdProblem = MemAuditDetailActivity.IdProblem.ToInt16().ToInt64();
                }

                // For ManualClose and NotClose, the actual equipment fields are cleared and only
                // the repair reason is kept.
                if (auditDetail.IdProblem != null &&
                    (auditDetail.IdProblem.Value == AuditProblems.ManualClose.ToInt16() ||
                     auditDetail.IdProblem.Value == AuditProblems.NotClose.ToInt16()))
                {
                    auditDetail.IdLogoTypeActual = null;
                    auditDetail.IdModelActual = null;
                    auditDetail.IdRepairReason = MemAuditDetailActivity.IdRepairReason;
                    auditDetail.MtRemark = null;
                    auditDetail.DsBarcodeActual = null;
                    auditDetail.DsSerialActual = null;
                }
                else
                {
                    auditDetail.IdLogoTypeActual = MemAuditDetailActivity.IdLogoType;
                    auditDetail.IdModelActual = MemAuditDetailActivity.IdModel;
                    auditDetail.IdRepairReason = MemAuditDetailActivity.IdRepairReason;
                    auditDetail.MtRemark = MemAuditDetailActivity.MtRemark;
                    auditDetail.DsBarcodeActual = MemAuditDetailActivity.DsBarcode;
                    auditDetail.DsSerialActual = MemAuditDetailActivity.DsSerial;
                    auditDetail.IdMem = MemAuditDetailActivity.IdMem;
                }

                // Any problem other than 1 gives a Problem result. No problem, or problem 1, gives
                // Scanned.
                if (auditDetail.IdProblem != null && auditDetail.IdProblem != 1)
                {
                    if (auditDetail.IdProblem == AuditProblems.Repair.ToInt16())
                    {
                        auditDetail.IdResult = AuditResults.Problem.ToInt16().ToInt64();
                    }
                    else
                    {
                        auditDetail.IdResult = AuditResults.Problem.ToInt16().ToInt64();
                    }
                }
                else
                {
                    auditDetail.IdResult = AuditResults.Scanned.ToInt16().ToInt64();
                }

                auditDetail.DsComment = MemAuditDetailActivity.DsComment;
                auditDetail.DsContactName = MemAuditDetailActivity.DsContactName;
                auditDetail.DsContactPhone = MemAuditDetailActivity.DsContactPhone;

                // A barcode counts as manual unless the last check came from the scanner.
                auditDetail.FlBarcodeManual = !FlBarcodeScanned;
                auditDetail.IdBarcodeAction = IdBarcodeAction;

                auditDetail.Valid = true;

                // A new detail is added to the audit only after all its fields are filled, just
                // before rebinding.
                if (isNew)
                {
                    CurrentAudit.AuditDetails.Add(auditDetail);
                }

                BindAuditDetails();
            }
            else
            {
                ControlUtils.NotificationShow(this, Resource.String.question_equipment_moved, Resource.String.information);
            }

            // Clearing the entry and the selection here means the next add or check starts without
            // a target.
            txtBarcode.Text = string.Empty;

            FlBarcodeScanned = false;
            IdBarcodeAction = null;

            SelectedDetailIndex = null;
        }

        /// <summary>
        /// Reopens the detail activity for the selected detail so it can be edited again. Details
        /// that are not scanned, or that have a NotClose, ManualClose, Move or Free problem, are
        /// refused with a notice.
        /// </summary>
        private void RetrieveAuditDetail()
        {
            MemAuditDetailActivity.Clear();

            if (SelectedDetailIndex != null)
            {
                var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

                if ((auditDetail.IdResult != null && (auditDetail.IdResult.Value == AuditResults.NotScanned.ToInt16())) ||
                    (auditDetail.IdProblem != null && new List<long>
                                                      {
                                                            AuditProblems.NotClose.ToInt16(),
                                                            AuditProblems.ManualClose.ToInt16(),
                                                            AuditProblems.Move.ToInt16(),
                                                            AuditProblems.Free.ToInt16()
                                                      }.Contains(auditDetail.IdProblem.Value)))
                {
                    ControlUtils.NotificationShow(this, Resource.String.question_barcode_added, Resource.String.information);

                    return;
                }

                // Off-route details are ignored silently.
                if (auditDetail.FlOffRoute == false)
                {
                    if (auditDetail.IdResult != null)
                    {
                        // A detail with a result is passed in whole for editing. A detail without
                        // one is passed only by its IdMem, so the detail activity starts a fresh
                        // check for that equipment.
                        MemAuditDetailActivity.IsRetrieveAudit = true;
                        MemAuditDetailActivity.RetrievedAuditDetail = auditDetail;
                    }
                    else
                    {
                        MemAuditDetailActivity.IdMem = auditDetail.IdMem;
                    }

                    StartActivityForResult(new Intent(this, typeof(MemAuditDetailActivity)), AuditDetailRequestCode);
                }
            }
        }

        /// <summary>
        /// Undoes the audit data of the selected detail. What happens depends on whether it came
        /// from the inventory, and the list is then rebound.
        /// </summary>
        private void ClearAuditDetail()
        {
            MemAuditDetailActivity.Clear();

            if (SelectedDetailIndex != null)
            {
                IsDirty = true;

                var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

                // Marking the photos of a stored detail as sent means Check no longer counts them
                // as attached.
                if (auditDetail.IdAuditDetail != null)
                {
                    // фото данного устройства удалить, если оно есть
                    foreach (var ap in auditDetail.AuditPhotos)
                        ap.VrFlSent = true;
                }

                // Details with no IdMem, and details with a Move or Free problem, are dropped from
                // the audit instead of being reset.
                if (auditDetail.IdMem == null || auditDetail.IdProblem.In(new long?[] { AuditProblems.Move.ToInt16(), AuditProblems.Free.ToInt16() }))
                {
                    // если путевой не передаем аудитом
                    auditDetail.Valid = false;

                    // Only details never stored, with no IdAuditDetail, are removed from the list.
                    // Stored ones stay but are marked invalid.
                    if (auditDetail.IdAuditDetail == null)
                        CurrentAudit.AuditDetails.Remove(auditDetail);
                }
                else
                {
                    // сбрсываем аудит
                    auditDetail.IdResult = null;
                    // Inventory details return to the pending state, with no result, problem,
                    // remark or actual data. They therefore count as unscanned again when saving.
                    auditDetail.IdProblem = null;

                    auditDetail.MtRemark = null;

                    auditDetail.DsBarcodeActual = string.Empty;
                    auditDetail.DsSerialActual = string.Empty;

                    auditDetail.IdLogoTypeActual = null;
                    auditDetail.IdModelActual = null;
                }

                BindAuditDetails();
            }

            SelectedDetailIndex = null;
        }

        /// <summary>
        /// Marks the selected on-route detail as not scanned with problem Lost. A valid detail that
        /// already has a result is refused with a notice. Off-route details leave everything
        /// unchanged, including the selection.
        /// </summary>
        private void MarkAsLost()
        {
            IdBarcodeAction = null;

            MemAuditDetailActivity.Clear();

            var auditDetail = CurrentAudit.AuditDetails[SelectedDetailIndex.Value];

            if (!auditDetail.FlOffRoute)
            {
                if (auditDetail.Valid)
                {
                    if (auditDetail.IdResult != null)
                    {
                        ControlUtils.NotificationShow(this, Resource.String.question_barcode_added, Resource.String.information);
                    }
                    else
                    {
                        auditDetail.IdResult = AuditResults.NotScanned.ToInt16();
                        auditDetail.IdProblem = AuditProblems.Lost.ToInt16();
                    }
                }

                BindAuditDetails();

                SelectedDetailIndex = null;

                IsDirty = true;
            }
        }

        /// <summary>
        /// Collects every blocking message and shows them together, returning false if there were
        /// any. There are three rules: pending mandatory details without a partial audit, an audit
        /// with no valid details, and missing photos when the dealer requires them.
        /// </summary>
        private bool Check()
        {
            var messages = new List<string>();

            var result = true;

            if (CurrentAudit.AuditDetails.Any(e => e.Valid && !e.IdResult.HasValue && !e.DtPickupDate.HasValue && !e.DtMovement.HasValue && e.FlScanMandatory && !e.FlOffRoute) && !Customer.Dealer.FlEnablePartialMEMAudit)
            {
                messages.Add(Resources.GetString(Resource.String.audit_mem_complete));
            }

            // An audit with no valid details at all cannot be saved.
            if (!CurrentAudit.AuditDetails.Any(e => e.Valid))
            {
                messages.Add(Resources.GetString(Resource.String.question_save_empty_audit));
            }

            if (!Global.Agent.Dealer.FlMemAuditPhotoNotMandatory)
            {
                // A photo is required for every valid detail with a result that is either
                // scan-mandatory or has problem Free, except for ManualClose and Lost problems.
                // The detail needs at least one photo record not marked as sent.
                if (CurrentAudit.AuditDetails.Any(e => e.Valid && e.IdResult != null && (e.FlScanMandatory || e.IdProblem == AuditProblems.Free.ToInt64()) && !e.IdProblem.GetValueOrDefault().In(new long[] { (long)AuditProblems.ManualClose, (long)AuditProblems.Lost }) && !e.AuditPhotos.Any(ap => !ap.VrFlSent)))
                {
                    messages.Add(Resources.GetString(Resource.String.audit_mem_photos_error));
                }
            }

            if (messages.Any())
            {
                ControlUtils.NotificationShow(this, string.Join("\n", messages), Resource.String.information);

                result = false;
            }
            else
                result = true;

            return result;
        }

        /// <summary>
        /// Saves a copy of the audit with the comment, route, dealer, agent, visit, current time
        /// and unsent flag filled in. CurrentAudit is replaced only when AuditManager.AuditSave
        /// succeeds, so a failed save leaves the edited state as it was.
        /// </summary>
        private void Save()
        {
            // сохраням комментарий
            var audit = CurrentAudit.GetCopy();

            // The comment is trimmed and passed through SafeText(100) before it is stored.
            audit.DsComment = txtComment.Text.Trim().SafeText(100);
            audit.IdRoute = Global.UserInfo.ActiveVisit.IdRoute;
            audit.IdDealer = Global.UserInfo.ActiveVisit.IdDealer;
            audit.IdAgent = Global.Agent.IdAgent;
            audit.IdVisit = Global.Visit.IdVisit;
            audit.DtAudit = DateTime.Now;
            audit.VrFlSent = false;
            audit.Valid = true;

            // On success the audit is no longer dirty, and acknowledging the notification closes
            // the activity. On failure the copy's errors are shown one per line.
            if (AuditManager.AuditSave(audit))
            {
                CurrentAudit = audit;
                IsDirty = false;

                ControlUtils.NotificationShow(this, Resource.String.title_audit_mem_saved, Resource.String.all_right, () => Finish());
            }
            else
            {
                // не удалось отправить данные на сервер. Обработка ответных данных
                ControlUtils.NotificationShow(this, string.Join("\n", audit.Errors),
                    Resource.String.error);
            }

            ControlUtils.LoadingHide();
        }
        
        #endregion
    }
}
