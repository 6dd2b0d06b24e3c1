/*
 * Shows one scheduled activity and its dated occurrence, identified by two long intent extras, and
 * lets the user edit, delete or complete it. OnCreate binds the views and click handlers, then
 * StartUp loads both records and decides which actions and sections stay visible. Completion opens
 * a screen chosen by activity type under a fresh request code kept in ActivityRequestCode.
 * OnActivityResult compares the returned code with that field to tell a finished completion from a
 * finished edit. Every exit that changes data returns Result.Ok to the caller, sometimes with a
 * RESULT_VALUE flag.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Rotation and screen-size changes are handled in place rather than recreating the activity,
    /// so the loaded records and view state survive a turn of the device.
    /// </summary>
    [Activity(Label = "@string/ActivityDetailsActivity_Title", ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), WindowSoftInputMode = (SoftInput.AdjustPan))]
    public class ActivityDetailsActivity : BaseActivity
    {
        /// <summary>
        /// Возвращаемое значение
        /// </summary>
        public static readonly string RESULT_VALUE = "detail_result_value";
        /// <summary>
        /// Intent extra keys read as longs by StartUp; a value of 0 there is treated as absent.
        /// </summary>
        public static readonly string IdActivity = "IdActivity";
        public static readonly string IdActivityDate = "IdActivityDate";

        /// <summary>
        /// Stays null when StartUp stops early. The click handlers dereference it, but each early
        /// return also hides every button that leads to them.
        /// </summary>
        private TSM.Activity _activity;
        private TSM.ActivityDate _activityDate;

        private TextView _tvActivityDetailDay;
        private TextView _tvActivityDetailMonth;
        private TextView _tvActivityDetailTitle;
        private TextView _tvActivityDetailDescription;
        private TextView _tvActivityDetailStatus;
        private TextView _tvActivityDetailSubject;

        private Button _btnActivityDetailEdit;
        private Button _btnActivityDetailDelete;
        private Button _btnCompleteActivity;
        private ProgressBar _prgCompleteActivity;

        private LinearLayout _llActivityDetailSubject;
        private LinearLayout _llActivityDetailMember;
        private RecyclerView _rcvTeamMembers;


        /// <summary>
        /// Идентификатор запроса на открытие дополнительной активити
        /// </summary>
        protected int? ActivityRequestCode { get; set; }
        #region Properties

        /// <summary>
        /// Иконка окна в тулбаре
        /// </summary>
        public override int? ToolbarIconResourceId
        {
            get { return Resource.Drawable.back; }
        }

        /// <summary>
        /// Цвет фона тулбара
        /// </summary>
        public override int? ToolbarBackgroundColorResourceId
        {
            get { return Resource.Color.acc_main; }
        }

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ActivityDetailsActivity);

            SetControlsAndEvents();
            StartUp();
        }

        /// <summary>
        /// Routes results from screens this one started, and only successful results have any
        /// effect.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled child screen, for example one left with Back, leaves this screen open
            // and unchanged.
            if (resultCode != Result.Ok)
            {
                return;
            }

            // The int-to-int? comparison is false while the property is null. For example, an edit
            // result arriving before any completion goes to the else branch.
            if (requestCode == ActivityRequestCode)
            {
                // A completion screen returned Ok, so the caller gets Ok with no data.
                SetResult(Result.Ok);
                Finish();
            }
            else
            {
                // This intent only carries the result extras back; SetResult does not start
                // CalendarActivity.
                Intent intent = new Intent(this, typeof(CalendarActivity));
                intent.PutExtra(RESULT_VALUE, true);

                SetResult(Result.Ok, intent);
                Finish();
            }
        }

        #region Methods

        private void SetControlsAndEvents()
        {
            _tvActivityDetailDay = FindViewById<TextView>(Resource.Id.tv_activity_detail_day);
            _tvActivityDetailMonth = FindViewById<TextView>(Resource.Id.tv_activity_detail_month);
            _tvActivityDetailTitle = FindViewById<TextView>(Resource.Id.tv_activity_detail_title);
            _tvActivityDetailDescription = FindViewById<TextView>(Resource.Id.tv_activity_detail_description);
            _tvActivityDetailStatus = FindViewById<TextView>(Resource.Id.tv_activity_detail_status);
            _tvActivityDetailSubject = FindViewById<TextView>(Resource.Id.tv_activity_detail_subject);

            _btnActivityDetailEdit = FindViewById<Button>(Resource.Id.btn_activity_detail_edit);
            _btnActivityDetailDelete = FindViewById<Button>(Resource.Id.btn_activity_detail_delete);
            _btnCompleteActivity = FindViewById<Button>(Resource.Id.btn_activity_detail_complete);
            _prgCompleteActivity = FindViewById<ProgressBar>(Resource.Id.prg_activty_detail_complete);

            _llActivityDetailSubject = FindViewById<LinearLayout>(Resource.Id.ll_activity_detail_subject);
            _llActivityDetailMember = FindViewById<LinearLayout>(Resource.Id.ll_activity_detail_member);
            _rcvTeamMembers = FindViewById<RecyclerView>(Resource.Id.rcv_activity_detail_team_members);


            // Handlers are attached once here, before StartUp may hide the buttons.
            _btnCompleteActivity.Click += _btnCompleteActivity_Click;
            _btnActivityDetailEdit.Click += _btnActivityDetailEdit_Click;
            _btnActivityDetailDelete.Click += _btnActivityDetailDelete_Click;
        }

        /// <summary>Hides every action, for a screen without an activity to act on.</summary>
        private void HideActions()
        {
            _btnActivityDetailDelete.Visibility = ViewStates.Gone;
            _btnActivityDetailEdit.Visibility = ViewStates.Gone;
            _btnCompleteActivity.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Reads ids, loads records, applies visibility rules, then fills the text fields, in that
        /// order.
        /// </summary>
        private void StartUp()
        {
            // A missing id reads as 0 and stops setup with all actions hidden and _activity null.
            var idActivity = Intent.GetLongExtra(IdActivity, 0);

            if (idActivity == 0)
            {
                HideActions();
                return;
            }

            var idActivityDate = Intent.GetLongExtra(IdActivityDate, 0);

            if (idActivityDate == 0)
            {
                HideActions();
                return;
            }

            // _activityDate is built even if this lookup fails. The null check after it still
            // aborts before any field of the date is used.
            _activity = TSM.Activity.GetInstance(idActivity);

            _activityDate = new TSM.ActivityDate(idActivityDate);

            if (_activity == null)
            {
                HideActions();
                return;
            }

            // Activities that came from the web cannot be deleted here; the branch near the end of
            // this method respects the same flag.
            if (_activity.FlFromWeb)
            {
                _btnActivityDetailDelete.Visibility = ViewStates.Gone;
            }

            // Complete stays only for an unfinished occurrence dated today. A null date becomes
            // DateTime.MinValue and is never today, so it hides the button too.
            if (_activityDate.DtActivity.GetValueOrDefault().Date != DateTime.Today.Date || _activityDate.DtDayEnd != null)
            {
                _btnCompleteActivity.Visibility = ViewStates.Gone;
            }

            var activityType = TSM.ActivityType.GetInstance(_activity.IdActivityType);

            // Switching on a nullable enum means an unknown type, or one not listed, leaves both
            // sections as the layout defines them.
            switch (activityType?.ActivityTypeEnum)
            {
                case TSM.ActivityTypes.ActivityResult:
                    _llActivityDetailSubject.Visibility = ViewStates.Visible;
                    // A null subject id is looked up as 0, and a failed lookup leaves the text
                    // null.
                    _tvActivityDetailSubject.Text = TSM.ActivitySubject.GetInstance(_activity.IdActivitySubject.GetValueOrDefault())?.DsActivitySubject;

                    break;
                case TSM.ActivityTypes.CustomerTrip:
                case TSM.ActivityTypes.Attestation:
                case TSM.ActivityTypes.JointWork:
                    // These types hide only the subject section and keep the member list.
                    _llActivityDetailSubject.Visibility = ViewStates.Gone;

                    break;
                case TSM.ActivityTypes.RecyclingHours:
                case TSM.ActivityTypes.General:
                case TSM.ActivityTypes.NewCustomer:
                case TSM.ActivityTypes.CompleteDayAfter:
                case TSM.ActivityTypes.ProductIntroductionInTrade:
                case TSM.ActivityTypes.Promo:
                    // These types show neither subject nor members.
                    _llActivityDetailSubject.Visibility = ViewStates.Gone;
                    _llActivityDetailMember.Visibility = ViewStates.Gone;

                    break;
            }

            // Day is printed as two digits and month as the current culture's abbreviation in
            // upper case; for 5 March in an English culture that gives "05" and "MAR".
            _tvActivityDetailDay.Text = _activityDate.DtActivity.GetValueOrDefault().ToString("dd");
            _tvActivityDetailMonth.Text = _activityDate.DtActivity.GetValueOrDefault().ToString("MMM").ToUpper();

            _tvActivityDetailDescription.Text = _activity.DsComment;

            var activityStatus = TSM.ActivityStatus.GetInstance(_activity.IdActivityStatus);
            // Execution status id 1 means the day is still open (no DtDayEnd) and 2 means it has
            // ended.
            var executionStatus = TSM.ExecutionStatus.GetInstance(_activityDate.DtDayEnd == null ? 1 : 2);
            // Produces "status (execution)"; an unknown activity status leaves the text starting
            // with " (".
            _tvActivityDetailStatus.Text = $"{activityStatus?.DsActivityStatus} ({executionStatus.DsExecutionStatus})";

            _tvActivityDetailTitle.Text = activityType?.DsActivityType;

            // Delete is hidden when the status is unknown, not Active, or the day has ended. Edit
            // then gets weight 2 so it takes the space delete left in the row.
            if (activityStatus == null || (activityStatus.ActivityStatusEnum != TSM.ActivityStatuses.Active || _activityDate.DtDayEnd != null))
            {
                _btnActivityDetailDelete.Visibility = ViewStates.Gone;

                _btnActivityDetailEdit.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 2);
            }
            else if (!_activity.FlFromWeb)
            {
                _btnActivityDetailDelete.Visibility = ViewStates.Visible;
            }

            _rcvTeamMembers.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });
            // Team members are listed vertically from the activity's own member collection.
            _rcvTeamMembers.SetAdapter(new ActivityMemberAdapter(_activity.ActivityMembers));
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Asks for confirmation first; the cancel callback does nothing.
        /// </summary>
        void _btnActivityDetailDelete_Click(object sender, EventArgs e)
        {
            ControlUtils.ConfirmShow(this, Resource.String.DeleteActivityQuestion, () =>
            {
                try
                {
                    TSM.ActivityManager.DeleteActivity(_activity);
                }
                catch (Exception ex)
                {
                    // A failed delete shows the exception text and keeps the screen open without
                    // setting a result.
                    ControlUtils.ShowToast(this, ex.ToString());
                    return;
                }

                // After a successful delete the caller gets Ok with RESULT_VALUE true.
                var intent = new Intent(this, typeof(CalendarActivity));
                intent.PutExtra(RESULT_VALUE, true);

                SetResult(Result.Ok, intent);

                Finish();
            }, () => { });
        }

        void _btnActivityDetailEdit_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(AddNewActivityActivity));

            // A null activity id is passed as 0.
            intent.PutExtra(AddNewActivityActivity.EDIT_VALUE, _activity.IdActivity.GetValueOrDefault());

            // The edit screen's Ok result reaches OnActivityResult with this code and closes this
            // screen with RESULT_VALUE true.
            StartActivityForResult(intent, CalendarActivity.ACTIVITY_DETAIL_REQUEST_CODE);
        }


        void _btnCompleteActivity_Click(object sender, EventArgs e)
        {
            // A new code is taken on every press so OnActivityResult can recognise the completion
            // screen's reply.
            ActivityRequestCode = GlobalEvents.GetNextRequestCode();

            // Activity type ids 2, 3 and 1 each open their own completion screen; the extras use
            // string literal keys, and only type 2 also passes its type id.
            if (_activity.IdActivityType == 2)
            {
                var intent = new Intent(this, typeof(TsmActivityCustomerListActivity));
                intent.PutExtra("IdActivityLong", _activity.IdActivity);
                intent.PutExtra("IdActivityTypeLong", 2L);
                intent.PutExtra("IdActivityDateLong", _activityDate.IdActivityDate);

                StartActivityForResult(intent, ActivityRequestCode.GetValueOrDefault());
            }
            else if (_activity.IdActivityType == 3)
            {
                Intent intent = new Intent(this, typeof(CertificationActivity));
                intent.PutExtra("IdActivityLong", _activity.IdActivity);
                intent.PutExtra("IdActivityDateLong", _activityDate.IdActivityDate);
                StartActivityForResult(intent, ActivityRequestCode.GetValueOrDefault());
            }
            else if (_activity.IdActivityType == 1)
            {
                var intent = new Intent(this, typeof(WorkWithSummaryActivity));
                intent.PutExtra("IdActivityLong", _activity.IdActivity);
                intent.PutExtra("IdActivityDateLong", _activityDate.IdActivityDate);
                StartActivityForResult(intent, ActivityRequestCode.GetValueOrDefault());
            }
            else
            {
                // Any other type opens nothing: this screen closes with Ok and RESULT_VALUE false.
                Intent intent = new Intent(this, typeof(CalendarActivity));
                intent.PutExtra(RESULT_VALUE, false);

                SetResult(Result.Ok, intent);
                Finish();
            }
        }

        #endregion
    }
}
