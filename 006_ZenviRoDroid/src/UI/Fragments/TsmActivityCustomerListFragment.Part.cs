using System.Linq;
using Android.Content;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Fragments
{
    public partial class TsmActivityCustomerListFragment
    {
        /// <summary>
        /// Opens the customer screen to start (or go on with) the activity's visit at the customer,
        /// as a tap on the customer's map pin does. The visit gets the visit type of the activity's
        /// kind (audit, certification, else work-with); an audit needs the customer to have an
        /// audit survey. The customer's visit already made for this activity day is passed on, so
        /// that the customer screen resumes it while it is not sent. An Ok of the customer screen
        /// (the visit started) closes the host screen with Ok, through OnActivityResult.
        /// </summary>
        void CustomerListAdapter_ItemClick(object sender, CUS.Customer e)
        {
            if (ControlUtils.IsDoubleClicked())
                return;

            bool isAudit = IdActivityType == (int)ActivityType.AuditActivity;
            bool isCertification = IdActivityType == (int)ActivityType.CertificationActivity;

            var idVisitType = CUS.VisitType.RetrieveAll().FirstOrDefault(vt => isAudit ? vt.FlAuditVisit : isCertification ? vt.FlCertificationVisit : vt.FlWorkwithVisit)?.IdVisitType;
            if (idVisitType == null)
            {
                ControlUtils.NotificationShow(this.Activity, Resource.String.TsmActivityCustomerListFragment_VisitTypeNotFoundError, Resource.String.Warning);
                return;
            }

            // The activity date comes from the host's intent, where -1 stands for a missing one.
            if (this.IdActivityDate == null || this.IdActivityDate < 1)
            {
                ControlUtils.NotificationShow(this.Activity, Resource.String.TsmActivityCustomerListFragment_UnexpectedError, Resource.String.Error_UnhandledErrorMessage);
                return;
            }

            if (isAudit && !CUS.Customer.GetInstance(e.IdCustomer).Surveys.Any(s => s.IdSurveyType == (int)SUR.SurveyType.Type.AuditPredefined))
            {
                ControlUtils.NotificationShow(this.Activity, GetString(Resource.String.TsmActivityCustomerListActivity_FewSurveys).With("audit"), GetString(Resource.String.TsmActivityCustomerListActivity_NoSurveysTitle).With("audit"));
                return;
            }

            var idVisit = PDA.Visit.RetrieveByActivity(this.IdActivity, this.IdActivityDate).LastOrDefault(v => v.IdCustomer.Equals(e.IdCustomer))?.IdVisit;

            this.ActivityRequestCode = GlobalEvents.GetNextRequestCode();

            // Null ids are sent as 0, because extras cannot carry null.
            StartActivityForResult(
                new Intent(this.Activity, typeof(CustomerInfoActivity))
                .PutExtra(CustomerInfoActivity.IdCustomerLongKey, e.IdCustomer.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdVisitLongKey, idVisit.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdVisitTypeLongKey, idVisitType.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdActivityLongKey, this.IdActivity.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdActivityDateLongKey, this.IdActivityDate.GetValueOrDefault()), this.ActivityRequestCode.Value);
        }
    }
}
