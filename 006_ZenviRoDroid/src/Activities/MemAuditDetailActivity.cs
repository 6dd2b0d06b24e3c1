/*
 * Android screen that records one audit entry for a piece of customer equipment and passes data to
 * and from its caller through static properties. The caller sets the inventory list, barcode,
 * optional IdMem and the retrieve flags before starting it. StartUp either refills the form from a
 * stored detail or works out the problem from the barcode and inventory, prefilling the logo,
 * model and serial spinners and sometimes locking the problem choice. On save, AddAuditDetail
 * checks the input, writes the chosen ids and texts back into the same static properties, sets
 * Result.Ok and finishes. Clear resets those properties between uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Activities
{
	/// <summary>
	/// Because orientation and screen size changes are handled by the activity, rotating does not
	/// recreate it, so StartUp does not run again and the cached views, adapters and lists are
	/// kept.
	/// </summary>
	[Activity(Label = "@string/MemAuditDetailActivity_Title", WindowSoftInputMode = Android.Views.SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
	public class MemAuditDetailActivity : BaseActivity
	{
		/// <summary>
		/// Shared with the caller and searched by barcode, serial and IdMem throughout. It must be
		/// set before the activity starts, because the LINQ calls on it throw on a null source.
		/// </summary>
		public static List<MEM.CustomerInventory> CustomerInventory { get; set; }
		public static MEM.AuditDetail RetrievedAuditDetail { get; set; }
		/// <summary>
		/// Input barcode, then output of the typed barcode after a save. In the non-retrieve path
		/// with no IdMem, StartUp calls Trim on it, so it must not be null; Clear sets it to an
		/// empty string.
		/// </summary>
		public static string DsBarcode { get; set; }
		public static string DsSerial { get; set; }
		public static string DsComment { get; set; }
		public static string DsContactName { get; set; }
		public static string DsContactPhone { get; set; }
		/// <summary>
		/// As input, null means a new scan and a value means existing equipment. It is overwritten
		/// with the id of whichever inventory item gets matched or selected.
		/// </summary>
		public static long? IdMem { get; set; }
		/// <summary>
		/// Clear sets this to SelectAction. StartUp then sets it, the problem spinner's handler
		/// keeps it in step with the user's pick, and AddAuditDetail finally takes it from the
		/// spinner.
		/// </summary>
		public static long? IdProblem { get; set; }
		public static long? IdLogoType { get; set; }
		public static long? IdModel { get; set; }
		public static long? IdRepairReason { get; set; }
		/// <summary>
		/// Bit flags read in RetrieveAuditDetail. AddAuditDetail writes it only when some flag is
		/// set, so leaving the box unchecked keeps whatever value it had before.
		/// </summary>
		public static long? MtRemark { get; set; }
		/// <summary>
		/// Set only when AddAuditDetail reclassifies an entry as NewEquipment, copied from the
		/// matched item's model category.
		/// </summary>
		public static bool? FlScan { get; set; }

		/// <summary>
		/// Set to true by the back button and to false by a successful save, so the caller can tell
		/// a cancel from a save.
		/// </summary>
		public static bool IsCanceledByUser { get; set; }
		/// <summary>
		/// Makes StartUp show RetrievedAuditDetail instead of classifying the barcode;
		/// RetrievedAuditDetail must then be non-null.
		/// </summary>
		public static bool IsRetrieveAudit { get; set; }
		/// <summary>
		/// Set by RetrieveAuditDetail; when true, AddAuditDetail skips the problem and serial
		/// checks.
		/// </summary>
		public static bool ReAuditing { get; set; }

		private EditText _txtComment;
		/// <summary>
		/// Each view property calls FindViewById once and caches the result, so it must not be read
		/// before SetContentView.
		/// </summary>
		private EditText txtComment => _txtComment ?? (_txtComment = FindViewById<EditText>(Resource.Id.txtComment));

		private EditText _txtBarcode;
		private EditText txtBarcode => _txtBarcode ?? (_txtBarcode = FindViewById<EditText>(Resource.Id.txtBarcode));

		private EditText _txtSerial;
		private EditText txtSerial => _txtSerial ?? (_txtSerial = FindViewById<EditText>(Resource.Id.txtSerial));

		private LinearLayout _llProblem;
		private LinearLayout llProblem => _llProblem ?? (_llProblem = FindViewById<LinearLayout>(Resource.Id.llProblem));

		private LinearLayout _llSerial;
		private LinearLayout llSerial => _llSerial ?? (_llSerial = FindViewById<LinearLayout>(Resource.Id.llSerial));

		private List<MEM.AuditProblem> _problems;
		/// <summary>
		/// Loaded once per activity instance. The filtered lists put into the adapter come from
		/// this full list, and the list itself is never narrowed.
		/// </summary>
		private List<MEM.AuditProblem> Problems => _problems ?? (_problems = MEM.AuditProblem.RetrieveAll());

		private GenericSpinnerAdapter<MEM.AuditProblem> _problemAdapter;
		private GenericSpinnerAdapter<MEM.AuditProblem> ProblemAdapter
		{
			get
			{
				if (_problemAdapter == null)
				{
					// Items are keyed by IdProblem, with 0 used when it is null, and shown by
					// DsProblem.
					_problemAdapter = new GenericSpinnerAdapter<MEM.AuditProblem>(this, ap => ap.IdProblem ?? 0, ap => ap.DsProblem, GetString(Resource.String.AuditDetailActivity_txtSelectProblem));
					_problemAdapter.Items.ReplaceAllExistingItems(Problems, true);
				}
				return _problemAdapter;
			}
		}

		private TELREVIOSpinner _spnProblem;
		private TELREVIOSpinner spnProblem => _spnProblem ?? (_spnProblem = FindViewById<TELREVIOSpinner>(Resource.Id.spnProblem));

		/// <summary>
		/// Pairs an inventory id with its serial for the serial spinner. The entry with IdMem -1 is
		/// the "new serial" choice added in StartUp.
		/// </summary>
		public class SerialItem
		{
			public long? IdMem { get; set; }
			public string Serial { get; set; }

			public SerialItem(long? idMem, string serial)
			{
				IdMem = idMem;
				Serial = serial;
			}
		}

		private List<SerialItem> _serials;
		/// <summary>
		/// Filled by FillAssignedEquipmentsSerials. StartUp adds the "new serial" entry before
		/// SerialAdapter is first read, which is when the adapter loads these items.
		/// </summary>
		private List<SerialItem> Serials => _serials ?? (_serials = new List<SerialItem>());

		private GenericSpinnerAdapter<SerialItem> _serialAdapter;
		private GenericSpinnerAdapter<SerialItem> SerialAdapter
		{
			get
			{
				if (_serialAdapter == null)
				{
					_serialAdapter = new GenericSpinnerAdapter<SerialItem>(this, ap => ap.IdMem ?? 0, ap => ap.Serial, GetString(Resource.String.AuditDetailActivity_txtSelectSerial));
					_serialAdapter.Items.ReplaceAllExistingItems(Serials, true);
				}
				return _serialAdapter;
			}
		}
		/// <summary>
		/// Loaded on first use; the backing field is declared further down.
		/// </summary>
		public List<MEM.RepairReason> RepairReasons => _repairReasons ?? (_repairReasons = MEM.RepairReason.RetrieveAll());

		private GenericSpinnerAdapter<MEM.RepairReason> _repairReasonAdapter;
		private GenericSpinnerAdapter<MEM.RepairReason> RepairReasonAdapter
		{
			get
			{
				if (_repairReasonAdapter == null)
				{
					_repairReasonAdapter = new GenericSpinnerAdapter<MEM.RepairReason>(this, ap => ap.IdRepairReason ?? 0, ap => ap.DsRepairReason, GetString(Resource.String.AuditDetailActivity_lblRepairingReasons));
					_repairReasonAdapter.Items.ReplaceAllExistingItems(RepairReasons, true);
				}
				return _repairReasonAdapter;
			}
		}
		private List<MEM.RepairReason> _repairReasons;

		private TELREVIOSpinner _spnSerial;
		/// <summary>
		/// The selection handler is attached only when this property is first read, so it is wired
		/// once however often the spinner is used.
		/// </summary>
		private TELREVIOSpinner spnSerial
		{
			get
			{
				if (_spnSerial == null)
				{
					_spnSerial = FindViewById<TELREVIOSpinner>(Resource.Id.spnSerial);
					_spnSerial.ItemSelectedNew += (s, e) =>
					{
						// The serial text is cleared on every selection and refilled only when an
						// inventory item matches.
						txtSerial.Text = string.Empty;
						if (e.Position > -1 && Serials.Count > 0)
						{
							long selectedIdMem = spnSerial.SelectedItemId;
							// The "new serial" entry clears IdMem and swaps the spinner layout for
							// the free-text serial field.
							if (selectedIdMem == -1)
							{
								IdMem = null;
								llSerial.Visibility = Android.Views.ViewStates.Gone;
								txtSerial.Visibility = Android.Views.ViewStates.Visible;
								txtSerial.Text = string.Empty;
								return;
							}
							// A selected id of 0 leaves IdMem unchanged.
							if (selectedIdMem != 0L)
							{
								// The item is matched by the selected serial text, not by id, and
								// its logo, model and serial are then copied into the form.
								var selectedEquipment = CustomerInventory.FirstOrDefault(k => k.DsSerial == spnSerial.SelectedItem<SerialItem>()?.Serial);
								if (selectedEquipment != null)
								{
									IdMem = selectedEquipment.IdMem;
									spnLogo.SetSelectedId<MEM.LogoType>(selectedEquipment.IdLogoType);
									spnModel.SetSelectedId<MEM.Model>(selectedEquipment.IdModel);
									txtSerial.Text = selectedEquipment.DsSerial;
								}
								else
									IdMem = null;
							}
						}
						else
							IdMem = null;
					};
				}
				return _spnSerial;
			}
		}

		private List<MEM.Model> _models;
		private List<MEM.Model> Models => _models ?? (_models = MEM.Model.RetrieveAll());

		private GenericSpinnerAdapter<MEM.Model> _modelAdapter;
		private GenericSpinnerAdapter<MEM.Model> ModelAdapter
		{
			get
			{
				if (_modelAdapter == null)
				{
					_modelAdapter = new GenericSpinnerAdapter<MEM.Model>(this, m => m.IdModel ?? 0, m => m.DsModel, GetString(Resource.String.AuditDetailActivity_txtSelectModel));
					_modelAdapter.Items.ReplaceAllExistingItems(Models, true);
				}
				return _modelAdapter;
			}
		}

		private TELREVIOSpinner _spnModel;
		private TELREVIOSpinner spnModel => _spnModel ?? (_spnModel = FindViewById<TELREVIOSpinner>(Resource.Id.spnModel));

		private List<MEM.LogoType> _logos;
		private List<MEM.LogoType> Logos => _logos ?? (_logos = MEM.LogoType.RetrieveAll());

		private GenericSpinnerAdapter<MEM.LogoType> _logoAdapter;
		private GenericSpinnerAdapter<MEM.LogoType> LogoAdapter
		{
			get
			{
				if (_logoAdapter == null)
				{
					_logoAdapter = new GenericSpinnerAdapter<MEM.LogoType>(this, m => m.IdLogoType ?? 0, m => m.DsLogoType, GetString(Resource.String.AuditDetailActivity_txtSelectLogo));
					_logoAdapter.Items.ReplaceAllExistingItems(Logos, true);
				}
				return _logoAdapter;
			}
		}

		private TELREVIOSpinner _spnLogo;
		private TELREVIOSpinner spnLogo => _spnLogo ?? (_spnLogo = FindViewById<TELREVIOSpinner>(Resource.Id.spnLogo));

		private TELREVIOSpinner _spnRepairReason;
		private TELREVIOSpinner spnRepairReason => _spnRepairReason ?? (_spnRepairReason = FindViewById<TELREVIOSpinner>(Resource.Id.spnRepairReason));

		private CheckBox _chkRoundoutRequired;
		private CheckBox chkRoundoutRequired => _chkRoundoutRequired ?? (_chkRoundoutRequired = FindViewById<CheckBox>(Resource.Id.chkRoundoutRequired));

		private Button _btnAddEquipment;
		private Button btnAddEquipment => _btnAddEquipment ?? (_btnAddEquipment = FindViewById<Button>(Resource.Id.btnAddEquipment));

		private EditText _txtContactName;
		private EditText txtContactName => _txtContactName ?? (_txtContactName = FindViewById<EditText>(Resource.Id.txtContactName));

		private EditText _txtContactPhone;
		private EditText txtContactPhone => _txtContactPhone ?? (_txtContactPhone = FindViewById<EditText>(Resource.Id.txtContactPhone));

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			try
			{
				SetContentView(Resource.Layout.MemAuditDetailActivity);
				SetSubtitle(Global.Visit.SelectedCustomer.DsCustomer);
				SetContentView(Resource.Layout.MemAuditDetailActivity);
				StartUp();
			}
			catch (Exception ex)
			{
				// Any exception during setup, such as a missing selected customer, is shown as an
				// error, and the activity closes once the message is dismissed.
				ControlLibrary.ControlUtils.NotificationShow(this, ex.Message, Resource.String.alert_dialog_error_title, new Action(() =>
				{
					Finish();
				}));
			}
		}

		public override void OnBackPressed()
		{
			IsCanceledByUser = true;
			base.OnBackPressed();
		}

		public override int? ToolbarIconResourceId => Resource.Drawable.ic_hamburger_menu;

		public override int? ToolbarBackgroundColorResourceId => Resource.Color.c602;

		/// <summary>
		/// Adapters are attached first because the SetSelectedId calls below pick items from them.
		/// </summary>
		private void StartUp()
		{
			MEM.CustomerInventory equipment = null;

			txtBarcode.Text = DsBarcode;

			spnProblem.Adapter = ProblemAdapter;

			spnModel.Adapter = ModelAdapter;

			spnLogo.Adapter = LogoAdapter;

			spnRepairReason.Adapter = RepairReasonAdapter;
			spnRepairReason.ItemSelectedNew += (s, e) =>
			{
				// The contact fields appear only for the TATP company once a repair reason with a
				// positive id is selected.
				if (spnRepairReason.SelectedItemId > 0 && Global.User.Company.Equals(CUS.Companies.TATP))
				{
					txtContactName.Visibility = Android.Views.ViewStates.Visible;
					txtContactPhone.Visibility = Android.Views.ViewStates.Visible;
				}
				else
				{
					txtContactName.Visibility = Android.Views.ViewStates.Gone;
					txtContactPhone.Visibility = Android.Views.ViewStates.Gone;
				}
			};

			chkRoundoutRequired.Visibility = Global.User.Company.Equals(CUS.Companies.MEC) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

			if (IsRetrieveAudit)
			{
				RetrieveAuditDetail();
			}
			else
			{
				#region Expected Input
				// With no IdMem, the problem is decided automatically from the barcode and then
				// locked.
				if (IdMem == null)
				{
					MEM.AuditProblems selectedProblem = 0;
					MEM.CustomerInventory otherEquipment;

					// A barcode made only of whitespace counts as empty and leads to
					// WithoutBarcode.
					if (!string.IsNullOrEmpty(DsBarcode.Trim()))
					{
						equipment = CustomerInventory.FirstOrDefault(e => e.DsBarcode == DsBarcode.Trim());
						if (equipment != null)
						{

							txtSerial.Text = equipment.DsSerial;
							spnLogo.SetSelectedId<MEM.LogoType>(equipment.IdLogoType);
							spnModel.SetSelectedId<MEM.Model>(equipment.IdModel);
							IdMem = equipment.IdMem;

							// Equipment whose model category allows scanning gets AddWithScan;
							// other equipment gets AddWithoutScan. Both offer only the automatic
							// problems.
							if (equipment.Model.ModelCategory.FlScan)
							{
								ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);
								selectedProblem = MEM.AuditProblems.AddWithScan;
							}
							else if (!equipment.Model.ModelCategory.FlScan)
							{
								ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);
								selectedProblem = MEM.AuditProblems.AddWithoutScan;
							}
							else
							{
								ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == false), true);
							}
						}
						else
						{
							// The barcode is not in this customer's list, so it is looked up
							// across all inventory.
							otherEquipment = MEM.CustomerInventory.RetrieveByBarcode(DsBarcode.Trim());
							if (otherEquipment != null && otherEquipment.IdCustomerInventory != null)
							{
								// If the other record's serial appears in this customer's list,
								// the entry is treated as NewEquipment for this customer;
								// otherwise the form is prefilled from the other customer's
								// record.
								var otherCustomerInventory = CustomerInventory.FirstOrDefault(ci => ci.DsSerial != null && ci.DsSerial.Equals(otherEquipment.DsSerial));
								if (otherCustomerInventory != null)
								{
									ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);
									selectedProblem = MEM.AuditProblems.NewEquipment; //si el equipo es de un cliente que esta en la carga
								}
								else
								{
									IdMem = otherEquipment.IdMem;
									selectedProblem = MEM.AuditProblems.BarcodeExistInOtherCustomer; //si el equipo es de otro cliente/companies

									txtBarcode.Text = otherEquipment.DsBarcode;
									txtSerial.Text = otherEquipment.DsSerial;

									spnLogo.SetSelectedId<MEM.LogoType>(otherEquipment.IdLogoType);
									spnModel.SetSelectedId<MEM.Model>(otherEquipment.IdModel);

									spnProblem.SetSelectedId<MEM.AuditProblem>((long)selectedProblem);
								}
							}
							else
							{
								// The barcode is unknown everywhere. When any route-assigned items
								// exist, the user picks one of their serials from the spinner or
								// chooses "new serial".
								ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);

								selectedProblem = MEM.AuditProblems.BarcodeExistInOtherCustomer;
								FillAssignedEquipmentsSerials();

								if (Serials.Any())
								{
									Serials.Add(new SerialItem(-1, Resources.GetString(Resource.String.AuditDetailActivity_lblNewSerial)));
									spnSerial.Adapter = SerialAdapter;
									txtSerial.Visibility = Android.Views.ViewStates.Gone;
									llSerial.Visibility = Android.Views.ViewStates.Visible;
								}
							}
						}
					}
					else
					{
						ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);
						selectedProblem = MEM.AuditProblems.WithoutBarcode;
					}

					ProblemAdapter.NotifyDataSetChanged();

					// A problem of 0 means none was decided, so the spinner stays open for the
					// user; any other value is selected and locked. For example, an empty barcode
					// gives WithoutBarcode, a disabled spinner and IdProblem equal to that enum
					// value.
					if (selectedProblem == 0)
					{
						spnProblem.Enabled = true;
						spnProblem.SetSelection(0);
						IdProblem = null;
					}
					else
					{
						spnProblem.Enabled = false;
						spnProblem.SetSelectedId<MEM.AuditProblem>((long)selectedProblem);
						IdProblem = (long)selectedProblem;
					}
				}
				else
				{
					if (IdMem != null)
					{
						// Existing equipment offers only the manual problems. The First call below
						// throws if IdMem is not in CustomerInventory.
						ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == false), true);
						ProblemAdapter.NotifyDataSetChanged();

						equipment = CustomerInventory.First(e => e.IdMem.Equals(IdMem));

						txtSerial.Text = equipment.DsSerial;
						txtSerial.Visibility = Android.Views.ViewStates.Visible;
						llSerial.Visibility = Android.Views.ViewStates.Gone;
						llProblem.Visibility = Android.Views.ViewStates.Visible;
						spnLogo.SetSelectedId<MEM.LogoType>(equipment.IdLogoType);
						spnModel.SetSelectedId<MEM.Model>(equipment.IdModel);

						spnProblem.Enabled = true;
						spnProblem.SetSelection(0);
						IdProblem = null;
					}
				}
				#endregion
			}
			// equipment is set only when the barcode matched this customer or IdMem was given.
			// Reading spnSerial here also attaches its handler.
			if (equipment?.IdMem != null)
			{
				spnSerial.SetSelectedId<KeyValuePair<long?, string>>(equipment.IdMem);
			}

			// StartUp runs once per OnCreate, so this handler is added only once.
			btnAddEquipment.Click += (a, c) => { AddAuditDetail(); };
			// The final IdProblem is applied before the handler is attached, and from then on the
			// handler follows the user's picks.
			spnProblem.SetSelectedId<MEM.AuditProblem>(IdProblem ?? 0);
			spnProblem.ItemSelectedNew += (s, e) =>
			{
				IdProblem = spnProblem.SelectedItem<MEM.AuditProblem>()?.IdProblem;
			};
		}

		/// <summary>
		/// Rebuilds Serials from inventory items with a nonzero IdRoute; a null route counts as 0
		/// and is left out.
		/// </summary>
		private void FillAssignedEquipmentsSerials()
		{
			Serials.Clear();

			foreach (MEM.CustomerInventory equipment in CustomerInventory.Where(e => (e.IdRoute ?? 0) != 0).ToList())
			{
				Serials.Add(new SerialItem(equipment.IdMem, equipment.DsSerial));
			}
		}

		/// <summary>
		/// CustomerInventory, the contact fields, IdRepairReason and FlScan are not reset here and
		/// keep their earlier values.
		/// </summary>
		public static void Clear()
		{
			DsBarcode = string.Empty;
			DsSerial = string.Empty;
			DsComment = string.Empty;
			IdMem = null;
			IdProblem = (long)MEM.AuditProblems.SelectAction;
			IdLogoType = null;
			IdModel = null;
			MtRemark = null;
			IsRetrieveAudit = false;
			RetrievedAuditDetail = null;
			ReAuditing = false;
			IsCanceledByUser = false;
		}

		private void RetrieveAuditDetail()
		{
			ReAuditing = true;
			// The form shows the stored actual barcode and serial. The serial is locked and the
			// problem section is hidden, so only the other fields can change.
			txtComment.Text = RetrievedAuditDetail.DsComment;
			txtBarcode.Text = RetrievedAuditDetail.DsBarcodeActual;
			txtSerial.Text = RetrievedAuditDetail.DsSerialActual;
			txtSerial.Enabled = false;
			txtSerial.Visibility = Android.Views.ViewStates.Visible;
			llSerial.Visibility = Android.Views.ViewStates.Gone;
			txtContactName.Text = RetrievedAuditDetail.DsContactName;
			txtContactPhone.Text = RetrievedAuditDetail.DsContactPhone;
			spnLogo.SetSelectedId<MEM.LogoType>(RetrievedAuditDetail.IdLogoType);
			spnModel.SetSelectedId<MEM.Model>(RetrievedAuditDetail.IdModel);
			spnProblem.SetSelectedId<MEM.AuditProblem>(RetrievedAuditDetail.IdProblem);
			spnRepairReason.SetSelectedId<MEM.RepairReason>(RetrievedAuditDetail.IdRepairReason);

			if (RetrievedAuditDetail.MtRemark != null)
			{
				// A bitwise AND tests the Roundout flag: any MtRemark that includes the Roundout
				// bit, whatever other bits it has, checks the box.
				chkRoundoutRequired.Checked = (RetrievedAuditDetail.MtRemark.Value & (short)MEM.AuditRemarks.Roundout) == (int)MEM.AuditRemarks.Roundout;
			}

			llProblem.Visibility = Android.Views.ViewStates.Gone;
		}

		private void AddAuditDetail()
		{
			Extension.HideKeyboard(this);

			// The length check reads txtBarcode and the current IdProblem; a failure stops the
			// save before any other validation.
			if (!CheckBarcodeLength(txtBarcode.Text))
			{
				ControlLibrary.ControlUtils.NotificationShow(this, Resource.String.txtvalidation_incorrect_barcode, Resource.String.alert_dialog_ok);
				return;
			}

			bool forceClose = false;

			List<string> errors = new List<string>();

			if (!ReAuditing)
			{
				// Looks for an item of this customer whose serial equals the typed serial; both
				// must be non-empty for a match.
				var barcodeExistInCustomer = CustomerInventory.FirstOrDefault(ci => !ci.DsSerial.IsNullOrEmpty() && !txtSerial.Text.IsNullOrEmpty() && ci.DsSerial.Equals(txtSerial.Text));
				// A serial that belongs to this customer turns a BarcodeExistInOtherCustomer entry
				// into NewEquipment.
				if (IdProblem == (long)MEM.AuditProblems.BarcodeExistInOtherCustomer && barcodeExistInCustomer != null)
				{
					ProblemAdapter.Items.ReplaceAllExistingItems(Problems.Where(p => p.FlAutomatic == true), true);
					IdProblem = (long)MEM.AuditProblems.NewEquipment;
					FlScan = barcodeExistInCustomer.Model.ModelCategory.FlScan;
				}

				if (Problems.Any() && spnProblem.SelectedItem<MEM.AuditProblem>() != null)
				{
					// For NewEquipment, serial spinner position 0 counts as no serial chosen.
					if (spnProblem.SelectedItem<MEM.AuditProblem>().IdProblem.ObjectToEnum<MEM.AuditProblems>() == MEM.AuditProblems.NewEquipment
						&& spnSerial.SelectedItemPosition == 0)
					{
						errors.Add(Resources.GetString(Resource.String.AuditDetailActivity_lblSerialSelection));
					}
				}
				else if (Problems.Any() && spnProblem.SelectedItem<MEM.AuditProblem>() == null)
				{
					errors.Add(Resources.GetString(Resource.String.AuditDetailActivity_lblSelectAction));
				}

				if (!errors.Any() && IdProblem.ObjectToEnum<MEM.AuditProblems>() == MEM.AuditProblems.NewEquipment)
				{
					// The serial comes from the spinner when the serial list is showing, falling
					// back to DsSerial, and from the text field otherwise.
					var customerInventory = CustomerInventory.Where(e => e.DsSerial == (llSerial.Visibility == Android.Views.ViewStates.Visible ? spnSerial.SelectedItem<SerialItem>()?.Serial ?? DsSerial : txtSerial.Text)).ToList();

					if (customerInventory.Any())
					{
						// Only an item with a positive route may be taken over; any other match is
						// reported as a serial that already exists.
						if (customerInventory[0].IdRoute > 0)
						{
							IdMem = customerInventory[0].IdMem;
						}
						else
						{
							errors.Add(Resources.GetString(Resource.String.AuditDetailActivity_logSerialNumberAlreadyExists));
						}
					}
					else
					{
						spnProblem.SetSelectedId<MEM.AuditProblem>(IdProblem);
					}
				}
			}

			if (!errors.Any())
			{
				if (Problems.Any())
				{
					// The spinner's selection is the final problem, so changes made to IdProblem
					// above last only if the spinner shows them.
					IdProblem = spnProblem.SelectedItem<MEM.AuditProblem>()?.IdProblem;
				}

				IdLogoType = spnLogo.SelectedItem<MEM.LogoType>()?.IdLogoType;
				IdModel = spnModel.SelectedItem<MEM.Model>()?.IdModel;
				IdRepairReason = spnRepairReason.SelectedItem<MEM.RepairReason>()?.IdRepairReason;

				if (llSerial.Visibility == Android.Views.ViewStates.Visible)
				{
					if ((spnSerial.SelectedItem != null))
					{
						DsSerial = spnSerial.SelectedItem<SerialItem>().Serial;
					}
				}
				else
				{
					DsSerial = txtSerial.Text;
				}

				DsBarcode = txtBarcode.Text;
				// Trimmed texts are passed with length limits of 100, 50 and 30.
				DsComment = ControlLibrary.ControlUtils.SafeText(txtComment.Text.Trim(), 100);
				DsContactName = ControlLibrary.ControlUtils.SafeText(txtContactName.Text.Trim(), 50);
				DsContactPhone = ControlLibrary.ControlUtils.SafeText(txtContactPhone.Text.Trim(), 30);

				// Flags are summed into one short, and Roundout is the only flag added here.
				short remark = 0;

				if (chkRoundoutRequired.Checked)
					remark += (short)MEM.AuditRemarks.Roundout;

				if (remark > 0)
					MtRemark = remark;

				IsCanceledByUser = false;

				// The caller reads the static properties after this Ok result.
				SetResult(Result.Ok);
				Finish();
			}
			else
			{
				ControlLibrary.ControlUtils.NotificationShow(this, string.Join("\n", errors), Resource.String.alert_dialog_ok, new Action(() =>
				{
					if (forceClose)
					{
						IsCanceledByUser = true;
						SetResult(Result.Ok);
						Finish();
					}
				}));
			}
		}

		public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.ToolbarSubTitle;

		/// <summary>
		/// Problem ids outside 4 to 10 require exactly 8 characters. With a null id or an id in
		/// that set, an empty barcode is allowed but a non-empty one must still be 8 long. For
		/// example, id 3 with "" fails, null with "" passes, and any id with "1234567" fails.
		/// </summary>
		private bool CheckBarcodeLength(string barcode)
		{
			bool barcodeLength = true;

			if (IdProblem != null && !IdProblem.In(8, 7, 6, 5, 4, 10, 9))
			{
				if (txtBarcode.Text.Length != 8)
					barcodeLength = false;
			}
			else if (txtBarcode.Text.Length > 0 && txtBarcode.Text.Length != 8)
			{
				barcodeLength = false;
			}

			return barcodeLength;
		}
	}
}
