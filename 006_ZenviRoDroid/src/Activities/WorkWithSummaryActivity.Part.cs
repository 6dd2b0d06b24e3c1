using Android.Content;
using Android.Views;
using System;

namespace ZenviRo.Droid.Activities
{
    public partial class WorkWithSummaryActivity
    {
        /// <summary>
        /// Shows the result of the last finished work-with day with the same team member. Without
        /// one the result screen gets -1 ids and shows its no-data panel.
        /// </summary>
        private void LlPreviousWorkWithResult_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(WorkWithResultActivity));
            intent.PutExtra(WorkWithResultActivity.IdActivityLong, PreviousActivityDate?.IdActivity ?? -1);
            intent.PutExtra(WorkWithResultActivity.IdActivityDateLong, PreviousActivityDate?.IdActivityDate ?? -1);
            intent.PutExtra(WorkWithResultActivity.IdScreenModeLong, (long)WorkWithResultActivity.ScreenMode.PreviousResult);

            StartActivity(intent);
        }

        /// <summary>
        /// The day can be finished once the employee assessment is filled, at least one customer is
        /// visited and, when the activity has one, the health and security survey is filled. The
        /// result screen then closes the day; its Ok closes this summary too.
        /// </summary>
        private void BtnFinish_Click(object sender, EventArgs e)
        {
            if (ivEmployerAssesmentQuestionaire.Visibility == ViewStates.Gone ||
                ivStartCustomerVisit.Visibility == ViewStates.Gone ||
                (llHealthSecurityQuestionaire.Visibility == ViewStates.Visible && ivHealthSecurityQuestionaire.Visibility == ViewStates.Gone))
            {
                ControlLibrary.ControlUtils.NotificationShow(this, Resource.String.PreviousWorkWithResultActivity_PleaseFillAllSurveyToFinalizeActivity, Resource.String.Warning);
                return;
            }

            var intent = new Intent(this, typeof(WorkWithResultActivity));
            intent.PutExtra(WorkWithResultActivity.IdActivityLong, IdActivity.GetValueOrDefault());
            intent.PutExtra(WorkWithResultActivity.IdActivityDateLong, IdActivityDate.GetValueOrDefault());
            intent.PutExtra(WorkWithResultActivity.IdScreenModeLong, (long)WorkWithResultActivity.ScreenMode.Execution);

            StartActivityForResult(intent, WorkWithResultRequestCode);
        }
    }
}
