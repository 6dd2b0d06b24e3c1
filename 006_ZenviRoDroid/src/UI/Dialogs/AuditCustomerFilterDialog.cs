/*
 * A full-screen filter dialog for audit customers combines three spinners (customer lists, S
 * hierarchies, agents), a list dialog for the Y hierarchy, a date picker for the visit list date
 * and two checkboxes. The agent choices are limited to the members of the activity passed to the
 * constructor. The Y hierarchy and the date live in properties that callbacks of the child dialogs
 * set, rather than in views. Apply raises FilterApplied with a result built from the current state
 * and dismisses. Reset clears the selections and an application-wide setting, raises Reset and
 * dismisses. Close only dismisses.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.UI.Dialogs
{
    public class AuditCustomerFilterDialog : BaseDialogFragment
    {
        private ImageButton btnClose { get; set; }
        private ZenviRo.Droid.ControlLibrary.TELREVIOSpinner spnCustomerList { get; set; }
        private ZenviRo.Droid.ControlLibrary.TELREVIOSpinner spnSHierarchy { get; set; }
        private LinearLayout llCustomerYHierarchy { get; set; }
        private TextView tvCustomerYHierarchy { get; set; }
        private ZenviRo.Droid.ControlLibrary.TELREVIOSpinner spnAgent { get; set; }
        private TextView tvVisitListDate { get; set; }
        private CheckBox cbCompletedTasks { get; set; }
        private CheckBox cbCompletedAudits { get; set; }
        private Button btnClearFilter { get; set; }
        private Button btnApplyFilter { get; set; }

        public event EventHandler<AuditCustomerFilterDialogResult> FilterApplied;

        /// <summary>
        /// Each spinner value is the id of the current selection, or null when nothing or a null
        /// item is selected. IdYHierarchy and dtVisitList come from the child dialogs, and the two
        /// flags from the checkboxes.
        /// </summary>
        protected virtual void OnFilterApplied()
        {
            FilterApplied?.Invoke(this, new AuditCustomerFilterDialogResult
            {
                IdCustomerList = spnCustomerList.SelectedItem<CUS.CustomerList>()?.IdCustomerList,
                IdAgent = spnAgent.SelectedItem<CUS.Agent>()?.IdAgent,
                IdYHierarchy = IdYHierarchy,
                IdSHierarchy = spnSHierarchy.SelectedItem<ORG.Hierarchy>()?.IdHierarchy,
                DtVisitList = dtVisitList,
                OnlyCustomersWithCompletedAudit = cbCompletedAudits.Checked,
                OnlyCustomersWithCompletedTasks = cbCompletedTasks.Checked
            });
        }

        public event EventHandler Reset;

        protected virtual void OnReset()
        {
            Reset?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Recupera tutte le Y gerarchie disponibili per l'anagrafica cliente
        /// </summary>
        private List<ORG.Hierarchy> CustomerYHierarchyList
        {
            get
            {
                // Loaded on first read and cached in the field. If the retrieval returns null, it
                // runs again on the next read.
                if (customerYHierarchyList == null)
                    customerYHierarchyList = ORG.Hierarchy.RetrieveAllYHierarchyWithTwoParent(false);
                return customerYHierarchyList;
            }

            set
            {
                customerYHierarchyList = value;
            }
        }

        /// <summary>
        /// Set only by the date picker callbacks; null means no date is chosen and the label shows
        /// the choose text.
        /// </summary>
        private DateTime? dtVisitList { get; set; }
        /// <summary>
        /// Set by the Y hierarchy list dialog and cleared by reset; null shows the all-hierarchies
        /// label in Startup.
        /// </summary>
        private long? IdYHierarchy { get; set; }

        /// <summary>
        /// Names the activity whose members limit the agent spinner.
        /// </summary>
        private long? idActivity;
        private List<ORG.Hierarchy> customerYHierarchyList;

        public AuditCustomerFilterDialog(long? idActivity)
        {
            this.idActivity = idActivity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DialogAuditCustomerFilter, null);

            btnClose = view.FindViewById<ImageButton>(Resource.Id.btnClose);
            spnCustomerList = view.FindViewById<ControlLibrary.TELREVIOSpinner>(Resource.Id.spnCustomerList);
            cbCompletedTasks = view.FindViewById<CheckBox>(Resource.Id.cbCompletedTasks);
            cbCompletedAudits = view.FindViewById<CheckBox>(Resource.Id.cbCompletedAudits);
            spnSHierarchy = view.FindViewById<ControlLibrary.TELREVIOSpinner>(Resource.Id.spnSHierarchy);
            llCustomerYHierarchy = view.FindViewById<LinearLayout>(Resource.Id.llCustomerYHierarchy);
            tvCustomerYHierarchy = view.FindViewById<TextView>(Resource.Id.tvCustomerYHierarchy);
            spnAgent = view.FindViewById<ControlLibrary.TELREVIOSpinner>(Resource.Id.spnAgent);
            tvVisitListDate = view.FindViewById<TextView>(Resource.Id.tvVisitListDate);

            // The date label is filled from dtVisitList before Startup runs.
            if(!dtVisitList.HasValue)
            {
                tvVisitListDate.Text = this.GetString(Resource.String.StringChoose);
            }
            else
            {
                tvVisitListDate.Text = dtVisitList.GetValueOrDefault().ToShortDateString();
            }

            var btnVisitListDate = view.FindViewById<LinearLayout>(Resource.Id.btnVisitListDate);

            btnVisitListDate.Click += (s, e) =>
            {
                // Opens at the stored date, or today when none is stored.
                ZenviRo.Droid.Dialogs.DatePickerDialog dialog = new ZenviRo.Droid.Dialogs.DatePickerDialog(
                        Global.Context.GetString(Resource.String.InsertDateTitle),
                        dtVisitList.GetValueOrDefault(DateTime.Today));
                dialog.OkClicked += (ss, selectedDate) =>
                {
                    dtVisitList = selectedDate;
                    tvVisitListDate.Text = selectedDate.ToShortDateString();
                };
                dialog.ClearClicked += (ss, ee) =>
                {
                    dtVisitList = null;
                    tvVisitListDate.Text = this.GetString(Resource.String.StringChoose);
                };

                // The host activity must be a BaseActivity; otherwise the cast throws
                // InvalidCastException.
                dialog.Show(((BaseActivity)Activity).SupportFragmentManager, "DatePickerDialog");
            };
            btnClearFilter = view.FindViewById<Button>(Resource.Id.btnClearFilter);
            btnApplyFilter = view.FindViewById<Button>(Resource.Id.btnApplyFilter);

            btnClose.Click += (sender, e) =>
            {
                Dismiss();
            };

            btnApplyFilter.Click += BtnApplyFilter_Click;
            btnClearFilter.Click += BtnResetFilter_Click;

            Startup();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        private void BtnApplyFilter_Click(object sender, EventArgs e)
        {
            OnFilterApplied();
            Dismiss();
        }

        private void BtnResetFilter_Click(object sender, EventArgs e)
        {
            // Besides resetting the controls, this clears the application-wide
            // CustomerSelectDialogResult setting.
            ApplicationSettings.CustomerSelectDialogResult = null;
            IdYHierarchy = null;
            // Each spinner returns to position 0, its first bound entry.
            spnCustomerList.SetSelectedPositionWithoutEvent(0);
            spnSHierarchy.SetSelectedPositionWithoutEvent(0);
            spnAgent.SetSelectedPositionWithoutEvent(0);
            cbCompletedAudits.Checked = false;
            cbCompletedTasks.Checked = false;
            // Reset is raised after the controls are cleared and before dismissal; FilterApplied
            // is not raised here.
            OnReset();
            Dismiss();
        }

        private void LlCustomerYHierarchy_Click(object sender, EventArgs e)
        {

            // Items are keyed by IdHierarchy, with a null id mapped to 0, and labelled with
            // DsHierarchyWithParent.
            GenericListDialog<ORG.Hierarchy> dialog = new GenericListDialog<ORG.Hierarchy>(
                              Resource.String.CustomerYHierarchy,
                              r => r.IdHierarchy.GetValueOrDefault(),
                              r => r.DsHierarchyWithParent,
                              CustomerYHierarchyList);
            dialog.ItemClick += (s, ee) =>
            {
                // The label is looked up by id in the cached list. If no hierarchy matches, the
                // text becomes null.
                IdYHierarchy = ee;
                tvCustomerYHierarchy.Text = CustomerYHierarchyList.FirstOrDefault(h => h.IdHierarchy.Equals(IdYHierarchy))?.DsHierarchyWithParent;
            };
            dialog.Show(this.Activity.SupportFragmentManager, "CustomerYHierarchyDialog");
        }

        private void Startup()
        {

            // Customer lists are retrieved for the logged-in user from Global.User.
            UIExtensions.DataBind<CUS.CustomerList>(spnCustomerList, Context, CUS.CustomerList.RetriveAll(Global.User.IdUser, 2), "DsCustomerList", "IdCustomerList", true, Resources.GetString(Resource.String.StringAllCustomerList));

            UIExtensions.DataBind<ORG.Hierarchy>(spnSHierarchy, Context, ORG.Hierarchy.RetrieveAllSHierarchy(), "DsHierarchy", "IdHierarchy", true, Resources.GetString(Resource.String.StringAllHierarchy));

            // If the activity exists, this is a lazy projection of member user ids, and the agent
            // filter's Contains runs it again for each agent. With members 4 and 9, an agent whose
            // IdUser is 9 is kept, and one with a null IdUser counts as 0 and is dropped unless 0
            // is a member.
            var activityMembers = TSM.Activity.GetInstance(this.idActivity)
                ?.ActivityMembers.Select(acm => acm.IdUser);

            // Uses the cached Y hierarchy list only when an id is set, so the list is not loaded
            // when no Y hierarchy is chosen.
            if(IdYHierarchy.HasValue)
            {
                tvCustomerYHierarchy.Text = CustomerYHierarchyList.FirstOrDefault(h => h.IdHierarchy.Equals(IdYHierarchy))?.DsHierarchyWithParent;
            }
            else
            {
                tvCustomerYHierarchy.Text = Resources.GetString(Resource.String.StringAllCustomerYHierarchy);
            }

            // When there is no member list (no activity found), every agent is offered.
            UIExtensions.DataBind<CUS.Agent>(spnAgent, Context, CUS.Agent.RetrieveAll().Where(a => activityMembers == null || activityMembers.Contains(a.IdUser.GetValueOrDefault())), "DsAgent", "IdAgent", true, Resources.GetString(Resource.String.StringAllAgents));

            // The click handler is attached after the views and labels are initialised, so the
            // list dialog can only open once the dialog is fully set up.
            llCustomerYHierarchy.Click += LlCustomerYHierarchy_Click;
        }
    }
}
