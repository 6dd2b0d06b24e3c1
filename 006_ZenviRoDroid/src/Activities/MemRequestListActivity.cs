/*
 * Shows one screen listing pending requests, built from stored request headers plus rows derived
 * from orders and from audit details, filtered through a lazily created filter dialog.
 * SearchRequests gathers the active filter values, queries the three sources, converts orders and
 * audit details into RequestHeader rows, and hands the list, newest first, to the adapter. The
 * list is rebuilt on startup, on every resume, whenever a filter is applied and after approve,
 * reject or a clear action. Edits go back to the underlying AuditDetail or open the order screen,
 * depending on the row's request type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;
using Microsoft.Data.Sqlite;
using MEM;
using CUS;
using DatePickerDialog = ZenviRo.Droid.Dialogs.DatePickerDialog;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Declaring orientation and screen size changes keeps the activity alive on rotation, so
    /// OnCreate and its initial search do not run again then.
    /// </summary>
    [Activity(Label = "@string/MemRequestListActivity_Title", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public class MemRequestListActivity : BaseActivity
    {
        #region Control Variables
        private RecyclerView rcvRequests;
        private RecyclerView rcvRequestDetail;
        #endregion

        #region Dialogs
        private GenericFilterDialog filterDialog;
        #endregion

        #region Adapters

        private MemRequestListAdapter requestAdapter;
        private MemRequestListAdapter requestDetailAdapter;

        #endregion

        #region Control Properties
        /// <summary>
        /// Built on first access, which normally happens in the first SearchRequests call from
        /// StartUp; later calls reuse the same dialog, so the chosen filters persist while the
        /// activity lives.
        /// </summary>
        private GenericFilterDialog FilterDialog
        {
            get
            {
                if (filterDialog == null)
                {
                    var filterOptions = new List<GenericFilterOption>();
                    filterOptions.Add(new GenericFilterOption(FilterOptions.RequestType, FilterItemTypes.SingleSelect, Resource.String.Global_RequestType));
                    filterOptions.Add(new GenericFilterOption(FilterOptions.MemApprovalStatus, FilterItemTypes.MultiSelect, Resource.String.Global_ApprovalStatus));
                    filterOptions.Add(new GenericFilterOption(FilterOptions.Route, FilterItemTypes.SingleSelect, Resource.String.Global_Route));
                    filterOptions.Add(new GenericFilterOption(FilterOptions.Customer, FilterItemTypes.CustomerSelect, Resource.String.Global_Customer));

                    filterDialog = new GenericFilterDialog(filterOptions.ToArray());

                    // Users whose role id is 9 or 1 start with the approval status filter preset
                    // to 12 and 11 instead of an empty one.
                    if ((new long?[] { 9, 1 }).Contains(Global.User.IdUserRole))
                    {
                        filterDialog.AddFilter(FilterOptions.MemApprovalStatus, 12, 11);
                    }

                    // Applying any filter re-runs the search with the dialog's updated
                    // ActiveFilter.
                    filterDialog.FilterApplied += (a, c) => { SearchRequests(); };
                }

                return filterDialog;
            }
        }
        public MemRequestListAdapter RequestAdapter { get => requestAdapter; set => requestAdapter = value; }
        public MemRequestListAdapter RequestDetailAdapter { get => requestDetailAdapter; set => requestDetailAdapter = value; }
        #endregion

        #region Lifecycle
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MemRequestListActivityLayout);

            SetControlsAndEvents();
            StartUp();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Refreshes the list when returning from screens opened here, such as
            // MemOrderActivity; on first launch this is a second search right after the one in
            // StartUp.
            SearchRequests();
        }
        #endregion

        #region ToolbarDefinition
        public override int? ToolbarIconResourceId => Resource.Drawable.ihm_right_arrow;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.theme_mem_ui_color;

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_generic_filter, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_filter)
            {
                // Opens the lazily built filter dialog; its FilterApplied handler refreshes the
                // list.
                FilterDialog.Show(SupportFragmentManager, "Filter_Dialog");
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            // The base result is returned even after the filter or home item was handled here.
            return base.OnOptionsItemSelected(item);
        }

        #endregion

        #region Setup

        private void SetControlsAndEvents()
        {
            rcvRequests = FindViewById<RecyclerView>(Resource.Id.rcvRequests);
            rcvRequestDetail = FindViewById<RecyclerView>(Resource.Id.rcvRequestDetail);
        }

        private void StartUp()
        {
            // The adapter starts empty and is filled by SetItems at the end of SearchRequests.
            RequestAdapter = new MemRequestListAdapter(this, new List<RequestHeader>());
            var layoutManager = new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical };
            rcvRequests.SetLayoutManager(layoutManager);
            rcvRequests.SetAdapter(RequestAdapter);

            RequestAdapter.ApproveClick += ApproveRequest;
            RequestAdapter.RejectClick += RejectRequest;
            // Dispatches by request type: 3 opens the order screen, 9, 4 and 10 open dialogs that
            // edit the row's AuditDetail, and any other type does nothing.
            RequestAdapter.EditClick += (sender, item) =>
            {
                switch (item.IdRequestType)
                {
                    case 3:
                        {
                            var intent = new Android.Content.Intent(this, typeof(MemOrderActivity));
                            // A missing IdCustomerSource is sent as 0.
                            intent.PutExtra("MemOrderActivityIdCustomerLongKey", item.IdCustomerSource.GetValueOrDefault());
                            StartActivity(intent);
                            break;
                        }
                    case 9:
                        {
                            // Edits are saved to the AuditDetail record loaded by id, not to the
                            // RequestHeader row shown in the list.
                            var auditDetail = AuditDetail.GetInstance(item.IdAuditDetail);
                            var dialog = new MemMovementDialog(auditDetail.IdCustomerTarget, auditDetail.IdMainCustomerTarget, auditDetail.DtMovement, auditDetail.DsBarcode, auditDetail.DsModel, auditDetail.DsMovementComment);

                            // Saving a result does not refresh the list here; only Clear calls
                            // SearchRequests, so the new values appear on the next search.
                            dialog.DialogResult += (s, e) =>
                            {
                                {
                                    auditDetail.IdCustomerTarget = e.IdCustomerTarget;
                                    auditDetail.DtMovement = e.DtMovement;
                                    auditDetail.DsMovementComment = e.DsMovementComment.TrimIf(200);
                                    auditDetail.Save();
                                }
                            };

                            dialog.Clear += (s, e) =>
                            {
                                {
                                    // Nulling DtMovement removes this detail from the movement
                                    // rows that SearchRequests builds, which is why the list is
                                    // refreshed right after.
                                    auditDetail.IdCustomerTarget = null;
                                    auditDetail.DtMovement = null;
                                    auditDetail.DsMovementComment = null;
                                    auditDetail.Save();
                                }

                                SearchRequests();
                            };

                            dialog.Show(SupportFragmentManager, "MemMovementDialog");
                            break;
                        }
                    case 4:
                        {
                            var auditDetail = AuditDetail.GetInstance(item.IdAuditDetail);
                            // Starts on the stored pickup date, or today when none is set.
                            var dialog = new DatePickerDialog(GetString(Resource.String.MemMovementDialog_PickUpDate_Label), auditDetail.DtPickupDate ?? DateTime.Today);

                            dialog.OkClicked += (ss, selectedDate) =>
                            {
                                // Dates before today are rejected with a warning and nothing is
                                // saved; today itself is accepted.
                                if (selectedDate < DateTime.Today)
                                {
                                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.MemRequestType_Pickup_DateError), Resource.Color.theme_generic_notification_warning_color);
                                    return;
                                }

                                {
                                    auditDetail.DtPickupDate = selectedDate;
                                    auditDetail.Valid = true;
                                    auditDetail.Save();
                                }
                            };

                            dialog.ClearClicked += (s, e) =>
                            {
                                {
                                    // With DtPickupDate null the detail no longer yields a pickup
                                    // row in SearchRequests.
                                    auditDetail.DtPickupDate = null;
                                    auditDetail.Save();
                                }

                                SearchRequests();
                            };

                            dialog.Show(SupportFragmentManager, "DatePickerDialog");
                            break;
                        }
                    case 10:
                        {
                            var auditDetail = AuditDetail.GetInstance(item.IdAuditDetail);
                            // Seeded with the current repair reason; choosing one saves it and
                            // marks the detail valid.
                            var dialog = new SpinnerDialog(Resources.GetString(Resource.String.MemRepairReason_Label), auditDetail.IdRepairReason);

                            dialog.OkClicked += (s, e) =>
                            {
                                {
                                    auditDetail.IdRepairReason = e;
                                    auditDetail.Valid = true;
                                    auditDetail.Save();
                                }
                            };

                            dialog.Show(SupportFragmentManager, "MemRepairDialog");
                            break;
                        }
                }
            };

            SearchRequests();
        }

        private void SearchRequests()
        {
            // Null means no restriction on that field; the approval status list is filled below
            // when left empty.
            long? idCustomer = null;
            long? idRoute = null;
            long? idRequestType = null;
            List<long?> idApprovalStatus = new List<long?>();

            // For the single-value filters only the first selected id is used, while the approval
            // status filter keeps every selected id.
            foreach (var filter in FilterDialog.ActiveFilter.Filters.Keys)
            {
                FilterDialog.ActiveFilter.Filters.TryGetValue(filter, out List<long?> filterIds);

                if (filterIds.Any())
                {
                    switch (filter.FilterOption)
                    {
                        case FilterOptions.Customer:
                            idCustomer = filterIds.FirstOrDefault();
                            break;
                        case FilterOptions.RequestType:
                            idRequestType = filterIds.FirstOrDefault();
                            break;
                        case FilterOptions.MemApprovalStatus:
                            idApprovalStatus = filterIds;
                            break;
                        case FilterOptions.Route:
                            idRoute = filterIds.FirstOrDefault();
                            break;
                    }
                }
            }

            if (!idApprovalStatus.Any()) //por defecto se traen todos los status
            {
                idApprovalStatus.Add(12);
                idApprovalStatus.Add(11);
            }

            //Requests normales
            var requests = RequestHeader.RetrieveAll(false).Where(m =>
            {
                if (idCustomer.HasValue && !m.IdCustomerSource.Equals(idCustomer)) return false;
                if (idRoute.HasValue && !m.IdRoute.Equals(idRoute)) return false;
                if (idRequestType.HasValue && !m.IdRequestType.Equals(idRequestType)) return false;
                // Rows without IdApprovalStatus always pass; otherwise IdApprovalStatusNew takes
                // precedence, so a row with IdApprovalStatus 12 and IdApprovalStatusNew null is
                // kept when the set contains 12.
                if (m.IdApprovalStatus.HasValue && !idApprovalStatus.Contains(m.IdApprovalStatusNew ?? m.IdApprovalStatus)) return false;
                return true;
            }).ToList();

            var orders = OrderHeader.RetrieveAll(false);

            // Orders are merged only when the type filter is unset or 3, and only if 11 is among
            // the approval statuses; the approval status of the order itself is not checked.
            if (!idRequestType.HasValue || idRequestType == 3)
            {
                if (idApprovalStatus.Contains(11) && orders.Any())
                {
                    orders.Where(a =>
                    {
                        // Orders whose status equals CancelledStatus are left out, whatever the
                        // customer and route filters say.
                        if (a.IdStatus != (long)CancelledStatus)
                        {
                            if (idCustomer.HasValue && !a.IdCustomer.Equals(idCustomer)) return false;
                            if (idRoute.HasValue && !a.IdRoute.Equals(idRoute)) return false;
                            return true;
                        }
                        return false;
                    }).ToList().ForEach(o => requests.Add(RequestHeader.FromOrder(o)));
                }
            }            

            //Promover AuditDetails como requests
            var audits = Audit.RetrieveForDataTransfer(false);
            // Audit-derived rows are added only when 11 is among the approval statuses and at
            // least one audit matches the route filter, or no route filter is set.
            if (audits.Any(a => (!idRoute.HasValue || a.IdRoute == idRoute)) && idApprovalStatus.Contains(11))
            {
                audits.Where(a =>
                {
                    if (idCustomer.HasValue && !a.IdCustomer.Equals(idCustomer)) return false;
                    if (idRoute.HasValue && a.IdRoute != idRoute) return false;
                    return true;
                }).ToList().ForEach(a =>
                {
                    // One audit detail can yield up to three rows, one each for a set pickup date,
                    // movement date and repair reason, each gated by the request type filter (4,
                    // 9, 10).
                    if (!idRequestType.HasValue || idRequestType == 4)
                        a.AuditDetails.Where(ad => ad.DtPickupDate.HasValue).ToList().ForEach(ad => requests.Add(RequestHeader.FromPickup(a, ad)));

                    if (!idRequestType.HasValue || idRequestType == 9)
                        a.AuditDetails.Where(ad => ad.DtMovement.HasValue).ToList().ForEach(ad => requests.Add(RequestHeader.FromMovement(a, ad)));

                    if (!idRequestType.HasValue || idRequestType == 10)
                        a.AuditDetails.Where(ad => ad.IdRepairReason.HasValue).ToList().ForEach(ad => requests.Add(RequestHeader.FromRepair(a, ad)));
                });
            }

            //Poblar rutas
            this.filterDialog.GetRoutes = () =>
            {
                // Evaluated when the dialog asks for routes; it reloads all stored requests and
                // reuses the unfiltered orders and audits captured by this search, so route
                // choices are not narrowed by the active filters. The filterDialog field is
                // already set because the loop above went through FilterDialog.
                var allRequests = RequestHeader.RetrieveAll(false);
                var allRouteIds = new List<long?>();
                allRouteIds.AddRange(allRequests.Where(r => r.IdRoute.HasValue).Select(r => r.IdRoute));
                allRouteIds.AddRange(orders.Where(o => o.IdRoute.HasValue).Select(o=>o.IdRoute));
                allRouteIds.AddRange(audits.Where(a => a.IdRoute.HasValue).Select(a => a.IdRoute));

                // Distinct drops repeated route ids coming from the three sources before the
                // lookup.
                return Route.RetrieveByRouteIds(allRouteIds.Distinct().ToList());
            };

            // Sorted by DtCreation descending, so the newest requests appear first.
            RequestAdapter.SetItems(requests.OrderByDescending(r => r.DtCreation).ToList());
        }
        private DocumentStatuses _cancelled;
        public DocumentStatuses CancelledStatus
        {
            get
            {
                // Zero is treated as not yet computed; company id 1 gets Cancel, any other company
                // Archived, and the result is cached for later calls.
                if(_cancelled == 0)
                {                                    
                    _cancelled = Global.User.IdCompany == 1 ? DocumentStatuses.Cancel : DocumentStatuses.Archived;
                }

                return _cancelled;
            }
        }

        private void FilterApplied(object a, GenericFilterDialogResult c)
        {
            SearchRequests();
        }

        #endregion

        /// <summary>
        /// Writes IdApprovalStatusNew rather than IdApprovalStatus, which is the value the filter
        /// in SearchRequests checks first.
        /// </summary>
        private void ApproveRequest(object s, RequestHeader item)
        {
            item.IdApprovalStatusNew = (int) MemApprovalStatus.Approved;
            // An existing DsUniqueKey is kept, so approving or rejecting the same row again reuses
            // its key; a new GUID is made only when the key is null or empty.
            item.DsUniqueKey = string.IsNullOrEmpty(item.DsUniqueKey) ? Guid.NewGuid().ToString() : item.DsUniqueKey;

            item.Save();
            SearchRequests();
        }

        private void RejectRequest(object s, RequestHeader item)
        {
            // Mirrors ApproveRequest with the rejected status, then saves and refreshes the list.
            item.IdApprovalStatusNew = (int) MemApprovalStatus.Rejected;
            item.DsUniqueKey = string.IsNullOrEmpty(item.DsUniqueKey) ? Guid.NewGuid().ToString() : item.DsUniqueKey;

            item.Save();
            SearchRequests();
        }
    }
}
