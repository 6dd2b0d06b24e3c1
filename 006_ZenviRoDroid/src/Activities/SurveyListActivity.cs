/*
 * Lists one customer's surveys for a visit, taking the customer and visit ids from the launching
 * intent. OnCreate loads the customer, picks the visit, finds the views, and then StartUp builds
 * the adapter. When the current visit's type is an audit visit, only surveys with type id 3 are
 * listed. Tapping a row starts SurveyActivity for a result under SurveyRequestCode. An Ok result
 * reapplies the same filter and refreshes the adapter with the visit's answered and ongoing survey
 * ids.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;
using System.Linq;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/SurveyListActivity_Title", 
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, 
        WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]
    public class SurveyListActivity : BaseActivity
    {
        #region Controles de la interfaz gráfica

        RecyclerView rcvSurveyList;
        LinearLayout llNoData;

        #endregion Controles de la interfaz gráfica

        #region Variables locales

        /// <summary>
        /// Each instance takes its own code from the shared counter, and OnActivityResult acts only
        /// on results that carry this code.
        /// </summary>
        public int SurveyRequestCode = GlobalEvents.GetNextRequestCode();

        SurveyListAdapter SurveyListAdapter { get; set; }

        #endregion Variables locales

        #region Parametros extra

        public const string SurveyListActivityIdCustomer = "survey_list_activity_id_customer_long_key";
        public const string SurveyListActivityIdVisit = "survey_list_activity_id_visit_long_key";

        #endregion Parametros extra

        #region Objetos

        CUS.Customer Customer { get; set; }
        PDA.Visit Visit { get; set; }

        #endregion Objetos

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.survey_list_activity);
            //Get Parameters
            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(SurveyListActivityIdCustomer, 0));
            // If the extra is absent, the id is 0.
            var idVisit = Intent.GetLongExtra(SurveyListActivityIdVisit, 0);

            // When the intent names the global current visit, that same object is reused instead
            // of loading a separate instance by id.
            if (idVisit == Library.Global.Visit.IdVisit)
            {
                Visit = Library.Global.Visit;
            }
            else
            {
                Visit = PDA.Visit.GetInstance(idVisit);
            }            

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.custom_action_bar_color_white;

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.CustomToolbarTitleStyle_Black;

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.CustomToolbarSubTitleStyle_Black;

        public override int? ToolbarIconResourceId => Resource.Drawable.ic_arrow_back_black_24dp;

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == SurveyRequestCode)
            {
                if (resultCode == Result.Ok)
                {
                    //Actualizar Lista de encuestas
                    var surveysCustomer = Customer.Surveys;
                    // The visit type is read from the global visit, not from Visit, so the filter
                    // follows the global visit even when Visit was loaded by id.
                    var visitType = CUS.VisitType.GetInstance(Library.Global.Visit.IdVisitType);

                    if (visitType.FlAuditVisit)
                    {
                        surveysCustomer = surveysCustomer.Where(s => s.IdSurveyType == 3).ToList();
                    }

                    // The existing adapter is refreshed rather than replaced, so the ItemClick
                    // handler attached in StartUp stays attached.
                    SurveyListAdapter.UpdateAdapter(surveysCustomer, Visit.AnsweredSurveyIds, Visit.OnGoingSurveyIds, true);
                }
            }
        }

        #region Eventos

        void SurveyListAdapter_ItemClicked(object sender, long? e)
        {
            // Null customer, survey, visit or user ids are sent as 0, so the receiving activity
            // always gets a numeric value for every key.
            StartActivityForResult(new Intent(this, typeof(SurveyActivity))
                .PutExtra("survey_activity_id_customer_key", Customer.IdCustomer ?? 0)
                .PutExtra("survey_activity_id_survey_key", e ?? 0)
                .PutExtra("survey_activity_id_visit_key", Visit.IdVisit ?? 0)
                .PutExtra("survey_activity_id_user_key", Library.Global.User.IdUser ?? 0), SurveyRequestCode);
        }

        #endregion Eventos

        #region Métodos

        void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);
            rcvSurveyList = FindViewById<RecyclerView>(Resource.Id.rcvSurveyList);
            // Vertical orientation with false for reverse layout, so the list runs top to bottom.
            rcvSurveyList.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
        }

        void StartUp()
        {
            var surveysCustomer = Customer.Surveys;
            var visitType = CUS.VisitType.GetInstance(Library.Global.Visit.IdVisitType);

            if (visitType.FlAuditVisit)
            {
                surveysCustomer = surveysCustomer.Where(s => s.IdSurveyType == 3).ToList();
            }

            // This must run after SetControlsAndEvents, because rcvSurveyList is only assigned
            // there.
            SurveyListAdapter = new SurveyListAdapter(surveysCustomer, Visit.AnsweredSurveyIds, Visit.OnGoingSurveyIds);
            SurveyListAdapter.ItemClick += SurveyListAdapter_ItemClicked;
            rcvSurveyList.SetAdapter(SurveyListAdapter);

            // With no surveys after filtering, the list is hidden and the llNoData panel is shown
            // in its place.
            if (SurveyListAdapter.ItemCount == 0)
            {
                rcvSurveyList.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvSurveyList.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        #endregion Métodos
    }
}
