/*
 * Shows the about screen, inflating its layout through the base activity's toolbar setup and using
 * the profile drawable as the toolbar logo.
 */
using Android.App;
using Android.OS;
using ZenviRo.Droid.UI;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/AboutActivity_Title", WindowSoftInputMode = Android.Views.SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class AboutActivity : BaseActivity
    {
        /// <summary>
        /// RefreshToolbar applies this value as the toolbar logo once SetContentView has run.
        /// </summary>
        public override int? ToolbarIconResourceId => Resource.Drawable.ic_toolbar_profile;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.about_activity);
        }
    }
}
