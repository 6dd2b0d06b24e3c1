/*
 * Shows a morning-planning screen under a maroon toolbar. OnCreate inflates MorningPlanningLayout,
 * takes the toolbar subtitle from a string extra, binds ten TextViews in SetControlsAndEvents and
 * then calls StartUp. Binding has to come after SetContentView, since view lookups search only the
 * inflated layout.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using CUS;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Morning planning activity
    /// </summary>
    [Activity(Label = "@string/MorningPlanningActivity_Title", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class MorningPlanningActivity : BaseActivity
    {
        #region Controls

        /// <summary>
        /// TextView: _tvMorningPlanningNR
        /// </summary>
        private TextView _tvMorningPlanningNR;

        /// <summary>
        /// TextView: _tvMorningPlanningT01
        /// </summary>
        private TextView _tvMorningPlanningT01;

        /// <summary>
        /// TextView: _tvMorningPlanningT02
        /// </summary>
        private TextView _tvMorningPlanningT02;

        /// <summary>
        /// TextView: _tvMorningPlanningT03
        /// </summary>
        private TextView _tvMorningPlanningT03;

        /// <summary>
        /// TextView: _tvMorningPlanningIncentive
        /// </summary>
        private TextView _tvMorningPlanningIncentive;

        /// <summary>
        /// TextView: _tvMorningPlanningManagerObj
        /// </summary>
        private TextView _tvMorningPlanningManagerObj;

        /// <summary>
        /// TextView: _tvMorningPlanningCustomersTask
        /// </summary>
        private TextView _tvMorningPlanningCustomersTask;

        /// <summary>
        /// TextView: _tvMorningPlanningRefCounts
        /// </summary>
        private TextView _tvMorningPlanningRefCounts;

        /// <summary>
        /// TextView: _tvMorningPlanningRefSalesPlanValue
        /// </summary>
        private TextView _tvMorningPlanningRefSalesPlanValue;

        /// <summary>
        /// TextView: _tvMorningPlanningRefSalesActValue
        /// </summary>
        private TextView _tvMorningPlanningRefSalesActValue;

        #endregion Controls

        /// <summary>
        /// Intent extra key whose string becomes the toolbar subtitle; the caller puts it on the
        /// Intent that starts this activity.
        /// </summary>
        public const string MorningPlanningSubTitleStringKey = "morning_planning_subtitle_string_key";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MorningPlanningLayout);

            // GetStringExtra returns null when the extra is absent, and that null is passed
            // straight to SetSubtitle.
            string subtitle = this.Intent.GetStringExtra(MorningPlanningSubTitleStringKey);
            SetSubtitle(subtitle);

            // Binding runs first so StartUp can rely on every TextView field being set.
            SetControlsAndEvents();
            StartUp();
        }

        /// <summary>
        /// These three overrides supply BaseActivity's toolbar styling (subtitle text style, logo
        /// icon and background color) with the same values MessagesActivity uses.
        /// </summary>
        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return Resource.Style.ToolbarSubTitleTextAppearance;
            }
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.AlmetoCoreLogo;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.Maroon;
            }
        }

        /// <summary>
        /// Set control property & events
        /// </summary>
        private void SetControlsAndEvents()
        {
            // Each lookup searches the layout set in OnCreate; an id missing from
            // MorningPlanningLayout leaves its field null, and any later use of that field would
            // throw.
            _tvMorningPlanningNR = FindViewById<TextView>(Resource.Id.tvMorningPlanningNR);
            _tvMorningPlanningT01 = FindViewById<TextView>(Resource.Id.tvMorningPlanningT01);
            _tvMorningPlanningT02 = FindViewById<TextView>(Resource.Id.tvMorningPlanningT02);
            _tvMorningPlanningT03 = FindViewById<TextView>(Resource.Id.tvMorningPlanningT03);
            _tvMorningPlanningIncentive = FindViewById<TextView>(Resource.Id.tvMorningPlanningIncentive);
            _tvMorningPlanningManagerObj = FindViewById<TextView>(Resource.Id.tvMorningPlanningManagerObj);
            _tvMorningPlanningCustomersTask = FindViewById<TextView>(Resource.Id.tvMorningPlanningCustomersTask);
            _tvMorningPlanningRefCounts = FindViewById<TextView>(Resource.Id.tvMorningPlanningRefCounts);
            // The actual-value view is bound before the plan-value view, the reverse of the field
            // order; this has no effect because each lookup is independent.
            _tvMorningPlanningRefSalesActValue = FindViewById<TextView>(Resource.Id.tvMorningPlanningRefSalesActValue);
            _tvMorningPlanningRefSalesPlanValue = FindViewById<TextView>(Resource.Id.tvMorningPlanningRefSalesPlanValue);
        }

        /// <summary>
        /// Start action for the activity
        /// </summary>
        private void StartUp()
        {
        }
    }
}
