/*
 * Common base for the app's activities. On creation it checks that a signed-in user is present,
 * tracks whether the activity is started, and stores itself as the global context when resumed.
 * SetContentView binds the layout's Toolbar view as the support action bar, then styles it from
 * four optional overridable resource ids, so subclasses must call SetContentView before any
 * toolbar or title method. Options-menu creation and activity results are passed on to listeners
 * through events.
 */
using Android.OS;
using Android.Support.V7.App;
using ZenviRo.Droid.ControlLibrary;
using System;
using Android.App;
using Android.Support.V7.Widget;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI;
using Android.Views;
using Android.Content;

namespace ZenviRo.Droid.Activities
{
    public class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// Raised from OnCreateOptionsMenu after the base call returns or throws.
        /// </summary>
        public event EventHandler OptionsMenuCreated;

        protected virtual Toolbar MainToolbar { get; private set; }

        /// <summary>
        /// True only between OnStart and OnStop, and false before the first OnStart.
        /// </summary>
        protected virtual bool IsActive { get; private set; }

        protected override void AttachBaseContext(Context @base)
        {
            // Each activity context is first passed through LocalizationHelper.OnAttach, and the
            // returned context is the one attached.
            base.AttachBaseContext(LocalizationHelper.OnAttach(@base));
        }

        public override void OnUserInteraction()
        {
            // Each interaction also calls Touch on the application; if Application is some other
            // type, the cast yields null and nothing happens.
            base.OnUserInteraction();

            (Application as ZenviRoApplication)?.Touch();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The most recently resumed activity replaces whatever was stored in Global.Context.
            global::ZenviRo.Droid.Library.Global.Context = this;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Check authorized
            if (Library.ORM.DatabaseManager.DoesTextDataExist())
            {
                // This runs before base.OnCreate, and only when DatabaseManager reports text data.
                // A null user info, user or user id then counts as unauthorized.
                var userInfo = global::ZenviRo.Droid.Library.Global.UserInfo;

                if (userInfo == null || userInfo.User == null || userInfo.User.IdUser == null)
                {
                    // The type comparison is exact, so only VersionUpgradeActivity itself is
                    // exempt, not classes derived from it.
                    if (this.GetType() != typeof(VersionUpgradeActivity))
                    {
                        // Confirming the dialog asks the application to restart; creation still
                        // continues below either way.
                        ControlUtils.ConfirmShow(this, Resource.String.LoginActivity_ServiceAuthorization_Error,
                            () => (Application as ZenviRoApplication)?.RestartIfNotInitialized(restart: true));
                    }
                }
            }

            base.OnCreate(savedInstanceState);
        }

        protected override void OnStart()
        {
            base.OnStart();

            IsActive = true;
        }

        protected override void OnStop()
        {
            base.OnStop();

            IsActive = false;
        }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);

            // The layout must contain a view with id Toolbar, since RefreshToolbar and the title
            // methods use MainToolbar directly.
            MainToolbar = FindViewById<Toolbar>(Resource.Id.Toolbar);
            SetSupportActionBar(MainToolbar);
            // This shows the up arrow, whose Home item id is handled in OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            RefreshToolbar();
        }

        public void RefreshToolbar()
        {
            // Each of the four overrides is applied only when it is non-null, so returning null
            // keeps the toolbar's current setting; this method is public so it can be called again
            // later.
            if (ToolbarIconResourceId.HasValue)
            {
                MainToolbar.SetLogo(ToolbarIconResourceId.Value);
            }

            if (ToolbarBackgroundColorResourceId.HasValue)
            {
                MainToolbar.SetBackgroundResource(ToolbarBackgroundColorResourceId.Value);
            }

            if (ToolbarTitleTextAppearanceResourceId.HasValue)
            {
                MainToolbar.SetTitleTextAppearance(this, ToolbarTitleTextAppearanceResourceId.Value);
            }

            if (ToolbarSubTitleTextAppearanceResourceId.HasValue)
            {
                MainToolbar.SetSubtitleTextAppearance(this, ToolbarSubTitleTextAppearanceResourceId.Value);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Up navigation hides the keyboard before finishing; the base handler still runs
                // afterwards and its result is returned.
                Extension.HideKeyboard(this);

                Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        protected virtual void OnOptionsMenuCreated()
        {
            OptionsMenuCreated?.Invoke(this, EventArgs.Empty);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Because AppCompact library support CreateOptionsMenu.

            try
            {
                return base.OnCreateOptionsMenu(menu);
            }
            finally
            {
                // The finally block makes sure the event fires even when the base call throws.
                OnOptionsMenuCreated();
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Because AppCompact library not support OnActivityResult.

            base.OnActivityResult(requestCode, resultCode, data);

            // After the base handling, the result is passed on through GlobalEvents with this
            // activity as the sender.
            GlobalEvents.OnGlobalActivityResult(this, requestCode, resultCode, data);
        }

        /// <summary>
        /// These four ids default to null; subclasses override them to style the toolbar.
        /// </summary>
        public virtual int? ToolbarIconResourceId { get; }

        public virtual int? ToolbarBackgroundColorResourceId { get; }

        public virtual int? ToolbarTitleTextAppearanceResourceId { get; }

        public virtual int? ToolbarSubTitleTextAppearanceResourceId { get; }

        public override void SetTitle(int titleId)
        {
            // Because AppCompact library support Title.

            SupportActionBar.Title = "";

            // The support action bar title is cleared first, then the text is set on the toolbar
            // itself.
            MainToolbar.SetTitle(titleId);
        }

        public void SetTitle(string title)
        {
            // Because AppCompact library support Title.

            SupportActionBar.Title = "";

            MainToolbar.Title = title;
        }

        public void SetSubtitle(int subTitleId)
        {
            // MainToolbar is only assigned in SetContentView, so that must have run first.
            MainToolbar.SetSubtitle(subTitleId);
        }

        public void SetSubtitle(string title)
        {
            MainToolbar.Subtitle = title;
        }
    }
}
