using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities
{
    public partial class AddNewActivityActivity
    {
        /// <summary>
        /// Fills the pickers (types, certification types, subjects, the certification surveys and the
        /// work-with surveys, the weekdays) and opens either on a new activity, starting on the date
        /// chosen in the calendar, or on the activity to edit given under EDIT_VALUE, of which only
        /// the description can be changed.
        /// </summary>
        private void StartUp()
        {
            // Made fresh on every start-up, so ids from an earlier run don't carry over.
            _selectedTeamMemberIds = new List<long?>();

            _weekDaysAdapter = new WeekDaysAdapter(Resources.GetStringArray(Resource.Array.Days));
            _rcvWeekDays.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
            _rcvWeekDays.SetAdapter(_weekDaysAdapter);

            // A type with a null id is keyed as 0.
            _activityTypeAdapter = new GenericSpinnerAdapter<TSM.ActivityType>(this, t => t.IdActivityType.GetValueOrDefault(), t => t.DsActivityType, GetString(Resource.String.AddNewActivity_Select_Activity_Type));
            _activityTypeAdapter.Items.ReplaceAllExistingItems(TSM.ActivityType.RetrieveAll(), true);
            _spnActivityType.Adapter = _activityTypeAdapter;

            _certificationTypeAdapter = new GenericSpinnerAdapter<TSM.CertificationType>(this, t => t.IdCertificationType.GetValueOrDefault(), t => t.DsCertificationType, GetString(Resource.String.AddNewActivity_Select_Certification_Type));
            _certificationTypeAdapter.Items.ReplaceAllExistingItems(TSM.CertificationType.RetrieveAll(), true);
            _spnCertificationType.Adapter = _certificationTypeAdapter;

            _activitySubjectAdapter = new GenericSpinnerAdapter<TSM.ActivitySubject>(this, s => s.IdActivitySubject.GetValueOrDefault(), s => s.DsActivitySubject, GetString(Resource.String.AddNewActivity_Select_Activity_Subject));
            _activitySubjectAdapter.Items.ReplaceAllExistingItems(TSM.ActivitySubject.RetrieveAll(), true);
            _spnActivitySubject.Adapter = _activitySubjectAdapter;

            // A certification is scored with certification surveys; an employer assessment with
            // work-with surveys.
            var surveys = SUR.Survey.RetrieveAll();
            // The survey list is read once and split by survey type. Each list feeds several
            // pickers, each through its own adapter.
            var certificationSurveys = surveys.Where(s => s.IdSurveyType == (int)SUR.SurveyType.Type.Certification).ToList();
            var workWithSurveys = surveys.Where(s => s.IdSurveyType == (int)SUR.SurveyType.Type.WorkWith).ToList();

            _generalReqSurveyAdapter = CreateSurveyAdapter(certificationSurveys, Resource.String.AddNewActivity_Select_General_Requirement_Survey);
            _spnGeneralReqSurvey.Adapter = _generalReqSurveyAdapter;
            _customerActivitySurveyAdapter = CreateSurveyAdapter(certificationSurveys, Resource.String.AddNewActivity_Select_Customer_Activity_Survey);
            _spnCustomerActivitySurvey.Adapter = _customerActivitySurveyAdapter;
            _employerAssessmentAdapter = CreateSurveyAdapter(workWithSurveys, Resource.String.AddNewActivity_Select_EmployerAssessment_Survey);
            _spnEmployerAssessment.Adapter = _employerAssessmentAdapter;
            _crPerformanceAdapter = CreateSurveyAdapter(workWithSurveys, Resource.String.AddNewActivity_Select_CrPerformance_Survey);
            _spnCrPerformance.Adapter = _crPerformanceAdapter;
            _healthAndSecurityAdapter = CreateSurveyAdapter(workWithSurveys, Resource.String.AddNewActivity_Select_HealthAndSecurity_Survey);
            _spnHealthAndSecurity.Adapter = _healthAndSecurityAdapter;

            _tvwTeamMembers.Text = GetString(Resource.String.ActivityDetails_TeamMemberInfo_Default);
            _rbStandart.Checked = true;

            // A missing extra reads as 0. Any id that isn't positive opens the page on a new
            // activity.
            long idActivityToEdit = Intent.GetLongExtra(EDIT_VALUE, 0);
            if (idActivityToEdit > 0)
            {
                _mode = ActivityModeEnum.Edit;
                _activityToEdit = TSM.Activity.GetInstance(idActivityToEdit);

                // Only the type and subject are selected from the edited activity. The
                // certification type picker keeps its initial state.
                _spnActivityType.SetSelectedId<TSM.ActivityType>(_activityToEdit.IdActivityType);
                _spnActivitySubject.SetSelectedId<TSM.ActivitySubject>(_activityToEdit.IdActivitySubject);

                // The type's selection keeps the members of an edited activity.
                _selectedTeamMemberIds.AddRange(_activityToEdit.ActivityMembers.Where(m => m.Valid).Select(m => m.IdUser));
                // With no valid members the default team member text stays.
                if (_selectedTeamMemberIds.Any())
                {
                    // A member whose user isn't found shows as an empty name between the commas.
                    _tvwTeamMembers.Text = string.Join(", ", _selectedTeamMemberIds.Select(id => SEC.User.GetInstance(id)?.DsUserDescription));
                }

                _edtActivityDescription.Text = _activityToEdit.DsComment;
                // A missing start or end date becomes DateTime.MinValue.
                OnStartDateSet(_activityToEdit.DtActivityStart.GetValueOrDefault());
                OnEndDateSet(_activityToEdit.DtActivityEnd.GetValueOrDefault());

                // Editing saves only the description.
                _spnActivityType.Enabled = false;
                _spnActivitySubject.Enabled = false;
                _spnCertificationType.Enabled = false;
                _llTeamMember.Enabled = false;
                _edtActivityStartDate.Enabled = false;
                _edtActivityEndDate.Enabled = false;
                _rgDateMode.Enabled = false;

                _btnCreateNewActivity.Text = GetString(Resource.String.AddNewActivity_Edit);
            }
            else
            {
                _mode = ActivityModeEnum.New;

                // Without SELECTED_DATE the start is the value _startDate already holds.
                OnStartDateSet(Intent.GetDateTimeNullableExtra(SELECTED_DATE) ?? _startDate);
                // _startDate is read after OnStartDateSet has run, so the end is 7 days after
                // that: a start on the 3rd gives an end on the 10th.
                OnEndDateSet(_startDate.AddDays(7));

                _btnCreateNewActivity.Text = GetString(Resource.String.AddNewActivity_Create);
            }
        }

        private GenericSpinnerAdapter<SUR.Survey> CreateSurveyAdapter(List<SUR.Survey> surveys, int emptyItemTextResourceId)
        {
            var adapter = new GenericSpinnerAdapter<SUR.Survey>(this, s => s.IdSurvey.GetValueOrDefault(), s => s.DsSurvey, GetString(emptyItemTextResourceId));
            adapter.Items.ReplaceAllExistingItems(surveys, true);
            return adapter;
        }
    }
}
