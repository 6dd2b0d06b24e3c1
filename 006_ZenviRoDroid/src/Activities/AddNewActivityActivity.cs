/*
 * Collects the fields of a new activity and saves it, or saves a changed comment on an existing
 * activity, then returns a result to the calling screen. OnCreate loads the layout, binds the
 * views and hooks up their handlers, then runs StartUp. Picking an activity type decides which
 * sections are visible, whether team members are picked one at a time or several at once, and
 * forces the date mode back to a single date. The handlers store the choices in shared fields
 * (_selectedActivityTypeId, _selectedTeamMemberIds, _startDate, _endDate,
 * _selectedCertificationType), and the create button reads them. In New mode that button validates
 * the choices, builds the list of dates, and saves the activity on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Runtime;

using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;



using ZenviRo.Droid.Dialogs;
using Android.Text;

namespace ZenviRo.Droid.Activities
{
    [Activity (Label = "@string/AddNewActivity_Title", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public partial class AddNewActivityActivity : BaseActivity
	{

		#region UI Controls

        /* DEFAULT VALUES */
        private TELREVIOSpinner               _spnActivityType;

        /// <summary>
        /// Certification type picker, visible only for GeneralRequirement; its selection is copied
        /// into _selectedCertificationType, which filters the single-select member list.
        /// </summary>
        private TELREVIOSpinner               _spnCertificationType;

        /// <summary>
        /// Survey pickers read at save time for GeneralRequirement; checkCertificationValidity
        /// checks first that each has a selection, is not expired and keeps the summed score within
        /// 100.
        /// </summary>
        private TELREVIOSpinner               _spnGeneralReqSurvey;
        private TELREVIOSpinner               _spnCustomerActivitySurvey;

        /// <summary>
        /// Survey pickers for EmployerAssessment: the first two must have a selection before
        /// saving, while health and security may stay empty.
        /// </summary>
        private TELREVIOSpinner _spnEmployerAssessment;
        private TELREVIOSpinner _spnCrPerformance;
        private TELREVIOSpinner _spnHealthAndSecurity;
        /// <summary>
        /// Containers that the activity type handler switches between Visible and Gone, so they
        /// hide the whole labelled row and not only the spinner.
        /// </summary>
        private LinearLayout _llCertificationType;
        private LinearLayout _llTeamMember;

        private LinearLayout             _llGeneralReqSurvey;
        private LinearLayout             _llCustomerActivitySurvey;

        private LinearLayout             _llEmployerAssessment;
        private LinearLayout             _llCrPerformance;
        private LinearLayout             _llHealthAndSecurity;

        /// <summary>
        /// Shows the selected members' names joined with ", ", or the default hint text when none
        /// are selected.
        /// </summary>
        private TextView                 _tvwTeamMembers;

        /// <summary>
        /// Subject picker, shown only for EmployerAssessment; every other type resets it to its
        /// first item and clears _selectedActivitySubjectId.
        /// </summary>
        private TELREVIOSpinner               _spnActivitySubject;
        private LinearLayout             _llActivitySubject;

        private EditText                 _edtActivityDescription;
        /// <summary>
        /// Tapping either field opens a date picker rather than the keyboard; the chosen date is
        /// stored in _startDate or _endDate and shown in dateFormat, upper-cased.
        /// </summary>
        private EditText                 _edtActivityStartDate;
        private EditText                 _edtActivityEndDate;

        private Button                   _btnCreateNewActivity;

        /// <summary>
        /// Week-day list, visible only in the specific-days date mode; its adapter's SelectedDays
        /// holds Monday-based indices from 0 to 6.
        /// </summary>
        private RecyclerView             _rcvWeekDays;

        /// <summary>
        /// Date mode: rbStandart means the activity has just the start date, while the other choice
        /// expands start to end over the checked week days.
        /// </summary>
        private LinearLayout               _llDateMode;
        private RadioGroup                 _rgDateMode;
        private RadioButton                _rbStandart;

        /* MANAGER WIDGETS */
        private ProgressBar _prgCreateNewActivity;
		#endregion

		#region UI Events

		#region Event Handlers

		#endregion
		#endregion

		#region Adapters
		/// <summary>
		/// SelectedDays on this adapter is compared against GetDayIndexMondayAsZero, so both must
		/// use Monday as 0.
		/// </summary>
		private WeekDaysAdapter               _weekDaysAdapter;
		private GenericSpinnerAdapter< TSM.ActivitySubject > _activitySubjectAdapter;
		private GenericSpinnerAdapter< CUS.Agent > _teamMemberAdapter;
        private GenericSpinnerAdapter<TSM.ActivityType> _activityTypeAdapter;
        private GenericSpinnerAdapter<TSM.CertificationType> _certificationTypeAdapter;

        private GenericSpinnerAdapter<SUR.Survey> _generalReqSurveyAdapter;
        private GenericSpinnerAdapter<SUR.Survey> _customerActivitySurveyAdapter;
        private GenericSpinnerAdapter<SUR.Survey> _employerAssessmentAdapter;
        private GenericSpinnerAdapter<SUR.Survey> _crPerformanceAdapter;
        private GenericSpinnerAdapter< SUR.Survey > _healthAndSecurityAdapter;
        #endregion

        #region Lifecycle Methods
        /// <summary>
        /// Order matters: the layout must be set before SetControlsAndEvents looks up views, and
        /// those fields must be bound before StartUp can use them.
        /// </summary>
        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AddNewActivity);
			
			SetControlsAndEvents ();
			
			StartUp ();
		}
		#endregion

		#region BaseActivity Methods - Override

		/// <summary>
		/// Shows a back icon on the toolbar for this screen.
		/// </summary>
		public override int? ToolbarIconResourceId {
			get {
                return Resource.Drawable.ico_back;
			}
		}

		/// <summary>
		/// Toolbar background colour resource used by the base activity for this screen.
		/// </summary>
		public override int? ToolbarBackgroundColorResourceId {
			get {
                return Resource.Color.color_back_confirm;
			}
		}
		#endregion

		/// <summary>
		/// Binds every view field by resource id and subscribes the handlers; any id missing from
		/// the AddNewActivity layout leaves a null field that fails at the subscription below.
		/// </summary>
		private void SetControlsAndEvents ()
		{
            _spnActivityType          = FindViewById<TELREVIOSpinner > (Resource.Id.spnActivityType);


            _spnCertificationType = FindViewById<TELREVIOSpinner>(Resource.Id.spnCertificationType);

            _spnGeneralReqSurvey      = FindViewById< TELREVIOSpinner > (Resource.Id.spnGeneralReqSurvey);
            _spnCustomerActivitySurvey = FindViewById<TELREVIOSpinner>(Resource.Id.spnCustomerActivitySurvey);
            _llTeamMember = FindViewById<LinearLayout>(Resource.Id.llTeamMember);
            _llGeneralReqSurvey       = FindViewById< LinearLayout > (Resource.Id.llGeneralReqSurvey);
            _llCustomerActivitySurvey = FindViewById<LinearLayout>(Resource.Id.llCustomerActivitySurvey);
            _llCertificationType = FindViewById<LinearLayout>(Resource.Id.llCertificationType);
            _tvwTeamMembers  = FindViewById< TextView > (Resource.Id.tvwTeamMembers);

            _edtActivityDescription   = FindViewById< EditText > (Resource.Id.edtActivityDescription);
            _edtActivityStartDate     = FindViewById< EditText > (Resource.Id.edtActivityStartDate);
            _edtActivityEndDate       = FindViewById< EditText > (Resource.Id.edtActivityEndDate);

            _btnCreateNewActivity     = FindViewById< Button > (Resource.Id.btnCreateNewActivity);

            _rcvWeekDays              = FindViewById< RecyclerView > (Resource.Id.rcvWeekDays);

            _spnActivitySubject       = FindViewById< TELREVIOSpinner > (Resource.Id.spnActivitySubject);
            _llActivitySubject        = FindViewById< LinearLayout > (Resource.Id.llActivitySubject);

            _llDateMode               = FindViewById< LinearLayout > (Resource.Id.llDateMode);
            _rgDateMode               = FindViewById< RadioGroup > (Resource.Id.rgDateMode);
            _rbStandart               = FindViewById< RadioButton > (Resource.Id.rbStandart);

            _prgCreateNewActivity     = FindViewById< ProgressBar > (Resource.Id.prgCreateNewActivity);


            _llEmployerAssessment = FindViewById<LinearLayout>(Resource.Id.llEmployerAssessment);
            _llCrPerformance = FindViewById<LinearLayout>(Resource.Id.llCrPerformance);
            _llHealthAndSecurity = FindViewById<LinearLayout>(Resource.Id.llHealthAndSecurity);

            _spnEmployerAssessment = FindViewById<TELREVIOSpinner>(Resource.Id.spnEmployerAssessment);
            _spnCrPerformance = FindViewById<TELREVIOSpinner>(Resource.Id.spnCrPerformance);
            _spnHealthAndSecurity = FindViewById<TELREVIOSpinner>(Resource.Id.spnHealthAndSecurity);

            // ItemSelectedNew drives all later state: the type handler sets visibility and the
            // member mode, and the other two copy the selection into fields.
            _spnActivityType.ItemSelectedNew += _spnActivityType_ItemSelectedNew;
            _spnCertificationType.ItemSelectedNew += _spnCertificationType_ItemSelectedNew;
			_spnActivitySubject.ItemSelectedNew += _spnActivitySubject_ItemSelectedNew;

			_edtActivityStartDate.Click       += _edtActivityStartDate_Click;
            _edtActivityEndDate.Click         += _edtActivityEndDate_Click;

            _btnCreateNewActivity.Click       += _btnCreateNewActivity_Click;

            _rgDateMode.CheckedChange         += _rgDateMode_CheckedChange;

            // Both handlers enforce the same 100-character limit on the description.
            _edtActivityDescription.BeforeTextChanged += _edtActivityDescription_BeforeTextChanged;
            _edtActivityDescription.AfterTextChanged += _edtActivityDescription_AfterTextChanged;            

            // The candidate list is rebuilt from the stored users every time the row is tapped, so
            // it reflects the current type, certification and selection.
            _llTeamMember.Click += (s,e) =>
            {
                // Candidates are users flagged with FlHierarchy whose hierarchy level number is
                // greater than the current user's, or who have no hierarchy; e.g. with the current
                // user at level 2, a level-3 user qualifies and a level-1 user does not.
                var usersInSameHierarchyLevel = SEC.User.RetrieveAll().Where(u => (u.Hierarchy.IdLevel > Global.User.Hierarchy.IdLevel || !u.IdHierarchy.HasValue) && u.FlHierarchy);

                List<long?> idUserList = new List<long?>();

                // For a Promoter, candidates are narrowed to users who are agents on visit plans
                // whose route belongs to the promoter's own hierarchy.
                if (Global.User.Hierarchy.HierarchyLevelEnum.Equals(ORG.SHierarchyLevels.Promoter))
                {
                    idUserList = CUS.VisitPlan.RetriveAll()
                                              .Where(vp => vp.Route.IdHierarchy.Equals(Global.User.IdHierarchy))
                                              .Select(vp => vp.Agent.IdUser)
                                              .ToList();
                    usersInSameHierarchyLevel = usersInSameHierarchyLevel.Where(u => idUserList.Contains(u.IdUser));
                }
                else
                {
                    foreach (var subManager in usersInSameHierarchyLevel.Where(user => user.IdHierarchy != null && user.Hierarchy.IdLevel > Global.User.Hierarchy.IdLevel))
                    {
                        // Add Supervisor/Manager to ID list
                        idUserList.Add(subManager.IdUser);

                        // Retrive promoter list of specific supervisor
                        var promoters = CUS.VisitPlan.RetriveAll()
                                                     .Where(vp => vp.Route.IdHierarchy.Equals(subManager.IdHierarchy))
                                                     .Select(vp => vp.Agent.IdUser);

                        // Add activiies of supervisor's promoters into ID list
                        idUserList.AddRange(promoters);
                    }
                }

                // Multi-select: every candidate except the current user, pre-checked if already
                // selected, sorted by display text.
                if (_teamMemberSelectMode.Equals(TeamMemberSelectMode.MultipleClick))
                {

                    var items = usersInSameHierarchyLevel.Where(u => !u.IdUser.Equals(Global.User.IdUser))
                                                         .Select(u => new ControlUtils.MultiSelectItem(u.IdUser, u.DsUserDescription, _selectedTeamMemberIds.Contains(u.IdUser)))
                                                         .ToList()
                                                         .OrderBy(item => item.DsValue)
                                                         .ToList();

                    // The dialog result replaces the previous selection entirely instead of
                    // merging with it.
                    ControlUtils.MultiSelectDialogShow(this, GetString(Resource.String.AddNewActivity_TeamMember_Hint), items, result =>
                    {
                        // Clear selected item id
                        _selectedTeamMemberIds.Clear();
                        // Clear selected item text
                        _tvwTeamMembers.Text = string.Empty;
                        // Add selected item
                        _selectedTeamMemberIds.AddRange(result.Where(r => r.Checked)
                                                              .Select(r => r.IdValue));

                        // Update text on interface
                        _tvwTeamMembers.Text = string.Join(", ", result.Where(r => r.Checked).Select(r => r.DsValue));
                        // Unchecking everyone restores the default hint instead of leaving the
                        // label blank.
                        if( !result.Any( r => r.Checked ) )
                        {
                            _tvwTeamMembers.Text = GetString( Resource.String.ActivityDetails_TeamMemberInfo_Default );
                        }
                    });
                }
                else if (_teamMemberSelectMode.Equals(TeamMemberSelectMode.SingleClick))
                {
                    // Single-select: the list is also filtered by the chosen certification type.
                    var items = RetrieveAgentsByCertificationType(usersInSameHierarchyLevel);

                    // Position of the currently selected member in the list, passed so the dialog
                    // opens with it checked.
                    var checkedItem = items.IndexOf(items.FirstOrDefault(u => _selectedTeamMemberIds.Contains(u.IdValue)));
                    ControlUtils.SingleSelectDialogShow(this, GetString(Resource.String.AddNewActivity_TeamMember_Hint), items, checkedItem, result =>
                    {
                        // Clear selected item id
                        _selectedTeamMemberIds.Clear();
                        // Clear selected item text
                        _tvwTeamMembers.Text = string.Empty;
                        // Add selected item
                        _selectedTeamMemberIds.Add(result.IdValue);
                        // Update text on interface
                        _tvwTeamMembers.Text = string.Join(", ", new string[] { result.DsValue });
                        if( result == null )
                        {
                            _tvwTeamMembers.Text = GetString( Resource.String.ActivityDetails_TeamMemberInfo_Default );
                        }
                    });
                }
            };
        }
        #region Actions
        /// <summary>
        /// Starts as multi-select; the activity type handler switches it to SingleClick for
        /// EmployerAssessment and GeneralRequirement.
        /// </summary>
        private TeamMemberSelectMode _teamMemberSelectMode = TeamMemberSelectMode.MultipleClick;
        private enum TeamMemberSelectMode { SingleClick, MultipleClick }

        /// <summary>
        /// Validation runs in a fixed order, and the first failed check shows a message and returns
        /// before the loading dialog opens; GeneralRequirement errors are instead shown together in
        /// one dialog.
        /// </summary>
        private async void SaveNewActivity()
        {
            this.HideKeyboard();

            // An activity type must be chosen before anything else is checked.
            if (!_selectedActivityTypeId.HasValue)
            {
                Toast.MakeText(this, GetString(Resource.String.AddNewActivityTypeEmptyError), ToastLength.Long).Show();
                return;
            }

            // In specific-days mode at least one week day must be checked, otherwise no dates
            // could be produced.
            if (!_rbStandart.Checked && _weekDaysAdapter.SelectedDays.Count == 0)
            {
                Toast.MakeText(this, GetString(Resource.String.AddNewActivityWeekDaysEmptyError), ToastLength.Long).Show();
                return;
            }

            // VisitPlan needs at least one team member.
            if (!_selectedTeamMemberIds.Any() && _selectedActivityTypeId == ((long)TSM.ActivityTypes.VisitPlan))
            {
                Toast.MakeText(this, GetString(Resource.String.AddNewActivityTeamMemberEmptyError), ToastLength.Long).Show();
                return;
            }

            // EmployerAssessment needs a member plus the assessment and CR performance surveys;
            // the health and security survey is optional and is saved as null when empty.
            if (_selectedActivityTypeId == ((long)TSM.ActivityTypes.EmployerAssessment))
            {
                if (!_selectedTeamMemberIds.Any())
                {
                    Toast.MakeText(this, GetString(Resource.String.AddNewActivityTeamMemberEmptyError), ToastLength.Long).Show();
                    return;
                }
                if (_spnEmployerAssessment.SelectedItem<SUR.Survey>() == null)
                {
                    Toast.MakeText(this, GetString(Resource.String.AddNewActivitySelectEAError), ToastLength.Long).Show();
                    return;
                }
                if (_spnCrPerformance.SelectedItem<SUR.Survey>() == null)
                {
                    Toast.MakeText(this, GetString(Resource.String.AddNewActivitySelectCPEError), ToastLength.Long).Show();
                    return;
                }
            }

            // All GeneralRequirement problems are gathered and shown as one message, one "* " line
            // per error, e.g. two errors give two bullet lines.
            if (_selectedActivityTypeId == ((long)TSM.ActivityTypes.GeneralRequirement))
            {
                var errors = new List<string>();
                if (!checkCertificationValidity(errors))
                {
                    var errorMessage = "";
                    for (var index = 0; index < errors.Count; index++)
                    {
                        errorMessage = errorMessage + "* " + errors.ElementAt(index) + "\n";
                    }
                    ControlUtils.ConfirmShow(this, errorMessage, Resource.String.Common_Ok, null);
                    return;
                }
            }

            // Standard mode uses only the start date, time included, with the time removed when it
            // is stored; the other mode expands the range through CalculateDateRange.
            var dateList = new List<DateTime>();
            if (_rbStandart.Checked)
            {
                dateList.Add(_startDate);
            }
            else
            {
                dateList.AddRange(CalculateDateRange());
            }

            // An empty list arises when no checked week day falls in the range or the end date is
            // before the start date, because the day difference is then negative and the loop
            // never runs.
            if (dateList.Count == 0)
            {
                Toast.MakeText(this, GetString(Resource.String.AddNewActivityDateRangeEmptyError), ToastLength.Long).Show();
                return;
            }
            
            // The loading dialog is hidden in the finally block, so it closes whether saving
            // succeeds or throws.
            ControlUtils.LoadingShow(this, Resource.String.Common_LoadingText);

            try
            {
                // Building and saving the activity run on a worker thread; after the await, the
                // result and Finish run back on the UI thread.
                await Task.Run(() =>
                {
                    var activity = new TSM.Activity();

                    activity.DsComment          = _edtActivityDescription.Text;

                    // Start and end come from the earliest and latest dates; e.g. Mon, Wed and Fri
                    // checked in one week give start Mon, end Fri and three activity dates.
                    activity.DtActivityStart    = dateList.Min().Date;
                    activity.DtActivityEnd      = dateList.Max().Date;

                    // GetValueOrDefault cannot yield 0 here, because a missing type was rejected
                    // above.
                    activity.IdActivityType     = (_selectedActivityTypeId.GetValueOrDefault());

                    activity.IdActivitySubject  = _selectedActivitySubjectId;

                    // Every new activity is saved with the Created status.
                    activity.IdActivityStatus = (long)TSM.ActivityStatuses.Created;

                    // These selections were checked for null by checkCertificationValidity before
                    // this point.
                    if ( _selectedActivityTypeId == (long)TSM.ActivityTypes.GeneralRequirement )
                    {
                        activity.IdSurveyGeneralRequirement = _spnGeneralReqSurvey.SelectedItem<SUR.Survey>().IdSurvey;
                        activity.IdSurveyCustomerActivity = _spnCustomerActivitySurvey.SelectedItem<SUR.Survey>().IdSurvey;
                        activity.IdCertificationType = _spnCertificationType.SelectedItem<TSM.CertificationType>().IdCertificationType;
                    }

                    if(_selectedActivityTypeId == (long)TSM.ActivityTypes.EmployerAssessment)
                    {
                        activity.IdSurveyEmployeeAssessment = _spnEmployerAssessment.SelectedItem<SUR.Survey>().IdSurvey;
                        activity.IdSurveyCrPerformance = _spnCrPerformance.SelectedItem<SUR.Survey>().IdSurvey;
                        // The null-conditional makes the optional health and security survey save
                        // as null instead of throwing.
                        activity.IdSurveyHealthSecurity = _spnHealthAndSecurity.SelectedItem<SUR.Survey>()?.IdSurvey;
                    }

                    // One valid ActivityDate per calendar day in dateList.
                    dateList.ForEach( d =>
                    {
                        activity.ActivityDates.Add( new TSM.ActivityDate()
                        {
                            DtActivity = d.Date
                            , Valid = true
                        } );
                    } );

                    // One valid ActivityMember per selected id; a null id would be stored as 0 by
                    // GetValueOrDefault.
                    _selectedTeamMemberIds.ForEach( m =>
                    {
                        activity.ActivityMembers.Add( new TSM.ActivityMember()
                        {
                            IdUser = m.GetValueOrDefault()
                            , Valid = true
                        } );
                    } );

                    TSM.ActivityManager.CreateActivity(activity, null);
                });
                // Reached only when creation did not throw; the caller receives Result.Ok with a
                // message under RESULT_VALUE.
                var intent = new Intent(this, typeof(CalendarActivity));
                intent.PutExtra(RESULT_VALUE, "New Activity Created");
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception ex)
            {
                // On failure the full exception text is shown and the screen stays open with its
                // inputs, so the user can try again.
                ControlUtils.ShowToast(this, ex.ToString());
            }
            finally
            {
                ControlUtils.LoadingHide();
            }
        }

        /// <summary>
        /// Appends a message for each problem and returns true only when none were added. The
        /// question scores of both chosen surveys are summed, and an unselected survey adds 0; e.g.
        /// 60 + 50 = 110 fails the 100 limit. A survey counts as expired when its DtValidTo is
        /// earlier than _startDate, time of day included.
        /// </summary>
        private bool checkCertificationValidity(List<string> errors)
        {
            long totalScore = 0;

            if(_spnCertificationType.SelectedItem<TSM.CertificationType>() == null)
            {
                errors.Add(GetString(Resource.String.AddNewActivity_CTypeCheck_Error));
            }

            if (!_selectedTeamMemberIds.Any())
            {
                errors.Add(GetString(Resource.String.AddNewActivity_SingleMemberCheck_Error));
            }

            // Check validity of general requirement survey
            if (_spnGeneralReqSurvey.SelectedItem<SUR.Survey>() != null)
            {
                // Check is the selected survey still valid
                if (_spnGeneralReqSurvey.SelectedItem<SUR.Survey>().DtValidTo < _startDate)
                {
                    // With fills the survey's label into the shared expiry message.
                    errors.Add(GetString(Resource.String.AddNewActivity_SurveyCheck_Error).With("General Requirement"));
                }
                // Retrive selected survey
                var selectedSurvey = _spnGeneralReqSurvey.SelectedItem<SUR.Survey>();
                // Sumup question values of the survey
                totalScore += selectedSurvey.Questions.Sum(q => q.MtScore.GetValueOrDefault());
            }
            else
            {
                errors.Add(GetString(Resource.String.AddNewActivityGeneralSurveySelectError));
            }

            // Check validity of customer activity survey
            if(_spnCustomerActivitySurvey.SelectedItem<SUR.Survey>() != null)
            {
                // Check is the selected survey still valid
                if (_spnCustomerActivitySurvey.SelectedItem<SUR.Survey>().DtValidTo < _startDate)
                {
                    errors.Add(GetString(Resource.String.AddNewActivity_SurveyCheck_Error).With("Customer Activity"));
                }
                // Retrive sleected survey
                var selectedSurvey = _spnCustomerActivitySurvey.SelectedItem<SUR.Survey>();
                // Sumup question values of the survey
                totalScore += selectedSurvey.Questions.Sum(q => q.MtScore.GetValueOrDefault());
            }
            else
            {
                errors.Add(GetString(Resource.String.AddNewActivityCustomerSurveySelectError));
            }

            // Check survey score
            if (totalScore > 100)
            {
                errors.Add("Total score can't be more than 100 for the selected survey(s)");
            }

            // True exactly when no error was added to the list.
            return errors.IsNullOrEmpty();
        }

        /// <summary>
        /// Edit selected activity's values
        /// </summary>
        private void EditActivity()
        {
            // Hides the keyboard before the save attempt.
            this.HideKeyboard();

            try
            {
                // Only the description is copied onto the loaded activity; its type, dates and
                // members stay as they were.
                _activityToEdit.DsComment      = _edtActivityDescription.Text;

                TSM.ActivityManager.EditActivity(_activityToEdit);
            }
            catch (Exception ex)
            {
                ControlUtils.ShowToast(this, ex.ToString());
                // On failure the screen stays open and no result is set.
                return;
            }

            // Success returns Result.Ok with true under RESULT_VALUE to the details screen.
            var intent = new Intent(this, typeof(ActivityDetailsActivity));
            intent.PutExtra(RESULT_VALUE, true);
            SetResult(Result.Ok, intent);
            Finish();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Intent extra keys shared with the screens that start this one and read its result.
        /// </summary>
        public static readonly string EDIT_VALUE = "new_activity_edit_value";
        public static readonly string RESULT_VALUE = "new_activity_result_value";
        public static readonly string SELECTED_DATE = "new_activity_selected_date_value";

        /// <summary>
        /// Day, abbreviated month and four-digit year; the setters upper-case the result for
        /// display.
        /// </summary>
        private static readonly string dateFormat = "dd MMM yyyy";

        /// <summary>
        /// Defaults span today to seven days ahead; the time of day travels along, but
        /// CalculateDateRange and the stored dates use only the date part.
        /// </summary>
        private DateTime _startDate       = DateTime.Now;
        private DateTime _endDate         = DateTime.Now.AddDays(7);
        
        /// <summary>
        /// Chooses whether the create button saves a new activity or edits _activityToEdit.
        /// </summary>
        private ActivityModeEnum           _mode;
        private TSM.Activity               _activityToEdit;

        /// <summary>
        /// Selection state written by the control handlers and read when saving.
        /// </summary>
        private long?                      _selectedActivityTypeId;        
        private TSM.CertificationType _selectedCertificationType;
        private List<long?>      _selectedTeamMemberIds;
        private long?                      _selectedActivitySubjectId;

		/// <summary>
		/// Walks the range one day at a time and keeps each day whose Monday-based index is
		/// checked; e.g. Mon and Wed checked (0 and 2) from a Monday to the next Monday (Days = 7)
		/// gives both Mondays and the Wednesday. In standard mode it would keep every day, but
		/// SaveNewActivity calls it only in specific-days mode.
		/// </summary>
		private List<DateTime> CalculateDateRange()
		{
            var resultList = new List<DateTime>();

            var currentTempDate = _startDate;

            // With <= the loop checks every day from the start date to the end date. For example,
            // start Mon and end Wed give a Days value of 2, so Mon through Wed (3 days) are checked.
            var diffBetweenStartAndEndDates = _endDate.Date - _startDate.Date;

            for (var index = 0; index <= diffBetweenStartAndEndDates.Days; index++)
            {
                // Converts the day to the adapter's Monday-first index before looking it up in
                // SelectedDays.
                if (!_rbStandart.Checked && _weekDaysAdapter.SelectedDays.Contains(GetDayIndexMondayAsZero(currentTempDate.DayOfWeek)))
                {
                    resultList.Add(currentTempDate.Date);
                }
                else if (_rbStandart.Checked)
                {
                    resultList.Add(currentTempDate.Date);
                }
                currentTempDate = currentTempDate.AddDays(1);
            }

            return resultList;
		}

        /// <summary>
        /// Maps DayOfWeek, which starts at Sunday = 0, to a Monday-first index, so Sunday becomes 6
        /// and Saturday 5. The -1 default matches no checked day, so such a day would be skipped.
        /// </summary>
        private int GetDayIndexMondayAsZero(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday:
                    return 6;
                case DayOfWeek.Monday:
                    return 0;
                case DayOfWeek.Tuesday:
                    return 1;
                case DayOfWeek.Wednesday:
                    return 2;
                case DayOfWeek.Thursday:
                    return 3;
                case DayOfWeek.Friday:
                    return 4;
                case DayOfWeek.Saturday:
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Builds the single-select list, leaving out the current user and sorting by display text.
        /// With no certification type every candidate is listed. CertificationA keeps users without
        /// a hierarchy, and CertificationB keeps users whose hierarchy level number is above the
        /// current user's. Any other type returns an empty list.
        /// </summary>
        private List<ControlUtils.SingleSelectItem> RetrieveAgentsByCertificationType(IEnumerable<SEC.User> users)
        {
            var result = new List<ControlUtils.SingleSelectItem>();

            if( _selectedCertificationType == null)
            {
                result = users.Where(u => !u.IdUser.Equals(Global.User.IdUser))
                              .Select(u => new ControlUtils.SingleSelectItem(u.IdUser, u.DsUserDescription))
                              .ToList()
                              .OrderBy(item => item.DsValue)
                              .ToList();
            }
            else
            {
                if( _selectedCertificationType.CertificationTypeEnum == TSM.CertificationTypes.CertificationA )
                {
                    result = users.Where(u => !u.IdUser.Equals(Global.User.IdUser) && u.IdHierarchy == null)
                                  .Select(u => new ControlUtils.SingleSelectItem(u.IdUser, u.DsUserDescription))
                                  .ToList()
                                  .OrderBy(item => item.DsValue)
                                  .ToList();
                }
                else if( _selectedCertificationType.CertificationTypeEnum == TSM.CertificationTypes.CertificationB )
                {
                    result = users.Where(u => !u.IdUser.Equals(Global.User.IdUser) && u.IdHierarchy != null && u.Hierarchy.IdLevel > Global.User.Hierarchy.IdLevel)
                                  .Select(u => new ControlUtils.SingleSelectItem(u.IdUser, u.DsUserDescription))
                                  .ToList()
                                  .OrderBy(item => item.DsValue)
                                  .ToList();
                }
            }

            return result;
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// Dispatches on _mode; any other mode value makes the button do nothing.
        /// </summary>
        private void _btnCreateNewActivity_Click(object sender, EventArgs e)
        {
            if (_mode == ActivityModeEnum.New)
            {
                SaveNewActivity();
            }
            else if (_mode == ActivityModeEnum.Edit)
            {
                EditActivity();
            }
        }

        /// <summary>
        /// Null when the spinner has no selected item, and saved as the activity's subject.
        /// </summary>
        private void _spnActivitySubject_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            _selectedActivitySubjectId = _spnActivitySubject.SelectedItem<TSM.ActivitySubject>()?.IdActivitySubject;
        }

        /// <summary>
        /// Stored so the next opening of the single-select member dialog filters by it.
        /// </summary>
        private void _spnCertificationType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            _selectedCertificationType = _spnCertificationType.SelectedItem<TSM.CertificationType>();
        }

        private void _spnTeamMember_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        /// <summary>
        /// Changing the type of a new activity clears the chosen members, because the eligible members and the
        /// selection mode depend on the type; an edited activity keeps its members.
        /// </summary>
        private void _spnActivityType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (_mode != ActivityModeEnum.Edit)
            {
                _selectedTeamMemberIds.Clear();
                _tvwTeamMembers.Text = GetString(Resource.String.ActivityDetails_TeamMemberInfo_Default);
            }

            // All later visibility and mode decisions branch on this selection.
            var selectedActivityType = _spnActivityType.SelectedItem<TSM.ActivityType>();

            // With no type, member and subject rows are hidden and the remaining sections and
            // fields are left unchanged.
            if(selectedActivityType == null)
            {
                _llTeamMember.Visibility = ViewStates.Gone;
                _llActivitySubject.Visibility = ViewStates.Gone;
                return;
            }

            // Both rows are hidden first, and only the GeneralRequirement branch shows them again.
            _llCertificationType.Visibility = ViewStates.Gone;
            _llGeneralReqSurvey.Visibility = ViewStates.Gone;

            _selectedActivityTypeId = selectedActivityType.IdActivityType;

            // Reset before the switch so that only the branches that set SingleClick end up in
            // single-select mode.
            _teamMemberSelectMode = TeamMemberSelectMode.MultipleClick;

            switch ( selectedActivityType.ActivityTypeEnum )
            {
                case TSM.ActivityTypes.EmployerAssessment:
                    _teamMemberSelectMode = TeamMemberSelectMode.SingleClick;

                    _llTeamMember.Visibility             = ViewStates.Visible;
                    _llActivitySubject.Visibility        = ViewStates.Visible;

                    _edtActivityEndDate.Visibility       = ViewStates.Gone;
                    _llDateMode.Visibility               = ViewStates.Gone;
                    _rcvWeekDays.Visibility              = ViewStates.Gone;

                    // The mode is forced back through the radio group, so
                    // _rgDateMode_CheckedChange runs for the newly checked standard button.
                    if (!_rbStandart.Checked)
                    {
                        _rgDateMode.ClearCheck();
                        _rbStandart.Checked = true;
                    }

                    _llEmployerAssessment.Visibility = ViewStates.Visible;
                    _llCrPerformance.Visibility = ViewStates.Visible;
                    _llHealthAndSecurity.Visibility = ViewStates.Visible;

                    _llCustomerActivitySurvey.Visibility = ViewStates.Gone;
                    break;
                case TSM.ActivityTypes.Meeting:
                    _llTeamMember.Visibility             = ViewStates.Visible;
                    _llActivitySubject.Visibility        = ViewStates.Gone;

                    _edtActivityEndDate.Visibility       = ViewStates.Gone;
                    _llDateMode.Visibility               = ViewStates.Gone;
                    _rcvWeekDays.Visibility              = ViewStates.Gone;

                    if (!_rbStandart.Checked)
                    {
                        _rgDateMode.ClearCheck();
                        _rbStandart.Checked = true;
                    }

                    // Types without a subject discard any earlier subject choice so that it is not
                    // saved.
                    _selectedActivitySubjectId           = null;
                    _spnActivitySubject.SetSelection(0);

                    _llEmployerAssessment.Visibility = ViewStates.Gone;
                    _llCrPerformance.Visibility = ViewStates.Gone;
                    _llHealthAndSecurity.Visibility = ViewStates.Gone;
                    break;
                case TSM.ActivityTypes.GeneralRequirement:
                    _llTeamMember.Visibility = ViewStates.Visible;
                    _teamMemberSelectMode = TeamMemberSelectMode.SingleClick;

                    _llGeneralReqSurvey.Visibility = ViewStates.Visible;
                    _llCustomerActivitySurvey.Visibility = ViewStates.Visible;

                    _llCertificationType.Visibility = ViewStates.Visible;

                    _llActivitySubject.Visibility        = ViewStates.Gone;

                    _edtActivityEndDate.Visibility       = ViewStates.Gone;
                    _llDateMode.Visibility               = ViewStates.Gone;
                    _rcvWeekDays.Visibility              = ViewStates.Gone;

                    if (!_rbStandart.Checked)
                    {
                        _rgDateMode.ClearCheck();
                        _rbStandart.Checked = true;
                    }

                    _selectedActivitySubjectId           = null;
                    _spnActivitySubject.SetSelection(0);

                    _llEmployerAssessment.Visibility = ViewStates.Gone;
                    _llCrPerformance.Visibility = ViewStates.Gone;
                    _llHealthAndSecurity.Visibility = ViewStates.Gone;
                    break;
                // Members and the date-mode choice are shown; the end date and week days follow
                // the radio group.
                case TSM.ActivityTypes.VisitPlan:
                case TSM.ActivityTypes.B:
                    _llTeamMember.Visibility      = ViewStates.Visible;
                    _llActivitySubject.Visibility = ViewStates.Gone;
                    _llDateMode.Visibility               = ViewStates.Visible;

                    if (!_rbStandart.Checked)
                    {
                        _rgDateMode.ClearCheck();
                        _rbStandart.Checked = true;
                    }

                    _selectedActivitySubjectId           = null;
                    _spnActivitySubject.SetSelection( 0 );

                    _llEmployerAssessment.Visibility = ViewStates.Gone;
                    _llCrPerformance.Visibility = ViewStates.Gone;
                    _llHealthAndSecurity.Visibility = ViewStates.Gone;
                break;
                case TSM.ActivityTypes.C:
                case TSM.ActivityTypes.D:
                case TSM.ActivityTypes.E:
                case TSM.ActivityTypes.F:
                case TSM.ActivityTypes.Customers:
                    // The member row is hidden and the end date and date-mode choice are shown.
                    _llTeamMember.Visibility                    = ViewStates.Gone;
                    _llActivitySubject.Visibility               = ViewStates.Gone;

                    _edtActivityEndDate.Visibility              = ViewStates.Visible;
                    _llDateMode.Visibility                      = ViewStates.Visible;

                    _llEmployerAssessment.Visibility            = ViewStates.Gone;
                    _llCrPerformance.Visibility                 = ViewStates.Gone;
                    _llHealthAndSecurity.Visibility             = ViewStates.Gone;

                    if (!_rbStandart.Checked)
                    {
                        _rgDateMode.ClearCheck();
                        _rbStandart.Checked = true;
                    }

                    _selectedActivitySubjectId = null;
                    _spnActivitySubject.SetSelection( 0 );
                break;
                // Other types show the member row and hide the assessment surveys, leaving the
                // date and subject rows as they were.
                default:
                    _llTeamMember.Visibility = ViewStates.Visible;
                    _llEmployerAssessment.Visibility = ViewStates.Gone;
                    _llCrPerformance.Visibility = ViewStates.Gone;
                    _llHealthAndSecurity.Visibility = ViewStates.Gone;
                break;
            }
        }

        /// <summary>
        /// The picker opens at the current end date, and only OK updates it, through OnEndDateSet.
        /// </summary>
        private void _edtActivityEndDate_Click(object sender, EventArgs e)
        {
            var datePicker = new DatePickerDialog(Resources.GetString(Resource.String.ActivityFilterDatepickerEndDate), _endDate);

            datePicker.OkClicked += (ss, selectedDate) =>
            {
                OnEndDateSet(selectedDate);
            };

            datePicker.Show(SupportFragmentManager, "DatePickerDialogEnd");
        }

        /// <summary>
        /// The picker opens at the current start date, and only OK updates it, through
        /// OnStartDateSet.
        /// </summary>
        private void _edtActivityStartDate_Click(object sender, EventArgs e)
        {
            var datePicker = new DatePickerDialog(Resources.GetString(Resource.String.ActivityFilterDatepickerStartDate), _startDate);

            datePicker.OkClicked += (ss, selectedDate) =>
            {
                OnStartDateSet(selectedDate);
            };

            datePicker.Show(SupportFragmentManager, "DatePickerDialogStart");
        }

        /// <summary>
        /// Standard hides week days and the end date, and specific days shows both; a cleared check
        /// (id -1) reaches the default and changes nothing.
        /// </summary>
        private void _rgDateMode_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            switch (e.CheckedId)
            {
                case Resource.Id.rbStandart:
                    _rcvWeekDays.Visibility         = ViewStates.Gone;
                    _edtActivityEndDate.Visibility  = ViewStates.Gone;
                    break;
                case Resource.Id.rbSpecificDaysOfWeek:
                    _rcvWeekDays.Visibility         = ViewStates.Visible;
                    _edtActivityEndDate.Visibility  = ViewStates.Visible;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When the text is already 100 characters and an edit would insert one more, it warns the
        /// user, writes back the pre-edit text from e.Text and moves the cursor to its end.
        /// </summary>
        private void _edtActivityDescription_BeforeTextChanged(object sender, TextChangedEventArgs e)
        {
            var maximumCharacter = 100;
            if (_edtActivityDescription.Text.Length == maximumCharacter && e.AfterCount == 1)
            {
                ControlUtils.ShowToast(this, GetString(Resource.String.AddNewActivity_MaxSignWarn).With(maximumCharacter));

                _edtActivityDescription.Text = e.Text.ToString();
                _edtActivityDescription.SetSelection(maximumCharacter);
            }
        }

        private void _edtActivityDescription_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Applies the same 100-character limit again after every change.
            _edtActivityDescription.MaxCharValidation(100);
        }

        /// <summary>
        /// _startDate also serves as the cutoff for the survey expiry check and the first day of
        /// the range.
        /// </summary>
        private void OnStartDateSet(DateTime date)
        {
            _edtActivityStartDate.Text  = date.ToString(dateFormat).ToUpper();
            _startDate = date;
        }

        /// <summary>
        /// _endDate is the last day CalculateDateRange includes.
        /// </summary>
        private void OnEndDateSet(DateTime date)
        {
            _edtActivityEndDate.Text    = date.ToString(dateFormat).ToUpper();
            _endDate = date;
        }

        #endregion
    }
}
