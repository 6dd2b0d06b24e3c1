/*
 * Shows a survey of questions for one product and returns the answers to the calling activity as
 * JSON. StartUp reads the AEP ids, product id, visit id and any earlier results from the intent,
 * then passes them to an AepSurveyAdapter that owns the questions and the collected
 * ResultAepDetail items. Saving asks for confirmation, then Check makes sure every mandatory
 * question has a valid answer before the results are put into the result intent. The back button
 * and the toolbar home button both go through ExitConfirm, which closes the screen without putting
 * results into an intent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities {

    /// <summary>
    ///   Screen for Aep Survey
    /// </summary>
    [Activity(Label = "@string/AepProductsActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
               WindowSoftInputMode = SoftInput.StateHidden)]
    public class AepSurveyActivity : BaseActivity {

        #region Controls

        private RecyclerView rcvSurvey;
        private Button btnSave;

        #endregion

        #region Constants

        /// <summary>
        /// Intent keys shared with callers. ResultsJsonStringKey is used both for earlier results
        /// passed in and for the results sent back.
        /// </summary>
        public const string IdAepsListKey = "AepSurveyActivityIdAepsListKey";
        public const string IdVisitLongKey = "AepSurveyActivityIdVisitLongKey";
        public const string IdProductLongKey = "AepSurveyActivityIdProductLongKey";
        public const string ResultsJsonStringKey = "AepSurveyActivityResultsJsonStringKey";

        #endregion

        #region Properties

        private long[] IdAeps { get; set; }
        private long IdVisit { get; set; }
        private long IdProduct { get; set; }
        private AepSurveyAdapter SurveyAdapter { get; set; }

        #endregion

        #region Lifecycle

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.AepSurveyActivity);

            SetControlsAndEvents();

            StartUp();
        }

        #endregion

        #region Base Settings
        
        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.ToolbarTitleTextAppearance;

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.ToolbarSubTitleTextAppearance;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.Orange;

        public override int? ToolbarIconResourceId => Resource.Drawable.Left_Arrow;

        #endregion

        #region Event Overrides

        public override void OnBackPressed() {
            ExitConfirm();
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            // The toolbar home arrow behaves like the back button. Other menu items hide the
            // keyboard and fall through to the base handling.
            if (item.ItemId == Android.Resource.Id.Home) {
                ExitConfirm();
                return true;
            } else {
                this.HideKeyboard();
                return base.OnOptionsItemSelected(item);
            }
        }

        #endregion

        #region Private Methods

        private void Save() {
            // The save only runs after the user accepts the confirmation question.
            ControlUtils.ConfirmShow(this, Resource.String.Question_AepSurveySave, () => SurveySave());
        }

        private void SurveySave() {
            if (Check()) {
                var intent = new Intent();
                // The adapter's collected answers are serialised to JSON and returned under
                // ResultsJsonStringKey together with Result.Ok.
                string json = SurveyAdapter.ResultAepDetails.ToJsonString();
                intent.PutExtra(ResultsJsonStringKey, json);

                SetResult(Result.Ok, intent);

                Finish();
            }
        }

        /// <summary>
        /// For each mandatory question, at least one ResultAepDetail with the same IdQuestion and
        /// Valid set to true must exist. For example, with two mandatory questions of which one is
        /// answered, one message line is collected and the method returns false. All missing
        /// questions are listed together, one per line, in a single notification.
        /// </summary>
        private bool Check() {
            bool isSucces = true;
            List<string> questionsDsList = new List<string>();

            foreach (var question in SurveyAdapter.Questions) {
                if (question.FlMandatory) {
                    if (!SurveyAdapter.ResultAepDetails.Any(x => x.IdQuestion == question.IdQuestion && x.Valid)) {
                        questionsDsList.Add(Resources.GetString(Resource.String.MandatoryQuestion).With(question.DsQuestion));
                        isSucces = false;
                    }
                }
            }

            if (!isSucces) {
                ControlUtils.NotificationShow(this, string.Join("\n", questionsDsList),
                    Resource.String.Title_FillMandatoryFields);
            }

            return isSucces;
        }

        /// <summary>
        /// Hides the keyboard, runs the base back handling, then calls Finish; this method sets no
        /// result itself.
        /// </summary>
        private void ExitConfirm() {
            this.HideKeyboard();
            base.OnBackPressed();
            Finish();
        }

        private void SetControlsAndEvents() {
            btnSave = FindViewById<Button>(Resource.Id.btnSave);

            rcvSurvey = FindViewById<RecyclerView>(Resource.Id.rcvAepSurvey);
            rcvSurvey.HasFixedSize = true;
            rcvSurvey.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });

            btnSave.Click += BtnSave_Click;
        }

        private void StartUp() {
            // If the array extra is missing, IdAeps is null and the adapter receives null. A
            // missing product or visit id becomes 0.
            IdAeps = Intent.GetLongArrayExtra(IdAepsListKey);
            IdProduct = Intent.GetLongExtra(IdProductLongKey, 0);
            IdVisit = Intent.GetLongExtra(IdVisitLongKey, 0);
            SetSubtitle(PRD.Product.GetInstance(IdProduct).DsProduct);
            // Earlier answers are optional; without the key the adapter gets null results.
            var results = Intent.GetStringExtra(ResultsJsonStringKey)?.FromJsonString<List<SUR.ResultAepDetail>>();

            SurveyAdapter = new AepSurveyAdapter(IdAeps?.ToList(), IdProduct, results);
            rcvSurvey.SetAdapter(SurveyAdapter);
        }

        #endregion

        #region Actions

        private void BtnSave_Click(object sender, EventArgs e) {
            Save();
        }

        #endregion
    }
}
