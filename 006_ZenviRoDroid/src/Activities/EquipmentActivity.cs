/*
 * Lists the equipment items for a customer and visit so the user can answer them, filter them, and
 * save or postpone. OnCreate reads both ids from the intent and loads the customer. StartUp loads
 * that visit's stored results into an EquipmentListAdapter that backs the RecyclerView. Applying
 * the lazily built filter dialog calls SearchEquipment, which passes the chosen category and
 * answer ids to the adapter. Save turns every adapter row into a result, saves them as one batch
 * and finishes the activity after the success notice. Back and Home ask for confirmation while the
 * adapter reports unsaved changes.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;


namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/EquipmentActivity_Title", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public class EquipmentActivity : BaseActivity
    {
        public const string AepEquipmentActivityIdCustomer = "AepEquipmentActivityIdCustomer";
        public const string AepEquipmentActivityIdVisit = "AepEquipmentActivityIdVisit";
        private RecyclerView rcvEquipments;
        private Button btnEquipmentSave;
        private Button btnEquipmentPostpone;
        private LinearLayout llNoData;

        //Adapter
        private EquipmentListAdapter EquipmentListAdapter;

        //Classes
        private GenericFilterDialog filterDialog;

        //Entities
        private CUS.Customer Customer { get; set; }
        /// <summary>
        /// GetLongExtra returns 0 when the extra is missing, so this holds 0 rather than null in
        /// that case.
        /// </summary>
        private long? IdVisit { get; set; }

        /// <summary>
        /// The dialog is created on first access only, so the FilterApplied handler is subscribed
        /// exactly once.
        /// </summary>
        private GenericFilterDialog FilterDialog
        {
            get
            {
                if (filterDialog == null)
                {
                    filterDialog = new GenericFilterDialog(
                       new GenericFilterOption(FilterOptions.SurveyCategory, FilterItemTypes.MultiSelect, Resource.String.GenericFilter_CAT_ViaAcess),
                       new GenericFilterOption(FilterOptions.EquipmentAnswer, FilterItemTypes.MultiSelect, Resource.String.GenericFilter_CAT_EquipamentAnswer));

                    filterDialog.FilterApplied += (obj, args) => SearchEquipment();
                }

                return filterDialog;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.aep_equipment);

            var IdCustomer = Intent.GetLongExtra(AepEquipmentActivityIdCustomer, 0);
            Customer = CUS.Customer.GetInstance(IdCustomer);
            IdVisit = Intent.GetLongExtra(AepEquipmentActivityIdVisit, 0);

            SetControlsAndEvents();
            StartUp();
        }
        
        public override int? ToolbarIconResourceId => Resource.Drawable.actionbar_icon_back_arrow;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.toolbar_primary_color;

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.filter_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_filter)
            {
                // The IsAdded check stops a second tap from showing the same dialog fragment again
                // while it is open.
                if(!FilterDialog.IsAdded)
                    FilterDialog.Show(SupportFragmentManager, "equipment_filter_dialog");
            }
            else if(item.ItemId == Android.Resource.Id.Home)
            {
                // When there are unsaved changes, Finish runs only if the user confirms, and
                // returning true keeps the base class from handling Home. With no changes, the
                // event falls through to the base.
                if (EquipmentListAdapter.IsDirty)
                {
                    ControlUtils.ConfirmShow(this, Resource.String.QuestionAndAnswer_Save, () => Finish());
                    return true;
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            // The same unsaved-changes guard applies to the hardware back key, and the base back
            // action runs only after confirmation.
            if (EquipmentListAdapter.IsDirty)
                ControlUtils.ConfirmShow(this, Resource.String.QuestionAndAnswer_Save, () => base.OnBackPressed());
            else
                base.OnBackPressed();
        }


        private void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);
            btnEquipmentSave = FindViewById<Button>(Resource.Id.btnEquipmentSave);
            btnEquipmentPostpone = FindViewById<Button>(Resource.Id.btnEquipmentPostpone);

            rcvEquipments = FindViewById<RecyclerView>(Resource.Id.rcvEquipmentList);
            rcvEquipments.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });

            btnEquipmentSave.Click += BtnEquipmentSave_Click;
            btnEquipmentPostpone.Click += BtnEquipmentPostpone_Click;
        }

        private void StartUp()
        {
            // Loads previously saved results for this customer and visit, which the adapter
            // receives along with the customer.
            var resultAepEquipments = SUR.ResultAepEquipment.RetrieveByIdCustomerAndVisit(Customer.IdCustomer, IdVisit);

            EquipmentListAdapter = new EquipmentListAdapter(this, Customer, resultAepEquipments);
            rcvEquipments.SetAdapter(EquipmentListAdapter);

            // With no rows, the list and the save button are hidden and the no-data panel is
            // shown. The postpone button keeps its layout visibility in both cases.
            if (EquipmentListAdapter.ItemCount == 0)
            {
                btnEquipmentSave.Visibility = ViewStates.Gone;
                rcvEquipments.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                btnEquipmentSave.Visibility = ViewStates.Visible;
                rcvEquipments.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Each option stays null unless the dialog holds a non-empty value list for it. Options
        /// other than these two are ignored.
        /// </summary>
        private void SearchEquipment()
        {
            List<long?> idSurveyCategories = null;
            List<long?> idEquipmentAnswers = null;

            foreach (var filter in FilterDialog.ActiveFilter.Filters.Keys)
            {
                List<long?> activeFilterValues = null;
                FilterDialog.ActiveFilter.Filters.TryGetValue(filter, out activeFilterValues);

                if (!activeFilterValues.Any())
                    continue;

                switch (filter.FilterOption)
                {
                    case FilterOptions.SurveyCategory:
                        idSurveyCategories = activeFilterValues;
                        break;
                    case FilterOptions.EquipmentAnswer:
                        idEquipmentAnswers = activeFilterValues;
                        break;
                }
            }

            EquipmentListAdapter.FilterAdapter(idSurveyCategories, idEquipmentAnswers);
        }

        /// <summary>
        /// When onGoing is true the save counts as a postpone: mandatory answers are not checked
        /// and each result is flagged VrFlOngoing.
        /// </summary>
        private void Save(bool onGoing = false)
        {
            //We must always save, even fields that aren't dirty, because we can enter with filters that don't include all types and we can't miss results
            var toBeSaved = new List<SUR.ResultAepEquipment>();
            try
            {
                // One timestamp is taken for the whole batch, so every new result in a save shares
                // the same DtResult.
                var dateTime = System.DateTime.Now;
                foreach (var item in EquipmentListAdapter.AepEquipmentDetails)
                {
                    //Mandatory check before save, if not onGoing
                    var aepEquipment = Customer.AepEquipments.FirstOrDefault(x => x.IdAepEquipment == item.Item.IdAepEquipment);
                    // The first mandatory item without an answer aborts the whole save with a
                    // toast. Because the list is only saved after the loop, nothing is written.
                    // For example, with two rows where the mandatory one is unanswered, Save()
                    // stops here, but Save(true) saves both.
                    if (aepEquipment.FlMandatoryAnswer && item.Item.SelectedIdEquipmentAnswer == null && onGoing == false)
                    {
                        ControlUtils.ShowToast(this, GetString(Resource.String.Equipment_Answer_Required));
                        return;
                    }

                    // An already stored result is reused with only its ongoing flag changed,
                    // rather than being created again.
                    if (item.SavedItem != null)
                    {
                        item.SavedItem.VrFlOngoing = onGoing;
                        toBeSaved.Add(item.SavedItem);
                    }
                    else
                    {
                        // Each new result gets a fresh GUID key. An unanswered item is stored with
                        // IdEquipmentAnswer 0, and null ids fall back to 0 through
                        // GetValueOrDefault.
                        var result = new SUR.ResultAepEquipment()
                        {
                            DsUniqueKey = System.Guid.NewGuid().ToString(),
                            DtResult = dateTime,
                            IdAep = item.Item.IdAep,
                            IdAepEquipment = item.Item.IdAepEquipment.GetValueOrDefault(),
                            IdAepEquipmentDetail = item.Item.IdAepEquipmentDetail.GetValueOrDefault(),
                            IdCustomer = Customer.IdCustomer.GetValueOrDefault(),
                            IdEquipmentAnswer = item.Item.SelectedIdEquipmentAnswer != null ? (long)item.Item.SelectedIdEquipmentAnswer : 0,
                            IdVisit = IdVisit,
                            VrFlOngoing = onGoing
                        };

                        toBeSaved.Add(result);
                    }
                }

                // All rows go to the manager in a single call, including ones the user never
                // touched.
                SUR.ResultAepEquipmentManager.SaveResultAepEquipments(toBeSaved);

                // The activity closes through the Finish callback once the notice has been
                // acknowledged, and the text shown depends on whether this was a postpone.
                ControlUtils.NotificationShow
                (
                    this,
                    onGoing ? Resource.String.Equipment_Saved_Postponed : Resource.String.Equipment_Saved_Success,
                    Resource.String.Generic_Success,
                    () => Finish()
                );
            }
            catch (System.Exception ex)
            {
                // Any failure while building or saving shows the exception message, and the
                // activity stays open so the user can retry.
                ControlUtils.NotificationShow(this, ex.Message, "");
            }
        }

        private void BtnEquipmentSave_Click(object sender, System.EventArgs e)
        {
            // Save runs only after the user confirms, and it uses onGoing false, so mandatory
            // answers are enforced.
            ControlUtils.ConfirmShow(this, Resource.String.Equipment_Question_Save, () => Save());
        }

        private void BtnEquipmentPostpone_Click(object sender, System.EventArgs e)
        {
            // Postponing calls Save(true), which skips the mandatory checks and marks every saved
            // result as ongoing.
            ControlUtils.ConfirmShow(this, Resource.String.Equipment_Question_Postpone, () => Save(true));
        }
    }
}
