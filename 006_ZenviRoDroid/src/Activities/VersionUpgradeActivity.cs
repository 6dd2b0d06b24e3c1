/*
 * Shows the installed app version, asks the server for the latest version, and can download and
 * install a new APK. On start, the activity refuses to continue if the database holds unsent data,
 * because the download path deletes the databases. Otherwise CheckVersion fills in the version
 * details and stores the download URL in LastestVersionUrl. The update button depends on that URL:
 * it downloads the file through a lazily built WebClient that drives the progress bar, writes it
 * to the download folder, deletes the databases and hands the APK to the system installer.
 * OnDestroy cancels and disposes the client.
 */
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.IO;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;
using APP;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using WebClient = System.Net.WebClient;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/VersionUpgradeActivity_Title", WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class VersionUpgradeActivity : BaseActivity
    {
        //---web client

        private readonly object webClientLockObject = new object();

        /// <summary>
        /// Built on first use and set back to null by DisposeWebClient, so any later access builds
        /// a fresh client.
        /// </summary>
        private WebClient webClient;

        /// <summary>
        /// Double-checked locking creates at most one client per lifetime of the field, so the
        /// progress handler is attached only once.
        /// </summary>
        private WebClient WebClient
        {
            get
            {
                if (webClient == null)
                {
                    lock (webClientLockObject)
                    {
                        if (webClient == null)
                        {
                            webClient = new WebClient();
                            webClient.DownloadProgressChanged += (s, ev) =>
                            {
                                // Progress events keep arriving while the download runs; the
                                // IsActive check skips the view update when it is false.
                                if (IsActive) prgProgress.Progress = ev.ProgressPercentage;
                            };
                        }
                    }
                }

                return webClient;
            }
        }

        /// <summary>
        /// Empty until a successful version check; DownloadFileAsync treats null or empty as
        /// "nothing to download".
        /// </summary>
        private string LastestVersionUrl { get; set; }

        //---controls

        private Button btnUpdate { get; set; }

        private TextView txvCurrentVersion { get; set; }

        private TextView txvNewVersion { get; set; }

        private TextView txvVersionNumber { get; set; }

        private TextView txvChangeLog { get; set; }

        private LinearLayout llStatusBar { get; set; }

        private TextView txvStatus { get; set; }

        private ProgressBar prgProgress { get; set; }

        //---inherited methods

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.VersionUpgradeLayout);

            // Views must be bound before StartUp, which writes to them straight away.
            SetControlsAndEvents();

            StartUp();
        }

        protected override void OnDestroy()
        {
            DisposeWebClient();

            base.OnDestroy();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.IconMenuBackWhite;

        //---my methods

        private void SetControlsAndEvents()
        {
            btnUpdate = FindViewById<Button>(Resource.Id.btnUpdate);
            txvCurrentVersion = FindViewById<TextView>(Resource.Id.txvCurrentVersion);
            txvNewVersion = FindViewById<TextView>(Resource.Id.txvNewVersion);
            txvVersionNumber = FindViewById<TextView>(Resource.Id.txvVersionNumber);
            txvChangeLog = FindViewById<TextView>(Resource.Id.txvChangeLog);
            llStatusBar = FindViewById<LinearLayout>(Resource.Id.llStatusBar);
            txvStatus = FindViewById<TextView>(Resource.Id.txvStatus);
            prgProgress = FindViewById<ProgressBar>(Resource.Id.prgProgress);

            // DownloadFileAsync reports its own errors, so this handler only awaits it.
            btnUpdate.Click += async (s, e) => await DownloadFileAsync();
        }

        private void StartUp()
        {
            txvCurrentVersion.Text =
                GetString(Resource.String.VersionUpgradeActivity_CurrentVersion).With(ControlUtils.GetAppVersionLong());

            // ServicePointManager is process-wide, so this callback governs every later HTTPS
            // request in the app, not only this activity's.
            ServicePointManager.ServerCertificateValidationCallback =
                CertificatePolicy.Default.ValidateRemoteCertificate;

            // The upgrade deletes both databases before installing, so unsent data would be lost.
            // The dialog's callback closes the activity instead.
            if (DataManager.IsDatabaseContainsUnsentData())
            {
                ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.WRN_DataAreNotSent),
                    Resource.String.MsgDialog_Warning_Title,
                    () => { Finish(); });
            }
            else
            {
                CheckVersion();
            }
        }

        private void DisposeWebClient()
        {
            if (webClient != null)
                try
                {
                    // The toast appears only when a transfer was still in progress.
                    if (webClient.IsBusy)
                        ControlUtils.ShowToast(this, Resources.GetString(Resource.String.LoadVersionActivity_HttpCancel));

                    // Any failure while cancelling or disposing is ignored, because the activity
                    // is being torn down anyway.
                    webClient.CancelAsync();
                    webClient.Dispose();
                    webClient = null;
                }
                catch (Exception)
                {
                    /* nothing to do */
                }
        }

        /// <summary>
        /// The URL is cleared and the button disabled first, so a failed check leaves nothing to
        /// download. The finally block re-enables the button on every path.
        /// </summary>
        private async void CheckVersion()
        {
            try
            {
                LastestVersionUrl = string.Empty;
                btnUpdate.Enabled = false;
                llStatusBar.Visibility = ViewStates.Visible;
                txvStatus.Text = Resources.GetString(Resource.String.VersionUpgradeActivity_CheckingVersion);
                prgProgress.Indeterminate = true;

                var resp = await DataTransferService.GetNewVersionInfo();

                if (String.IsNullOrEmpty(resp.ErrorMessage))
                {
                    txvVersionNumber.Text = GetString(Resource.String.VersionUpgradeActivity_VersionNumber).With(resp.LatestVersion);
                    txvVersionNumber.Visibility = ViewStates.Visible;
                    txvChangeLog.Text = resp.ChangeLog;
                    txvChangeLog.Visibility = ViewStates.Visible;

                    // Only equality is tested; any other result is treated as a new version.
                    if (ControlUtils.GetAppVersion() == resp.LatestVersion)
                    {
                        ControlUtils.NotificationShow(this,
                            GetString(Resource.String.VersionUpgradeActivity_NoNewVersion).With(resp.LatestVersion, resp.ReleaseDate),
                            Resource.String.MsgDialog_Ok);
                    }
                    else
                    {
                        txvNewVersion.Visibility = ViewStates.Visible;

                        // Mandatory and optional differ only in the message text; the button
                        // behaves the same in both cases.
                        if (resp.IsMandatory)
                        {
                            ControlUtils.NotificationShow(this,
                            GetString(Resource.String.VersionUpgradeActivity_NewVersionMandatory).With(resp.LatestVersion, resp.ReleaseDate),
                            Resource.String.MsgDialog_Ok);
                        }
                        else
                        {
                            ControlUtils.NotificationShow(this,
                            GetString(Resource.String.VersionUpgradeActivity_NewVersionOptional).With(resp.LatestVersion, resp.ReleaseDate),
                            Resource.String.MsgDialog_Ok);
                        }
                    }

                    // Stored on every successful response, including when versions match, so the
                    // same version can still be downloaded again.
                    LastestVersionUrl = resp.Url;
                }
                else
                {
                    ControlUtils.NotificationShow(this, resp.ErrorMessage, Resource.String.MsgDialog_Exception_Title);
                }
            }
            catch (Exception exc)
            {
                ControlUtils.NotificationShow(this, exc.GetDetailedMessage(), Resource.String.MsgDialog_Exception_Title);
            }
            finally
            {
                // Hides the status bar and returns the bar to determinate mode so the download can
                // show percentages.
                llStatusBar.Visibility = ViewStates.Gone;
                prgProgress.Indeterminate = false;
                btnUpdate.Enabled = true;
            }
        }

        private async Task DownloadFileAsync()
        {
            // Happens when the check failed, is still running, or the server sent no URL.
            if (string.IsNullOrEmpty(LastestVersionUrl))
            {
                ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.VersionUpgradeActivity_NoUpdateFile),
                    Resource.String.MsgDialog_Warning_Title);

                return;
            }

            try
            {
                // The name is the URL's last '/' segment; a URL ending in /files/app.apk gives
                // app.apk in the download folder.
                var apkPath = GetApkPath;
                btnUpdate.Enabled = false;
                // Resets the bar because a previous download may have left it at a higher
                // percentage.
                prgProgress.Progress = 0;
                llStatusBar.Visibility = ViewStates.Visible;
                txvStatus.Text = Resources.GetString(Resource.String.VersionUpgradeActivity_DownloadingNewVersion);

                //--- download file as bytes[]
                var data = await WebClient.DownloadDataTaskAsync(new System.Uri(LastestVersionUrl));

                //--- create file
                using (var fs = new FileStream(apkPath, FileMode.Create))
                    {
                        // The whole file arrives as one byte array before it is written.
                        // FileMode.Create overwrites an earlier file with the same name.
                        await fs.WriteAsync(data, 0, data.Length);
                        fs.Close();
                    }

                //--- delete empty database
                if (await DeleteDatabaseAsync())
                {
                    // The installer starts only when both databases were deleted; otherwise the
                    // APK stays on disk and the error is already shown.
                    InstallNewApplication(apkPath);
                }
            }
            catch (Exception exc)
            {
                // Skips the dialog when the activity is no longer active, for example after it was
                // closed mid-download.
                if (IsActive) ControlUtils.NotificationShow(this, exc.GetDetailedMessage(), Resource.String.MsgDialog_Exception_Title);
            }
            finally
            {
                // Also runs after a successful install, when Finish has already been called.
                btnUpdate.Enabled = true;
                llStatusBar.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Deletes the two databases one after the other on worker threads. If the first deletion
        /// throws, the second is not attempted, the error is shown, and the method returns false.
        /// </summary>
        private async Task<bool> DeleteDatabaseAsync()
        {
            try
            {
                await Task.Run(() => { DatabaseManager.DeleteDatabase(DbUtils.SfaDb); });
                await Task.Run(() => { DatabaseManager.DeleteDatabase(DbUtils.PhotoDb); });
            }
            catch (Exception exc)
            {
                ControlUtils.NotificationShow(this, exc.GetDetailedMessage(), Resource.String.MsgDialog_Exception_Title);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the APK through an ActionView intent with the package-archive MIME type and a file
        /// URI. NewTask lets the installer run apart from this activity. The activity then finishes
        /// and raises the application-upgraded event. Any exception shows a dialog and returns
        /// false.
        /// </summary>
        private bool InstallNewApplication(string fileName)
        {
            try
            {
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(fileName)), "application/vnd.android.package-archive");
                intent.SetFlags(Android.Content.ActivityFlags.NewTask);
                StartActivity(intent);

                Finish();

                GlobalEvents.OnApplicationUpgraded();
            }
            catch (Exception exc)
            {
                ControlUtils.NotificationShow(this, exc.GetDetailedMessage(), Resource.String.MsgDialog_Exception_Title);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Read on each access, so it reflects the current LastestVersionUrl; it must not be read
        /// while that URL is null.
        /// </summary>
        private string GetApkPath =>
            Path.Combine(FileUtils.DownloadFolderFullPath, LastestVersionUrl.Split('/').Last());
    }
}
