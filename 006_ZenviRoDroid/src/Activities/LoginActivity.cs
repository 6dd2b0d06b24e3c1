/*
 * Runs the launcher login screen. OnCreate binds the views and then either calls StartUp directly
 * or asks for external storage permission, and OnRequestPermissionsResult calls StartUp once that
 * permission is granted. StartUp rejects rooted devices, resets cached objects and filters,
 * configures mapping, and creates or upgrades the SFA and photo databases while the inputs are
 * locked. Login sends the credentials to UserManager and, on success, opens MainActivity directly
 * or goes through SyncActivity, whose Ok result is handled in OnActivityResult. Failed logins go
 * to CreateWarningDialog, which shares consecutiveFailCount with the password change dialog's
 * success handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using meltenex.pep.stdlib.Logger;

using SEC;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI;
using ZenviRo.Droid.UI.Dialogs;

using Utils = ZenviRo.Droid.Library.Utils;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using APP;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Because orientation and screen-size changes are listed, rotation does not recreate the
    /// activity, so the view fields and any running async StartUp or Login stay tied to the same
    /// instance.
    /// </summary>
    [Android.App.Activity (MainLauncher = true,
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class LoginActivity : AppCompatActivity
    {
        /// <summary>
        /// Passed to StartActivityForResult when SyncActivity is opened, and matched again in
        /// OnActivityResult.
        /// </summary>
        private const int SYNC_SCREEN_REQUEST_CODE = 1;
        /// <summary>
        /// Passed to ControlUtils.RequestPermission and matched in OnRequestPermissionsResult to
        /// recognise the storage permission answer.
        /// </summary>
        private const int AccessExternalStoragePermissionRequest = 1002;

        private Toolbar MainToolbar { get; set; }

        private EditText txtUsername { get; set; }
        private EditText txtPassword { get; set; }

        private TextView tvBackDriverMode { get; set; }

        private Button btnLogin { get; set; }

        private ProgressBar prgLoadingBar { get; set; }

        private TextView txtCacheInfo { get; set; }

        private TextView txvAppVersion { get; set; }


        /// <summary>
        /// Backing field for UrlDialog; DisposeUrlDialog sets it back to null, so the next access
        /// builds a fresh dialog.
        /// </summary>
        private WebServiceUrlChangeDialog urlDialog;
        private WebServiceUrlChangeDialog UrlDialog
        {
            get
            {
                if (urlDialog == null)
                {
                    urlDialog = new WebServiceUrlChangeDialog();
                }

                return urlDialog;
            }
        }

        /// <summary>
        /// Number of wrong-password results in a row. It resets on a successful login, on a
        /// successful password change, and after the incorrect-password dialog is shown.
        /// </summary>
        private int consecutiveFailCount = 0;

        private IncorrectPasswordAccidentDialog incorrectPasswordDialog;
        /// <summary>
        /// Created on first use and then reused for the life of the activity.
        /// </summary>
        private IncorrectPasswordAccidentDialog IncorrectPasswordDialog
        {
            get
            {
                if (incorrectPasswordDialog == null)
                {
                    incorrectPasswordDialog = new IncorrectPasswordAccidentDialog();
                }

                return incorrectPasswordDialog;
            }
        }

        private PasswordChangeDialog passwordChangeDialog;

        /// <summary>
        /// Built on first access with the username text as it is at that moment, and the instance
        /// is kept afterwards. Its success event resets consecutiveFailCount.
        /// </summary>
        private PasswordChangeDialog PasswordChangeDialog
        {
            get
            {
                if (passwordChangeDialog == null)
                {
                    passwordChangeDialog = new PasswordChangeDialog(txtUsername.Text);
                    passwordChangeDialog.PasswordChangeSuccess += (sender, success) =>
                        {
                            if (success)
                            {
                                consecutiveFailCount = 0;
                            }
                        };
                }

                return passwordChangeDialog;
            }
        }

        /// <summary>
        /// Called from OnStop. DismissAllowingStateLoss avoids the exception a plain dismiss can
        /// raise once the activity state has been saved. The field is cleared so UrlDialog creates
        /// a new instance later.
        /// </summary>
        private void DisposeUrlDialog()
        {
            if (urlDialog != null)
            {
                urlDialog.DismissAllowingStateLoss();
                urlDialog.Dispose();
                urlDialog = null;
            }
        }


        #region Activty life cicle

        /// <summary>
        /// Views and events are bound before the permission check, so StartUp finds them ready
        /// whether it runs here or later from OnRequestPermissionsResult.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LoginActivity);

            SetControlsAndEvents();


            if (ControlUtils.CheckPermission(this, Android.Manifest.Permission.WriteExternalStorage))
            {
                StartUp();
            }
            else
            {
                ControlUtils.RequestPermission(this, Android.Manifest.Permission.WriteExternalStorage, AccessExternalStoragePermissionRequest);
            }
        }

        /// <summary>
        /// The base context is wrapped by LocalizationHelper so resources resolve in the selected
        /// culture.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(LocalizationHelper.OnAttach(@base));
        }

        /// <summary>
        /// Back moves the whole task to the background instead of finishing the launcher activity.
        /// </summary>
        public override void OnBackPressed()
        {
            MoveTaskToBack(true);
        }

        protected override void OnStop()
        {
            DisposeUrlDialog();

            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Only an Ok result from the sync screen continues to MainActivity; any other result
        /// leaves the user on the login screen.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok && requestCode == SYNC_SCREEN_REQUEST_CODE)
            {
                // Same exit sequence as a direct successful login: start the foreground service,
                // open MainActivity with the slide animation, then finish so the login screen
                // leaves the back stack.
                this.StartForegroundService();

                StartActivity(new Intent(this, typeof(MainActivity)));
                OverridePendingTransition(Resource.Animation.push_left_from_right, Resource.Animation.pull_left_from_right);

                Finish();
            }
        }

        #endregion

        #region Oprions menu

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.LoginMainMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Each branch falls through to the base call, so the selection is still reported as
        /// unhandled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.ClearDatabaseMenu)
            {
                // The database wipe runs only after the user confirms the dialog.
                ControlUtils.ConfirmShow(this, Resource.String.MenuClearDatabaseConfirmMessage, Resource.String.OkButtonCaption, new Action(ClearDataBaseAndViews));
            }
            else if (item.ItemId == Resource.Id.WebServiceUrlMenu)
            {
                // The IsAdded check stops repeated taps from adding the same fragment twice.
                if (!UrlDialog.IsAdded)
                {
                    UrlDialog.Show(SupportFragmentManager, "UrlDialog");
                }
            }
            else if (item.ItemId == Resource.Id.VersionUpgradeMenu)
            {
                StartActivity(new Intent(this, typeof(VersionUpgradeActivity)));
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Because this is async void, callers cannot await it; exceptions are caught here and
        /// shown. Login calls it without waiting, so Login's code after the call can run before the
        /// rebuild finishes.
        /// </summary>
        private async void ClearDataBaseAndViews()
        {
            try
            {
                ControlUtils.LoadingShow(this, Resource.String.ClearDatabaseMessage);

                AppCache.ClearAllCachedObjects();
                ApplicationSettings.ResetFilters();

                // Both databases are rebuilt one after another; if the first one fails, the second
                // one is not touched.
                await this.CreateDatabaseAsync(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.ForceRebuild);
                await this.CreateDatabaseAsync(DbUtils.PhotoDb, DatabaseManager.DatabaseCreationType.ForceRebuild);

                // Reached only if both rebuilds succeed; after an exception, the stored user
                // settings stay as they were.
                ClearUserSettingsAndViews();
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.ErrorMessageTitle);
            }
            finally
            {
                ControlUtils.LoadingHide();
            }
        }

        /// <summary>
        /// Forgets the stored user identity, backup user, culture and push registration, then
        /// empties and unlocks the fields so a different user can sign in.
        /// </summary>
        private void ClearUserSettingsAndViews()
        {
            UserSettings.LastEnteredUserId = null;
            UserSettings.LastEnteredBackupUserId = null;

            UserSettings.LastEnteredUsername = null;
            UserSettings.LastEnteredUserDescription = null;
            UserSettings.LastEnteredUserBackupDescription = null;

            UserSettings.LastEnteredUserCulture = null;

            UserSettings.GcmLastRegisteredToken = string.Empty;
            UserSettings.GcmLastRegisteredVersion = string.Empty;

            txtUsername.Text = string.Empty;
            txtPassword.Text = string.Empty;

            txtUsername.Enabled = true;

            tvBackDriverMode.Visibility = ViewStates.Gone;

            txtUsername.RequestFocus();

            btnLogin.Enabled = true;
        }

        #endregion

        #region On Request Permission Result

        /// <summary>
        /// Only the first grant result is checked, because a single permission is requested. A
        /// denial shows a message and finishes the activity when the message is dismissed.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (requestCode == AccessExternalStoragePermissionRequest)
            {
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    StartUp();
                }
                else
                {
                    ControlUtils.NotificationShow(this, "Without \"Access External Storage Permission\", " +
                        "this application can not be used!", Resource.String.ErrorMessageTitle, () =>
                        {
                            Finish();
                        });
                }
            }
        }
        #endregion

        #region Gesture

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        /// <summary>
        /// The keyboard Done action goes through the button click, so it follows exactly the same
        /// Login path.
        /// </summary>
        private void TxtPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                btnLogin.PerformClick();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Besides finding the views, this shows AppCache loading progress text in txtCacheInfo and
        /// clears that text when loading completes.
        /// </summary>
        private void SetControlsAndEvents()
        {
            MainToolbar = FindViewById<Toolbar>(Resource.Id.MainToolbar);

            txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);

            tvBackDriverMode = FindViewById<TextView>(Resource.Id.tvBackDriverMode);

            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);

            prgLoadingBar = FindViewById<ProgressBar>(Resource.Id.prgLoadingBar);

            txtCacheInfo = FindViewById<TextView>(Resource.Id.txtCacheInfo);

            txvAppVersion = FindViewById<TextView>(Resource.Id.txvAppVersion);

            AppCache.CacheLoading += (sender, e) =>
                {
                    txtCacheInfo.Text = e;
                };
            AppCache.CacheLoadingCompleteComplete += (sender, e) =>
                {
                    txtCacheInfo.Text = string.Empty;
                };

            btnLogin.Click += BtnLogin_Click;

            txtPassword.EditorAction += TxtPassword_EditorAction;



            SetSupportActionBar(MainToolbar);
            MainToolbar.SetBackgroundResource(Resource.Color.appWhiteColor);
            // The title is emptied so the toolbar shows no activity label.
            SupportActionBar.Title = "";
        }

        /// <summary>
        /// Async void, so failures are handled here: the error is shown and the login button is
        /// disabled. The finally block always restores visibility and field state, including after
        /// the early return for rooted devices.
        /// </summary>
        private async void StartUp()
        {
            try
            {
                #region Check Divice Root

                // On a rooted device a message is shown and the activity finishes when it is
                // dismissed; the return skips setup, but the finally block still runs.
                if (RootUtil.IsDeviceRooted())
                {
                    ControlUtils.NotificationShow(this, Resource.String.RootedDeviceErrorMessage, Resource.String.RootedDeviceErrorTitle,
                        () =>
                        {
                            Finish();
                        });

                    return;
                }

                #endregion

                AppCache.ClearAllCachedObjects();
                ApplicationSettings.ResetFilters();

                txvAppVersion.Text = Resources.GetString(Resource.String.Version);

                txvAppVersion.Text = string.Format("v{0}", ControlUtils.GetAppVersionLong());

                txtUsername.Text = UserSettings.LastEnteredUsername;

                // The back-driver-mode label is shown only when a backup user id is stored.
                tvBackDriverMode.Visibility = UserSettings.LastEnteredBackupUserId == null ? ViewStates.Gone : ViewStates.Visible;

                // The spinner replaces the button and the toolbar, and both fields are locked
                // while startup work runs.
                prgLoadingBar.Visibility = ViewStates.Visible;
                btnLogin.Visibility = ViewStates.Invisible;
                MainToolbar.Visibility = ViewStates.Gone;

                txtUsername.Enabled = false;
                txtPassword.Enabled = false;

                await AutoMapperConfiguration.ConfigureAscync();


                #region Create or Upgrade Database

                // With DeleteExisting, the cache is filled in advance by ProActiveCache only when
                // a new SFA database was created, with status text shown before and after.
                if (await CreateDatabaseAsync(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.DeleteExisting) == DatabaseManager.DatabaseCreateResult.NewDatabaseCreated)
                {
                    txtCacheInfo.Text = GetString(Resource.String.NewDatabaseRecreated);

                    await AppCache.ProActiveCache();

                    txtCacheInfo.Text = GetString(Resource.String.LoadingFinished);
                }

                await CreateDatabaseAsync(DbUtils.PhotoDb, DatabaseManager.DatabaseCreationType.DeleteExisting);

                #endregion

                #region Gestures activation

                // These values are set again in the finally block, so the finally rules decide the
                // final enabled state.
                txtUsername.Enabled = Extension.IsNullOrEmpty(txtUsername.Text);
                txtPassword.Enabled = Extension.IsNullOrEmpty(txtPassword.Text);

                FileUtils.CreateDirectory(FileUtils.DownloadFolderFullPath);
                FileUtils.CreateDirectory(FileUtils.PhotosFolderFullPath);

                // When a username is already filled in, focus moves to the password field.
                if (!string.IsNullOrWhiteSpace(txtUsername.Text))
                {
                    txtPassword.FocusableInTouchMode = true;
                    txtPassword.RequestFocus();
                }

                #endregion

            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.ErrorMessageTitle);

                // The finally block changes only the button's visibility, not Enabled, so login
                // stays disabled after a startup failure until ClearUserSettingsAndViews enables
                // it again.
                btnLogin.Enabled = false;
            }
            finally
            {
                prgLoadingBar.Visibility = ViewStates.Invisible;
                btnLogin.Visibility = ViewStates.Visible;
                MainToolbar.Visibility = ViewStates.Visible;


                // The username can be edited only when DatabaseManager.DoesTextDataExist returns
                // false; the password field is always unlocked.
                if (DatabaseManager.DoesTextDataExist())
                {
                    txtUsername.Enabled = false;
                }
                else
                {
                    txtUsername.Enabled = true;
                }

                txtPassword.Enabled = true;


                try
                {
                    // The culture is read inside a try whose exceptions are ignored, before it is
                    // passed to ChangeApplicationCulture.
                    _ = UserSettings.LastEnteredUserCulture;
                }
                catch (Exception)
                { /* ignored */ }

                Utils.ChangeApplicationCulture(this, UserSettings.LastEnteredUserCulture);
            }
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from non-debug builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void ImportAnotherDatabaseIfAvailable()
        {
            try
            {
                // If an import file exists, the current SFA database is first copied to the backup
                // path, overwriting any earlier backup. The import is then moved into place, and
                // deleting the import file keeps it from being applied twice.
                if (File.Exists(FileUtils.SfaDbImportFileFullPath))
                {
                    if (File.Exists(FileUtils.SfaDbFileFullPath))
                    {
                        File.Copy(FileUtils.SfaDbFileFullPath, FileUtils.SfaDbBackupFileFullPath, true);
                        File.Delete(FileUtils.SfaDbFileFullPath);
                    }

                    File.Copy(FileUtils.SfaDbImportFileFullPath, FileUtils.SfaDbFileFullPath);
                    File.Delete(FileUtils.SfaDbImportFileFullPath);

                    ControlUtils.NotificationShow(this, GetString(Resource.String.DatabaseReplacedMessage).With(FileUtils.SfaDbImportFileFullPath, FileUtils.SfaDbFileFullPath), Resources.GetString(Resource.String.Information));
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, GetString(Resource.String.DatabaseCouldntReplacedMessage).With(ex.Message), Resources.GetString(Resource.String.Error));
            }
        }

        /// <summary>
        /// Creation runs on the thread pool so the UI thread is not blocked. The await resumes on
        /// the calling context, so the toast is shown from the UI thread. The result is returned so
        /// StartUp can react to NewDatabaseCreated.
        /// </summary>
        private async Task<DatabaseManager.DatabaseCreateResult> CreateDatabaseAsync(SqliteDbHelper dbHelper, DatabaseManager.DatabaseCreationType databaseCreationType)
        {
            DatabaseManager.DatabaseCreateResult result
                = await Task.Run(() => DatabaseManager.CreateDatabase(dbHelper, databaseCreationType));

            if (result == DatabaseManager.DatabaseCreateResult.ExistingDatabaseUpgraded)
            {
                ControlUtils.ShowToast(this, Resource.String.DatabaseModelUpgradedMessage);
            }

            return result;
        }

        /// <summary>
        /// Async void, fired from the button. The UI is locked during the request, and the finally
        /// block restores it along the same rules as StartUp.
        /// </summary>
        private async void Login()
        {
            try
            {
                Extension.HideKeyboard(this);

                prgLoadingBar.Visibility = ViewStates.Visible;
                btnLogin.Visibility = ViewStates.Invisible;
                MainToolbar.Visibility = ViewStates.Gone;

                txtUsername.Enabled = false;
                txtPassword.Enabled = false;

                // Only the username is trimmed; the password is sent exactly as typed.
                LoginResult loginResult = await UserManager.Login(txtUsername.Text.Trim(), txtPassword.Text, true);

                if (loginResult.IsLoginSucceeded)
                {
                    #region User info and other parameters

                    // The activity goes straight to MainActivity only when text data exists and
                    // the transfer status is not WaitForConfirm. Otherwise SyncActivity is opened
                    // for a result, and OnActivityResult continues from there.
                    if (DatabaseManager.DoesTextDataExist() && Global.Parameters.TransferStatus != TransferStatusses.WaitForConfirm)
                    {
                        Global.FillUserInfo(UserSettings.LastEnteredUserId);

                        Log.Write("User logged in.");

                        this.StartForegroundService();

                        this.StartActivity(new Intent(this, typeof(MainActivity)));
                        this.OverridePendingTransition(Resource.Animation.push_left_from_right, Resource.Animation.pull_left_from_right);

                        this.Finish();
                    }
                    else
                    {
                        this.StartActivityForResult(new Intent(this, typeof(SyncActivity)), SYNC_SCREEN_REQUEST_CODE);
                    }

                    // This still runs after Finish, because Finish only schedules the activity to
                    // close and does not stop this method.
                    consecutiveFailCount = 0;

                    (this.Application as ZenviRoApplication)?.StartWaiter();

                    #endregion
                }
                else
                {
                    // A blocked user with delete-now set starts the wipe without awaiting it and
                    // shows the messages as a toast. CreateWarningDialog below then also shows a
                    // notification.
                    if (loginResult.IsUserBlocked && loginResult.IsDeleteUserDataNow)
                    {
                        ClearDataBaseAndViews();

                        ControlUtils.ShowToast(this, string.Join("\n", loginResult.ErrorMessages));
                    }
                    else if (loginResult.IsUserBlocked)
                    {
                        ControlUtils.ShowToast(this, string.Join("\n", loginResult.ErrorMessages));
                    }

                    // Called for every failed login, including the blocked cases already handled
                    // above.
                    CreateWarningDialog(loginResult);
                }

            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, GetString(Resource.String.LoginErrorMessage).With(ex.GetDetailedMessage()), Resource.String.ErrorMessageTitle);
            }
            finally
            {
                prgLoadingBar.Visibility = ViewStates.Invisible;
                btnLogin.Visibility = ViewStates.Visible;
                MainToolbar.Visibility = ViewStates.Visible;

                // The same enabling rules as the end of StartUp, so the screen looks the same
                // after a failed or aborted login.
                if (DatabaseManager.DoesTextDataExist())
                {
                    txtUsername.Enabled = false;
                }
                else
                {
                    txtUsername.Enabled = true;
                }

                txtPassword.Enabled = true;

                Utils.ChangeApplicationCulture(this, UserSettings.LastEnteredUserCulture);
            }
        }

        /// <summary>
        /// Cases are checked in priority order: blocked with data removal, then blocked, then a
        /// wrong password, then a required password change, then any other error shown as a toast.
        /// </summary>
        private void CreateWarningDialog(LoginResult loginResult)
        {
            if (loginResult.IsUserBlocked && loginResult.IsDeleteUserDataNow)
            {
                ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.LocalDataRemovedMessage), Resources.GetString(Resource.String.ErrorMessageTitle));
            }
            else if (loginResult.IsUserBlocked)
            {
                ControlUtils.NotificationShow(this, string.Join("\n", loginResult.ErrorMessages), Resources.GetString(Resource.String.ErrorMessageTitle));
            }
            else
            {
                if (!loginResult.IsPasswordCorrect)
                {
                    consecutiveFailCount++;

                    // Example: three wrong passwords in a row give counts of 1 and 2, which fall
                    // through to the toast or the password change dialog. The third raises the
                    // count to 3, shows the incorrect-password dialog, resets the count to 0 and
                    // returns.
                    if (consecutiveFailCount > 2)
                    {
                        IncorrectPasswordDialog.Show(SupportFragmentManager, "IncorrectDialog");

                        consecutiveFailCount = 0;

                        return;
                    }
                }

                if (loginResult.IsPasswordChangeRequired)
                {
                    PasswordChangeDialog.Show(SupportFragmentManager, "PasswordChangeDialog");
                }
                else
                {
                    // When the result carries no messages, the fixed text "Unknown Error" is shown
                    // instead.
                    string title = loginResult.ErrorMessages.IsNullOrEmpty() ? "Unknown Error" : string.Join("\n", loginResult.ErrorMessages);

                    ControlUtils.ShowToast(this, title);
                }
            }
        }
        #endregion
    }
}
