/*
 * Shows one survey for a customer and saves the answers as either a final or an ongoing result.
 * StartUp reads the ids from the intent, takes the customer's matching survey and the visit's
 * result, and expands each product-related question into one copy per survey product before
 * handing both to SurveyAdapter. The save buttons go through a confirmation to SurveySave, which
 * fills a copy of the result with the adapter's answers; a final save must first pass Check, which
 * requires a valid answer to every mandatory question. Back and home go through ExitConfirm, which
 * asks before discarding edited answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.PhotoReporting;

namespace ZenviRo.Droid.Activities
{
    [Activity(
        ConfigurationChanges =
            Android.Content.PM.ConfigChanges.Keyboard |
            Android.Content.PM.ConfigChanges.KeyboardHidden,
        WindowSoftInputMode = SoftInput.StateAlwaysVisible | SoftInput.AdjustPan)]
    public class SurveyActivity : BaseActivity
    {
        #region Surface
        private RecyclerView rcvSurvey;
        private TextView tvSurveyDescription;
        private Button btnSave;
        private Button btnPostPone;
        private Button btnPhotoReport;
        #endregion

        #region Intents
        /// <summary>
        /// Intent extra keys for the survey, visit, customer and user ids, each read as a long.
        /// </summary>
        public const string SurveyActivityIdSurvey = "survey_activity_id_survey_key";
        public const string SurveyActivityIdVisit = "survey_activity_id_visit_key";
        public const string SurveyActivityIdCustomer = "survey_activity_id_customer_key";
        public const string SurveyActivityIdUser = "survey_activity_id_user_key";
        #endregion
        #region Properties
        private SUR.Survey Survey { get; set; }
        /// <summary>
        /// The name hides Android.App.Result inside this class, which is why SurveySave spells that
        /// type out in full.
        /// </summary>
        private SUR.Result Result { get; set; }
        private CUS.Customer Customer { get; set; }
        private Adapters.SurveyAdapter SurveyAdapter { get; set; }
        private long? IdUser { get; set; }
        private long? IdVisit { get; set; }
        /// <summary>
        /// Set from the survey's mandatory flag; OnCreateOptionsMenu uses it to show or hide the
        /// warning item.
        /// </summary>
        private bool ShowWarningIcon { get; set; }
        private bool ShowAddTask { get; set; }
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SurveyActivity);
            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextView_Robot_Light_White38pt;

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextView_Robot_Light_White22pt;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.abc_primary_text_disable_only_material_dark;

        public override int? ToolbarIconResourceId => Resource.Mipmap.icon;
        /// <summary>
        /// Back is routed through ExitConfirm so unsaved edits are not lost without asking.
        /// </summary>
        public override void OnBackPressed()
        {
            ExitConfirm();

        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.SurveyActivityOptions, menu);
            menu.FindItem(Resource.Id.warning).SetVisible(ShowWarningIcon);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Opening the task screen passes the customer id and still falls through to the base
            // handler.
            if (item.ItemId == Resource.Id.add_task)
            {
                Intent addTaskIntent = new Intent(this, typeof(AddNewTaskActivity));
                addTaskIntent.PutExtra("AddNewTaskActivityIdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault());
                StartActivity(addTaskIntent);
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // Returns true so the base class does not also handle home.
                ExitConfirm();
                return true;
            }
            else
            {
                this.HideKeyboard();
            }
            return base.OnOptionsItemSelected(item);
        }

        private void SetControlsAndEvents()
        {
            this.btnPostPone = FindViewById<Button>(Resource.Id.btnPostPone);
            this.btnPhotoReport = FindViewById<Button>(Resource.Id.btnPhotoReport);
            this.btnSave = FindViewById<Button>(Resource.Id.btn_save);
            this.tvSurveyDescription = FindViewById<TextView>(Resource.Id.tvSurveyDescription);
            this.rcvSurvey = FindViewById<RecyclerView>(Resource.Id.rcvSurvey);
            this.rcvSurvey.SetAdapter(this.SurveyAdapter);
            this.rcvSurvey.HasFixedSize = true;
            this.rcvSurvey.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });
            this.btnSave.Click += BtnSave_Click;
            this.btnPostPone.Click += BtnPostPone_Click;
            this.btnPhotoReport.Click += BtnPhotoReport_Click;

        }

        private void BtnPhotoReport_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(PhotoReportingActivity))
                            .PutExtra("PhotoReportingActivity-IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault());
            StartActivity(intent);
        }

        private void StartUp()
        {
            // Missing extras give 0, so IdUser and IdVisit become 0 rather than null.
            long idSurvey = Intent.GetLongExtra(SurveyActivityIdSurvey, 0);
            long idCustomer = Intent.GetLongExtra(SurveyActivityIdCustomer, 0);
            IdUser = Intent.GetLongExtra(SurveyActivityIdUser, 0);
            IdVisit = Intent.GetLongExtra(SurveyActivityIdVisit, 0);
            Customer = CUS.Customer.GetInstance(idCustomer);

            Survey = Customer.Surveys.FirstOrDefault(s => s.IdSurvey.Equals(idSurvey)).ObjectCopy();
            // Loads the result already stored for this visit, survey and user.
            Result = SUR.Result.RetrieveVisitResult(IdVisit, Survey.IdSurvey, IdUser);

            // Done before the product expansion, so the copies are made from questions that
            // already carry the customer id.
            Survey.Questions.ForEach(x => x.IdCustomer = Customer.IdCustomer);

            //Ürün İlişkili Sorular
            List<SUR.SurveyQuestion> productRelatedQuestions = Survey.Questions
                .Where(x => x.FlProductRelated)
                .ToList();

            SUR.SurveyQuestion original = null, copy = null;

            // Each product-related question is removed and one copy per survey product, sorted by
            // display order, is appended at the end. Example: 2 such questions and 3 products give
            // 6 questions at the end of the list, first the 3 copies of the first question, then
            // the 3 of the second.
            for (int i = 0; i < productRelatedQuestions.Count; i++)
            {
                original = productRelatedQuestions[i];
                Survey.Questions.Remove(original);

                var products = Survey.SurveyProducts.OrderBy(x => x.MtDisplayOrder);

                foreach (var product in products)
                {
                    copy = original.ObjectCopy();
                    copy.SurveyProduct = product;
                    Survey.Questions.Add(copy);
                }
            }

            // Created after the expansion so the adapter sees the final question list.
            SurveyAdapter = new Adapters.SurveyAdapter(Survey, Result);
            rcvSurvey.SetAdapter(SurveyAdapter);
            SetTitle(GetString(Resource.String.ActionBarTitleWithPlaceHolder).With(Survey.DsSurvey));
            SetSubtitle(Customer.DsCustomer);
            tvSurveyDescription.Text = Survey.DsDescription;
            // A blank description hides the text view instead of leaving an empty space.
            if (string.IsNullOrWhiteSpace(Survey.DsDescription))
            {
                tvSurveyDescription.Visibility = ViewStates.Gone;
            }

            ShowWarningIcon = Survey.FlMandatory;

            // Rebuilds the menu so the warning icon reflects the value just set.
            InvalidateOptionsMenu();

        }

        /// <summary>
        /// Only asks; the save itself runs in SurveySave once the user confirms the message
        /// matching the mode.
        /// </summary>
        private void Save(bool onGoing = false)
        {
            ControlUtils.ConfirmShow(this,
                       (onGoing) ? Resource.String.Survey_AskOnGoing : Resource.String.Survey_AskSave,
                       () => { SurveySave(onGoing); });
        }

        private void SurveySave(bool onGoing)
        {
            // Works on the value returned by GetCopy. Only a result without an IdResult gets a new
            // unique key, answer time and ids; an existing result keeps its own.
            SUR.Result result = Result.GetCopy();

            if (!result.IdResult.HasValue)
            {
                result.DsUniqueKey = Guid.NewGuid().ToString();
                result.DtAnswer = DateTime.Now;
                result.IdCustomer = Customer.IdCustomer;
                result.IdSurvey = Survey.IdSurvey;
                result.IdUser = IdUser;
                result.IdVisit = IdVisit;
                result.VrFlSent = false;
            }

            result.VrFlOngoing = onGoing;
            // Stored answers are replaced wholesale by the adapter's current details.
            result.ResultDetails.Clear();
            result.ResultDetails.AddRange(SurveyAdapter.ResultDetails);

            bool saveResult = false;
            // An ongoing save skips Check so a partly answered survey can still be stored.
            if (!onGoing)
            {
                if (!Check(result))
                    return;

                saveResult = SUR.SurveyManager.SurveySave(result);
            }
            else
            {
                saveResult = SUR.SurveyManager.SurveySave(result);
            }

            if (!saveResult)
            {
                ControlUtils.NotificationShow(this, string.Join(", ", new[] { result.GetErrorText() }), Resource.String.error);
            }
            else
            {
                ControlUtils.ShowToast(this, (onGoing) ? Resource.String.Survey_OnGoingSaveSuccessfully :
                                             Resource.String.Survey_SaveSuccessfully, ToastLength.Long);
                // Written in full because the Result property hides the Android type name here.
                SetResult(Android.App.Result.Ok);
                Finish();
            }
        }

        /// <summary>
        /// A mandatory question counts as answered only if a detail with Valid true has the same
        /// question id, and for product-related copies also the same product id. Example: a
        /// mandatory copy for product 7 needs a valid detail with IdProduct 7; an answer for
        /// product 8 does not count. All missing questions are collected and shown together, one
        /// per line.
        /// </summary>
        private bool Check(SUR.Result result)
        {
            var isValid = true;
            List<string> warningMessages = new List<string>();
            foreach (var question in Survey.Questions)
            {
                if (question.FlMandatory)
                {
                    bool found = false;

                    if (question.FlProductRelated)
                    {
                        found = result.ResultDetails.Any(x => x.Valid.GetValueOrDefault() &&
                        question.IdQuestion.Equals(x.IdQuestion) &&
                        x.IdProduct.Equals(question.SurveyProduct?.IdProduct));
                    }
                    else
                    {
                        found = result.ResultDetails.Any(x => x.Valid.GetValueOrDefault() &&
                                question.IdQuestion.Equals(x.IdQuestion));
                    }
                    if (!found)
                    {
                        // Product-related questions are named with their product, so the user can
                        // tell which copy is missing.
                        warningMessages.Add(Resources.GetString(Resource.String.SurveyActivity_QuestionEmpty).With(
                            question.FlProductRelated ? string.Format("{0} - {1}", question.DsQuestion, question.SurveyProduct?.DsProduct) : question.DsQuestion));
                        isValid = false;
                    }
                }
            }
            if (!isValid)
            {
                ControlUtils.NotificationShow(this, string.Join("\n", warningMessages), Resource.String.error);
            }
            return isValid;
        }

        /// <summary>
        /// The discard prompt appears only if some answer has a dirty field; otherwise the screen
        /// closes at once.
        /// </summary>
        private void ExitConfirm()
        {
            this.HideKeyboard();

            if (SurveyAdapter.ResultDetails.Any(q => q.HasDirtyField))
            {
                ControlUtils.ConfirmShow(this, Resource.String.Survey_DiscardChanges,
                    () =>
                    {
                        base.OnBackPressed();
                        this.Finish();
                    });
            }
            else
            {
                base.OnBackPressed();
                this.Finish();
            }
        }

        private void BtnPostPone_Click(object sender, System.EventArgs e)
        {
            Save(true);
        }

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            Save();
        }
    }
}
