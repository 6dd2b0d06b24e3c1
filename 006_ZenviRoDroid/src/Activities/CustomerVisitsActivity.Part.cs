using System.Linq;
using Android.OS;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Activities
{
    public partial class CustomerVisitsActivity
    {
        /// <summary>
        /// Reads the opening mode from the intent: picking a customer for the caller, taking an order
        /// without a visit, or the plain visit lists. The lists are built from the visit plans of the
        /// user given under IdUserLongKey, or else from the signed-in agent's plan.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CustomerVisitsActivity);

            OpenedAsCustomerSelection = Intent.GetBooleanExtra(FlModeCustomerSelectionBooleanKey, false);
            OpenedAsTakeOrderWithoutVisit = Intent.GetBooleanExtra(FlModeTakeOrderWithoutVisitBooleanKey, false);
            IdUser = Intent.GetLongNullableExtra(IdUserLongKey);

            if (IdUser.HasValue)
            {
                VisitPlanIDs.AddRange(CUS.VisitPlan.RetriveAll().Where(vp => vp.Agent != null && vp.Agent.IdUser.Equals(IdUser)).Select(vp => vp.IdVisitPlan));
            }
            else if (Global.Agent?.IdVisitPlan != null)
            {
                VisitPlanIDs.Add(Global.Agent.IdVisitPlan);
            }

            SetControlsAndEvents();
            StartUp();
        }
    }
}
