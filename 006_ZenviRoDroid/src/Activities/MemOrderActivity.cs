/*
 * Drives a screen for building, editing or cancelling an order for one customer. It reads the
 * customer id from the launching intent, loads that customer's existing order header and the stock
 * available to the customer's dealer, and offers three filter spinners (business category, model
 * category, model type) whose rows show how much stock matches. StartUp must run after the layout
 * is set, because every view and adapter is looked up lazily with FindViewById and MemInventory
 * must be loaded before the spinner rows render. Each spinner choice refreshes the total and
 * rebuilds the other two adapters. Long-press, context menu, edit and delete hand the chosen line
 * through SelectedOrderNumber and IsMenuItemSelected.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ControlLib = ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities
{
	[Activity(Label = "@string/MemOrderActivity_Title", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize
			  , WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]
	public partial class MemOrderActivity: BaseActivity
	{
		#region Constants

		/// <summary>
		/// Intent extra read by OnCreate with a default of 0; a missing extra therefore makes
		/// IdCustomer fall back to the active visit's customer.
		/// </summary>
		public const string IdCustomerLongKey = "MemOrderActivityIdCustomerLongKey";
		public const string IdVisitLongKey = "MemOrderActivityIdVisitLongKey";

		#endregion Constants

		#region Variables

		/// <summary>
		/// Cache behind the Customer property; filled on first read and never reset, so later
		/// changes to idCustomer do not reload it.
		/// </summary>
		CUS.Customer customer;
		long? idCustomer;
		MEM.OrderHeader _orderHeader;
		TextView _tvShipment;
		EditText _txtNotes;
		ControlLib.TELREVIOSpinner _spnBusiness;
		GenericSpinnerTemplatedAdapter<MEM.BusinessCategory> _businessAdapter;
		ControlLib.TELREVIOSpinner _spnCategory;
		GenericSpinnerTemplatedAdapter<MEM.ModelCategory> _categoryAdapter;
		ControlLib.TELREVIOSpinner _spnType;
		GenericSpinnerTemplatedAdapter<MEM.ModelType> _typeAdapter;
		TextView _txtInventory;
		EditText _txtComment;
		Button _btnSave;
		Button _btnCancel;
		Button _btnAddNew;
		Android.Support.V7.Widget.RecyclerView _rcvDetails;
		ControlLib.TELREVIOSpinner _tvwMainCustomer;
		GenericSpinnerAdapter<CUS.Customer> _mainCustomerAdapter;
		List<MEM.OrderDetail> _orderDetailAdapterItems;
		MemOrderListAdapter _orderDetailAdapter;
		/// <summary>
		/// Status caches for the three status properties; the enum's default value 0 means the
		/// status has not been resolved yet.
		/// </summary>
		MEM.DocumentStatuses _cancelled;
		MEM.DocumentStatuses _draft;
		MEM.DocumentStatuses _posted;

		#endregion Variables

		#region Properties

		/// <summary>
		/// Loads the customer for IdCustomer on first access and returns the cached instance
		/// afterwards.
		/// </summary>
		CUS.Customer Customer
		{
			get
			{
				if (customer == null)
					customer = CUS.Customer.GetInstance(IdCustomer);
				return customer;
			}
		}

		public override int? ToolbarBackgroundColorResourceId
			=> Resource.Color.topLayout_bg_color;

		public override int? ToolbarIconResourceId
			=> Resource.Drawable.ic_actionbar_cart;

		public override int? ToolbarTitleTextAppearanceResourceId
			=> Resource.Style.ToolbarTitle;

		public override int? ToolbarSubTitleTextAppearanceResourceId
			=> Resource.Style.ToolbarSubTitle;

		/// <summary>
		/// Menu built for the detail list in OnCreateContextMenu, kept here after each build.
		/// </summary>
		IContextMenu cmnOrderDetails { get; set; }
		bool IsDirty { get; set; }
		/// <summary>
		/// MtLineNumber of the detail row that was long-pressed; matched against
		/// OrderHeader.OrderDetails by edit and delete, and cleared when the form is reset or a
		/// delete is declined.
		/// </summary>
		int? SelectedOrderNumber { get; set; }
		/// <summary>
		/// Set when a context menu item is chosen; edit and delete act only while it is true, and
		/// DeleteOrderDetail and ClearOrderDetail reset it.
		/// </summary>
		bool IsMenuItemSelected { get; set; }

		/// <summary>
		/// Uses the intent's id when it is positive, otherwise the active visit's customer; e.g. an
		/// intent without the extra gives 0, so the visit's IdCustomer is used and stored.
		/// </summary>
		long? IdCustomer
		{
			get
			{
				if (idCustomer == null || idCustomer <= 0)
					idCustomer = Global.UserInfo.ActiveVisit.IdCustomer;
				return idCustomer;
			}
		}

		/// <summary>
		/// Loads the customer's existing order once. It needs IdCustomer to have a value, since
		/// Nullable.Value throws InvalidOperationException when it is null.
		/// </summary>
		MEM.OrderHeader OrderHeader
		{
			get
			{
				if (_orderHeader == null)
				{
					_orderHeader = MEM.OrderHeader.RetrieveExistingOrder(IdCustomer.Value);
				}
				return _orderHeader;
			}
		}

		/// <summary>
		/// Stock rows for the dealer (or dealer plus warehouse), set in StartUp; read by the three
		/// spinner row templates and by DisplayQuantity.
		/// </summary>
		List<MEM.Inventory> MemInventory { get; set; }
		public TextView tvShipment
		{
			get
			{
				if (_tvShipment == null)
					_tvShipment = FindViewById<TextView>(Resource.Id.tvShipment);
				return _tvShipment;
			}
		}

		EditText txtNotes
		{
			get
			{
				if (_txtNotes == null)
					_txtNotes = FindViewById<EditText>(Resource.Id.txtNotes);
				return _txtNotes;
			}
		}

		ControlLib.TELREVIOSpinner spnBusiness
		{
			get
			{
				if (_spnBusiness == null)
					_spnBusiness = FindViewById<ControlLib.TELREVIOSpinner>(Resource.Id.spnBusiness);
				return _spnBusiness;
			}
		}

		/// <summary>
		/// Built lazily; RebindFilters sets the backing field to null so the next read builds a
		/// fresh adapter, reloads the categories and recomputes each row's quantity.
		/// </summary>
		GenericSpinnerTemplatedAdapter<MEM.BusinessCategory> BusinessAdapter
		{
			get
			{
				if (_businessAdapter == null)
				{
					_businessAdapter = new GenericSpinnerTemplatedAdapter<MEM.BusinessCategory>(this, p => p.IdBusinessCategory ?? 0, p => p.DsBusinessCategory, GetString(Resource.String.global_cmbBusiness_select), Resource.Layout.ListItemTwolabels, (parentView, view, item, emptyText, isDropdownItem) =>
					{
						TextView primary = view.FindViewById<TextView>(Resource.Id.tvwPrimary);
						TextView secondary = view.FindViewById<TextView>(Resource.Id.tvwSecondary);
						// A null item is the placeholder row, which shows the adapter's empty text
						// and no quantity.
						primary.Text = item?.DsBusinessCategory ?? emptyText;
						if (item != null)
						{
							secondary.Visibility = ViewStates.Visible;

							// Get Quantity
							long? quantity = MemInventory.Where(m => m.IdBusinessCategory.Equals(item.IdBusinessCategory)
																	 && (spnCategory.SelectedItemId <= 0 || (m.IdModelCategory.Equals(spnCategory.SelectedItemId)
																											&& (spnType.SelectedItemId <= 0 || m.IdModelType.Equals(spnType.SelectedItemId)))))
														 .Sum(m => m.MtQuantity);

							secondary.Text = GetString(Resource.String.MemOrderActivity_DisplayMembershipTypeAvailableQuantity).With(quantity);
							// Sum over nullable longs skips nulls and gives 0 for no rows, so a
							// category with no matching stock shows no quantity line.
							secondary.Visibility = quantity > 0 ? ViewStates.Visible : ViewStates.Gone;
						}
						else
						{
							secondary.Visibility = ViewStates.Gone;
						}

						// Only the open dropdown list gets the white bold styling; the closed
						// spinner keeps the layout's default look.
						if(isDropdownItem)
                        {
                            primary.SetTextColor(Android.Graphics.Color.White);
                            primary.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

                            secondary.SetTextColor(Android.Graphics.Color.White);
                            secondary.SetTypeface(null, TypefaceStyle.BoldItalic);
                        }
					});

					var businessCategories = MEM.BusinessCategory.RetrieveAll();
					// The second argument is true only when more than one business category was
					// retrieved.
					_businessAdapter.Items.ReplaceAllExistingItems(businessCategories, businessCategories.Count > 1);
				}
				return _businessAdapter;
			}
		}

		ControlLib.TELREVIOSpinner spnCategory
		{
			get
			{
				if (_spnCategory == null)
					_spnCategory = FindViewById<ControlLib.TELREVIOSpinner>(Resource.Id.spnCategory);
				return _spnCategory;
			}
		}

		GenericSpinnerTemplatedAdapter<MEM.ModelCategory> CategoryAdapter
		{
			get
			{
				if (_categoryAdapter == null)
				{
					_categoryAdapter = new GenericSpinnerTemplatedAdapter<MEM.ModelCategory>(this, p => p.IdModelCategory ?? 0, p => p.DsModelCategoryLong, GetString(Resource.String.global_cmbCategory_select), Resource.Layout.ListItemTwolabels, (parentView, view, item, emptyText, isDropdownItem) =>
					{
						TextView primary = view.FindViewById<TextView>(Resource.Id.tvwPrimary);
						TextView secondary = view.FindViewById<TextView>(Resource.Id.tvwSecondary);
						primary.Text = item?.DsModelCategory ?? emptyText;
						if (item != null)
						{
							secondary.Visibility = ViewStates.Visible;

							// Get Quantity
							long? quantity = MemInventory.Where(m => m.IdModelCategory.Equals(item.IdModelCategory)
																	 && (spnBusiness.SelectedItemId <= 0 || (m.IdBusinessCategory.Equals(spnBusiness.SelectedItemId)
																											 && (spnType.SelectedItemId <= 0 || m.IdModelType.Equals(spnType.SelectedItemId)))))
														 .Sum(m => m.MtQuantity);

							secondary.Text = GetString(Resource.String.MemOrderActivity_DisplayMembershipTypeAvailableQuantity).With(quantity);
							secondary.Visibility = quantity > 0 ? ViewStates.Visible : ViewStates.Gone;
						}
						else
						{
							secondary.Visibility = ViewStates.Gone;
						}

						if(isDropdownItem)
                        {
                          primary.SetTextColor(Android.Graphics.Color.White);
                          primary.SetTypeface(null, TypefaceStyle.Bold);

                          secondary.SetTextColor(Android.Graphics.Color.White);
                          secondary.SetTypeface(null, TypefaceStyle.BoldItalic);
                        }
					});

					var modelCategories = MEM.ModelCategory.RetrieveAll();
					_categoryAdapter.Items.ReplaceAllExistingItems(modelCategories, modelCategories.Count > 1);
				}
				return _categoryAdapter;
			}
		}

		ControlLib.TELREVIOSpinner spnType
		{
			get
			{
				if (_spnType == null)
					_spnType = FindViewById<ControlLib.TELREVIOSpinner>(Resource.Id.spnType);
				return _spnType;
			}
		}

		GenericSpinnerTemplatedAdapter<MEM.ModelType> TypeAdapter
		{
			get
			{
				if (_typeAdapter == null)
				{
					_typeAdapter = new GenericSpinnerTemplatedAdapter<MEM.ModelType>(this, p => p.IdModelType ?? 0, p => p.DsModelType, GetString(Resource.String.global_cmbType_select), Resource.Layout.ListItemTwolabels, (parentView, view, item, emptyText, isDropdownItem) =>
					{
						TextView primary = view.FindViewById<TextView>(Resource.Id.tvwPrimary);
						TextView secondary = view.FindViewById<TextView>(Resource.Id.tvwSecondary);
						primary.Text = item?.DsModelType ?? emptyText;
						if (item != null)
						{
							secondary.Visibility = ViewStates.Visible;

							// Get Quantity
							long? quantity = MemInventory.Where(m => m.IdModelType.Equals(item.IdModelType)
																	 && (spnBusiness.SelectedItemId <= 0 || (m.IdBusinessCategory.Equals(spnBusiness.SelectedItemId)
																											 && (spnCategory.SelectedItemId <= 0 || m.IdModelCategory.Equals(spnCategory.SelectedItemId)))))
														 .Sum(m => m.MtQuantity);

							secondary.Text = GetString(Resource.String.MemOrderActivity_DisplayMembershipTypeAvailableQuantity).With(quantity);
							secondary.Visibility = quantity > 0 ? ViewStates.Visible : ViewStates.Gone;
						}
						else
						{
							secondary.Visibility = ViewStates.Gone;
						}

						if(isDropdownItem)
                        {
                          primary.SetTextColor(Android.Graphics.Color.White);
                          primary.SetTypeface(null, TypefaceStyle.Bold);

                          secondary.SetTextColor(Android.Graphics.Color.White);
                          secondary.SetTypeface(null, TypefaceStyle.BoldItalic);
                        }
					});

					var modelTypes = MEM.ModelType.RetrieveAll();
					_typeAdapter.Items.ReplaceAllExistingItems(modelTypes, modelTypes.Count > 1);
				}
				return _typeAdapter;
			}
		}

		TextView txtInventory
		{
			get
			{
				if (_txtInventory == null)
					_txtInventory = FindViewById<TextView>(Resource.Id.txtInventory);
				return _txtInventory;
			}
		}

		EditText txtComment
		{
			get
			{
				if (_txtComment == null)
					_txtComment = FindViewById<EditText>(Resource.Id.txtComment);
				return _txtComment;
			}
		}

		public Button btnSave
		{
			get
			{
				if (_btnSave == null)
					_btnSave = FindViewById<Button>(Resource.Id.btnSave);
				return _btnSave;
			}
		}

		public Button btnCancel
		{
			get
			{
				if (_btnCancel == null)
					_btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
				return _btnCancel;
			}
		}

		public Button btnAddNew
		{
			get
			{
				if (_btnAddNew == null)
					_btnAddNew = FindViewById<Button>(Resource.Id.btnAddNew);
				return _btnAddNew;
			}
		}

		Android.Support.V7.Widget.RecyclerView lvwDetails
		{
			get
			{
				if (_rcvDetails == null)
					_rcvDetails = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.lvwDetails);
				return _rcvDetails;
			}
		}

		ControlLib.TELREVIOSpinner spnMainCustomer
		{
			get
			{
				if (_tvwMainCustomer == null)
					_tvwMainCustomer = FindViewById<ControlLib.TELREVIOSpinner>(Resource.Id.spnMainCustomer);
				return _tvwMainCustomer;
			}
		}

		GenericSpinnerAdapter<CUS.Customer> MainCustomerAdapter
		{
			get
			{
				if(_mainCustomerAdapter == null)
				{
					// Payer choices come from the customer's payer links, each mapped to its main
					// customer.
					_mainCustomerAdapter = new GenericSpinnerAdapter<CUS.Customer>(this, p => p.IdCustomer ?? 0, p => p.DsTitle, GetString(Resource.String.MemOrderActivity_cmbPayerSelect));

					List<CUS.Customer> mainCustomers = CUS.CustomerPayer.RetrieveByCustomer(IdCustomer).Select(cp => CUS.Customer.GetInstance(cp.IdCustomerMain)).ToList();

					// With no payer links the customer itself becomes the only payer option, so
					// the list is never empty.
					if(!mainCustomers.Any())
					{
						mainCustomers.Add(Customer);
					}

					// Payers are listed alphabetically by DsTitle; the flag is true only when
					// there is more than one payer.
					_mainCustomerAdapter.Items.ReplaceAllExistingItems(mainCustomers.OrderBy(i => i.DsTitle), mainCustomers.Count > 1);
				}

				return _mainCustomerAdapter;
			}
		}

		DateTime? ShipmentDate { get; set; }

		List<MEM.OrderDetail> OrderDetailAdapterItems
		{
			get
			{
				if (_orderDetailAdapterItems == null)
					_orderDetailAdapterItems = new List<MEM.OrderDetail>();
				return _orderDetailAdapterItems;
			}
		}

		MemOrderListAdapter OrderDetailAdapter
		{
			get
			{
				if (_orderDetailAdapter == null)
				{
					_orderDetailAdapter = new MemOrderListAdapter(this, OrderDetailAdapterItems);
					// Long-press stores the pressed row's line number and opens the list's context
					// menu; negative positions are ignored.
					_orderDetailAdapter.ItemLongPressed += (sender, e) =>
					{
						if (e >= 0)
						{
							SelectedOrderNumber = OrderDetailAdapter.GetItemAtPosition(e).MtLineNumber;
							lvwDetails.ShowContextMenu();
						}
					};
				}
				return _orderDetailAdapter;
			}
		}

		#endregion Properties

		#region Global methods

		/// <summary>
		/// The order matters: the layout must exist before any lazy view lookup, and idCustomer
		/// must be set before Customer is read for the subtitle and by StartUp.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// add layout title
			Title = Resources.GetString(Resource.String.MemOrderActivity_Title);

			// Android requires window features to be requested before content is set, so this call
			// precedes SetContentView.
			RequestWindowFeature(WindowFeatures.LeftIcon);
			SetContentView(Resource.Layout.MemOrderActivity);
			idCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
			SetSubtitle(Customer.DsCustomer);
			StartUp();
		}

		/// <summary>
		/// In this class IsDirty is set only by deleting a detail line; in that case leaving asks
		/// for confirmation and finishes only if the user agrees.
		/// </summary>
		public override void OnBackPressed()
		{
			if (IsDirty)
			{
				ControlLib.ControlUtils.ConfirmShow(this, Resource.String.global_confirmation_areYouSureYouWantTakeBackActionBecauseDataWillBeLost, Resource.String.global_title_confirmation, () =>
																						   {
																							   Finish();
																						   });
			}
			else
				base.OnBackPressed();
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);

			// Only the detail list gets menu items. Item ids 0 (delete) and 1 (edit) are the
			// values OnContextItemSelected dispatches on.
			if (v.Id == Resource.Id.lvwDetails)
			{
				AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)menuInfo;
				menu.SetHeaderTitle(Resource.String.global_title_options);
				menu.Add(0, 0, 0, Resources.GetString(Resource.String.MemOrderActivity_ContextMenuItemDelete));
				menu.Add(0, 1, 1, Resources.GetString(Resource.String.MemOrderActivity_ContextMenuItemEdit));
				cmnOrderDetails = menu;
			}
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			// Set before dispatching because both RetrieveOrderDetail and DeleteOrderDetail act
			// only when this flag is true.
			IsMenuItemSelected = true;
			if (item.ItemId == 0)
			{
				DeleteOrderDetail();
			}
			else if (item.ItemId == 1)
			{
				RetrieveOrderDetail();
			}
			return true;
		}

		#endregion Global method

		#region Custom methods

		/// <summary>
		/// Wires the screen once per OnCreate: inventory first, then adapters, event handlers, the
		/// initial quantity and the list, then the stored order values.
		/// </summary>
		void StartUp()
		{
			RegisterForContextMenu(lvwDetails);

			// Is Main Payer Mandatory?
			if(!Customer.Dealer.FlPayerMandatoryOnMemTransactions)
			{
				LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.MemOrderActivity_MainCustomerLayout);
				if (layout != null)
				{
					layout.Visibility = ViewStates.Gone;
				}
			}

			// Retrieve Inventory
			// By Dealer's Warehouse?
			if(Customer.Dealer.FlCalculateMemInventoryBasedOnCustomerWarehouse)
			{
				MemInventory = MEM.Inventory.RetrieveAll(Customer.IdDealer, Customer.IdWarehouse);
			}
			else
			{
				MemInventory = MEM.Inventory.RetrieveAll(Customer.IdDealer);
			}

			spnBusiness.Adapter = BusinessAdapter;
			spnCategory.Adapter = CategoryAdapter;
			spnMainCustomer.Adapter = MainCustomerAdapter;
			spnType.Adapter = TypeAdapter;

			// Each spinner change recomputes the total stock label and rebuilds the other two
			// spinners, so their per-row quantities reflect the new choice.
			spnBusiness.ItemSelectedNew += (s, e) =>
			{
				this.HideKeyboard();
				DisplayQuantity();
				RebindFilters(spnBusiness);
			};
			spnCategory.ItemSelectedNew += (s, e) =>
			{
				this.HideKeyboard();
				DisplayQuantity();
				RebindFilters(spnCategory);
			};
			spnType.ItemSelectedNew += (s, e) =>
			{
				this.HideKeyboard();
				DisplayQuantity();
				RebindFilters(spnType);
			};

			btnSave.Click += (s, e) =>
			{
				this.HideKeyboard();
				// Save runs only after CheckOrder passes.
				if (CheckOrder())
					Save();
			};
			btnCancel.Click += (s, e) =>
			{
				this.HideKeyboard();
				Cancel();
			};
			btnAddNew.Click += (s, e) =>
			{
				this.HideKeyboard();
				// A detail line is added only when all three spinners pass CheckOrderDetail.
				if (CheckOrderDetail())
					AddOrderDetail();
			};

			DisplayQuantity();

			lvwDetails.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this, Android.Support.V7.Widget.LinearLayoutManager.Vertical, false));
			lvwDetails.SetAdapter(OrderDetailAdapter);
			// Runs after the list adapter is attached, so RefreshListData's notification reaches
			// the RecyclerView.
			RetrieveOrder();

			FindViewById<LinearLayout>(Resource.Id.llDataCarregamento).Click += (s, e) =>
			{
				string title = GetString(Resource.String.MemOrderActivity_LblDtShipment);
				// With no date chosen yet, the picker opens on tomorrow.
				DateTime date = ShipmentDate ?? DateTime.Today.AddDays(1);
				var dialog = new Dialogs.DatePickerDialog(title, date);
				dialog.OkClicked += (ss, selectedDate) =>
				{
					// Only dates from tomorrow on are accepted; today and earlier are rejected.
					if (selectedDate.Date <= DateTime.Today)
						ControlLib.ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.MemOrderActivity_DateCannotBeLessThanTomorrow), Resource.String.global_title_error);
					else
						SetShipmentDate(selectedDate);
				};
				// Clearing does not leave the date empty; it resets it to tomorrow.
				dialog.ClearClicked += (sender, args) =>
				{
					SetShipmentDate(DateTime.Today.AddDays(1));
				};
				dialog.Show(this.SupportFragmentManager, "DatePickerDialog");
			};

			// The per-line comment field is hidden for the VENDA company and shown for all others.
			txtComment.Visibility = Global.User.Company == CUS.Companies.VENDA ? ViewStates.Gone : ViewStates.Visible;
		}



		/// <summary>
		/// Passes only when the order has at least one valid detail line and, if the dealer
		/// requires a payer, a payer with an id is selected. Each failure shows its own message.
		/// </summary>
		bool CheckOrder()
		{
			if (!OrderHeader.OrderDetails.Any(k => k.Valid))
			{
				ControlLib.ControlUtils.NotificationShow(this, Resource.String.MemOrderActivity_NoItemFound, Resource.String.global_title_error);
				return false;
			}

			if (Customer.Dealer.FlPayerMandatoryOnMemTransactions)
			{
				CUS.Customer mainCustomer = spnMainCustomer.SelectedItem<CUS.Customer>();
				if(mainCustomer == null || !mainCustomer.IdCustomer.HasValue)
				{
					ControlLib.ControlUtils.NotificationShow(this, Resource.String.MemOrderActivity_cmbPayerMandatory, Resource.String.global_title_error);
					return false;
				}
			}

			return true;

		}

		/// <summary>
		/// An existing order (IdOrder set) restores its shipment date, payer and valid lines and
		/// enables Cancel; a new order keeps Cancel disabled and defaults the date to tomorrow.
		/// DtShipment.Value throws if an existing order has no date.
		/// </summary>
		void RetrieveOrder()
		{
			txtNotes.Text = OrderHeader.DsComment;
			if (OrderHeader.IdOrder != null)
			{
				btnCancel.Enabled = true;
				SetShipmentDate(OrderHeader.DtShipment.Value);

                // Only set the selected payer when the payer spinner is visible
				if(spnMainCustomer.Visibility == ViewStates.Visible)
                	spnMainCustomer.SetSelectedId<CUS.Customer>((long?)(OrderHeader.IdMainCustomer));
				RefreshListData(); 
			}
			else
			{
				btnCancel.Enabled = false;
				SetShipmentDate(DateTime.Today.AddDays(1));
			}
		}

		void Cancel()
		{
			// Marks the whole order cancelled using the company-dependent status and saves it; on
			// success the screen closes after the notice, otherwise the header's errors are shown
			// one per line.
			OrderHeader.IdStatus = (long)CancelledStatus;
			if (OrderHeader.Save())
				ControlLib.ControlUtils.NotificationShow(this, Resource.String.MemOrderActivity_ActionCanceled, Resource.String.global_title_information, () => Finish());
			else
				ControlLib.ControlUtils.NotificationShow(this, string.Join("\n", OrderHeader.Errors), Resource.String.global_title_error);
		}

		/// <summary>
		/// Gathers a message for each spinner whose selected id is negative and shows them all in
		/// one notification; returns true only when no message was collected.
		/// </summary>
		bool CheckOrderDetail()
		{
			List<string> errors = new List<string>();
			if (spnBusiness.SelectedItemId < 0)
				errors.Add(this.Resources.GetString(Resource.String.MemOrderActivity_cmbBusinessCategoryMandatory));
			if (spnCategory.SelectedItemId < 0)
				errors.Add(this.Resources.GetString(Resource.String.MemOrderActivity_cmbCategoryMandatory));
			if (spnType.SelectedItemId < 0)
				errors.Add(this.Resources.GetString(Resource.String.MemOrderActivity_cmbTypeMandatory));
			if (errors.Any())
				ControlLib.ControlUtils.NotificationShow(this, string.Join("\n", errors), Resource.String.global_title_error);
			return !errors.Any();
		}

		void RetrieveOrderDetail()
		{
			if (SelectedOrderNumber != null && IsMenuItemSelected)
			{
				// Copies the chosen line back into the spinners and comment field. First throws if
				// no detail has that line number.
				MEM.OrderDetail item = OrderHeader.OrderDetails.First(k => k.MtLineNumber.Equals(SelectedOrderNumber.Value));
				spnBusiness.SetSelectedId<MEM.BusinessCategory>(item.IdBusinessCategory);
				spnCategory.SetSelectedId<MEM.ModelCategory>(item.IdModelCategory);
				spnType.SetSelectedId<MEM.ModelType>(item.IdModelType);
				txtComment.Text = item.DsComment;
			}
		}

		void DeleteOrderDetail()
		{
			if (SelectedOrderNumber != null && IsMenuItemSelected)
			{
				ControlLib.ControlUtils.ConfirmShow(this, Resource.String.MemOrderActivity_taskRemoveItem, () =>
				{
					// Deletion only clears Valid on the line; the row stays in OrderDetails, and
					// RefreshListData then hides it because it lists valid lines only.
					OrderHeader.OrderDetails.First(k => k.MtLineNumber.Equals(SelectedOrderNumber.Value)).Valid = false;
					IsDirty = true;
					RefreshListData();
					ClearOrderDetail();
				}, () =>
				{
					// Declining the confirmation forgets the selected line so a later edit or
					// delete cannot reuse it.
					SelectedOrderNumber = null;
				});
			}
			// Reset at once after the confirmation is requested; the confirm callback does not
			// check this flag.
			IsMenuItemSelected = false;
		}

		/// <summary>
		/// Selects position 0 on each spinner, empties the comment, drops the selected line and
		/// recomputes the stock total.
		/// </summary>
		void ClearOrderDetail()
		{
			spnBusiness.SetSelection(0);
			spnCategory.SetSelection(0);
			spnType.SetSelection(0);
			txtComment.Text = string.Empty;
			SelectedOrderNumber = null;
			IsMenuItemSelected = false;
			DisplayQuantity();
		}

		/// <summary>
		/// Unlike the row templates, each positive selection narrows the stock rows on its own. For
		/// example, business 3, category 0 and type 7 sums the rows with business 3 and type 7.
		/// </summary>
		void DisplayQuantity()
		{
			var inventory = MemInventory;
			if (spnBusiness.SelectedItemId > 0)
			{
				// GetValueOrDefault turns a null id into 0, which never equals a positive
				// selection, so rows without that id drop out.
				inventory = inventory.Where(k => k.IdBusinessCategory.GetValueOrDefault().Equals(spnBusiness.SelectedItemId)).ToList();
			}
			if (spnCategory.SelectedItemId > 0)
			{
				inventory = inventory.Where(k => k.IdModelCategory.GetValueOrDefault().Equals(spnCategory.SelectedItemId)).ToList();
			}
			if (spnType.SelectedItemId > 0)
			{
				inventory = inventory.Where(k => k.IdModelType.GetValueOrDefault().Equals(spnType.SelectedItemId)).ToList();
			}

			txtInventory.Text = inventory.Sum(k => k.MtQuantity).ToString();
		}

		/// <summary>
		/// Rebuilds every spinner except the one that raised the change, so the spinner being
		/// handled keeps its adapter. The other two keep their current ids and get fresh quantity
		/// labels.
		/// </summary>
		void RebindFilters(ControlLib.TELREVIOSpinner sender)
		{
			if (sender != spnBusiness)
			{
				long? id = spnBusiness.SelectedItemId;
				_businessAdapter = null;
				spnBusiness.Adapter = BusinessAdapter;
				// The selection is restored through the "without events" setter, so re-applying it
				// does not start another round of DisplayQuantity and RebindFilters.
				spnBusiness.SetSelectedIdWithoutEvents<MEM.BusinessCategory>(id);
			}

			if (sender != spnCategory)
			{
				long? id = spnCategory.SelectedItemId;
				_categoryAdapter = null;
				spnCategory.Adapter = CategoryAdapter;
				spnCategory.SetSelectedIdWithoutEvents<MEM.ModelCategory>(id);
			}

			if (sender != spnType)
			{
				long? id = spnType.SelectedItemId;
				_typeAdapter = null;
				spnType.Adapter = TypeAdapter;
				spnType.SetSelectedIdWithoutEvents<MEM.ModelType>(id);
			}
		}

		/// <summary>
		/// Keeps the chosen date in ShipmentDate and shows it in the local long date format.
		/// </summary>
		void SetShipmentDate(DateTime date)
		{
			ShipmentDate = date;
			tvShipment.Text = ShipmentDate?.ToLongDateString();
		}

		void RefreshListData()
		{
			// The adapter's list is refilled with valid lines only, then the RecyclerView is told
			// to redraw.
			OrderDetailAdapterItems.ReplaceAllExistingItems(OrderHeader.OrderDetails.Where(k => k.Valid).ToList());
			OrderDetailAdapter.NotifyDataSetChanged();
		}

		#endregion Custom methods

		/// <summary>
		/// Resolved on first read: a user whose IdCompany is 1 gets Cancelled, every other company
		/// gets Cancelled_Mondial.
		/// </summary>
		public MEM.DocumentStatuses CancelledStatus
		{
			get
			{
				if (_cancelled == 0)
					_cancelled = Global.User.IdCompany == 1 ? MEM.DocumentStatuses.Cancelled : MEM.DocumentStatuses.Cancelled_Mondial;
				return _cancelled;
			}
		}

		/// <summary>
		/// Same lazy pattern: Saved for company id 1, Saved_Mondial otherwise.
		/// </summary>
		public MEM.DocumentStatuses DraftStatus
		{
			get
			{
				if (_draft == 0)
					_draft = Global.User.IdCompany == 1 ? MEM.DocumentStatuses.Saved : MEM.DocumentStatuses.Saved_Mondial;
				return _draft;
			}
		}

		/// <summary>
		/// Same lazy pattern: Posted for company id 1, Posted_Mondial otherwise.
		/// </summary>
		public MEM.DocumentStatuses PostedStatus
		{
			get
			{
				if (_posted == 0)
					_posted = Global.User.IdCompany == 1 ? MEM.DocumentStatuses.Posted : MEM.DocumentStatuses.Posted_Mondial;
				return _posted;
			}
		}
	}
}
