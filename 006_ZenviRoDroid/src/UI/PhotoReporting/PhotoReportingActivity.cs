/*
 * Lists photo report items for an optional customer, filtered by an interval the user picks with
 * radio buttons. OnCreate finds the views and hooks the radio group change to ReloadData, then
 * StartUp reads the customer id, selects the last-visit interval, wires the adapter and does the
 * first load. ReloadData shows a status area, clears the list and fetches items through GetData,
 * which builds criteria from the culture, user, customer and interval and asks the server, or
 * returns seeded items when fake data is on. A shared reload counter makes sure only the newest
 * reload fills the list and hides the status area.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI.PhotoReporting.Other;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    /// <summary>
    /// Rotation and screen size changes do not recreate the activity, so the loaded list and radio
    /// state stay in place.
    /// </summary>
    [Activity(Label = "@string/PhotoReportingActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class PhotoReportingActivity : BaseActivity
    {
        #region Constants and Fields

        /// <summary>
        /// Intent extra key for the customer id; the nullable value goes into the request criteria
        /// unchanged.
        /// </summary>
        public const string IdCustomerLongKey = "PhotoReportingActivity-IdCustomerLongKey";

        /// <summary>
        /// When true, GetData skips the server and returns seeded items after a random delay.
        /// </summary>
        private readonly bool UseFakeData = false; 

        #endregion


        #region Ui Elements

        private RadioGroup rgInterval;
        private RadioButton rbIntervalLastVisit;
        private RadioButton rbIntervalWeek;
        private RadioButton rbIntervalMonth;
        private RecyclerView rcvVisitSurvey;
        private LinearLayout llStatusArea;
        private TextView txvStatus; 

        #endregion



        #region Private Properties

        private long? IdCustomer { get; set; }

        /// <summary>
        /// Raised by each reload; a reload whose copied value no longer matches has been overtaken
        /// by a newer one.
        /// </summary>
        private int reloadVersion;

        private PhotoReportItemAdapter VisitAdapter { get; set; } 

        #endregion


        #region Methods

        /// <summary>
        /// Views must be found before StartUp uses them; StartUp is awaited inside async void
        /// because the lifecycle override cannot return a Task.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Activity_UiReporting);
            SetControlsAndEvents();

            await StartUp();
        }


        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_close_dark;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.colorAccentDark;
            }
        }


        #endregion


        #region Other Methods

        private void SetControlsAndEvents()
        {
            rgInterval = FindViewById<RadioGroup>(Resource.Id.UICustomerTaskIntervalReportActivity_Interval_RadioGroup);
            rbIntervalLastVisit = FindViewById<RadioButton>(Resource.Id.UICustomerTaskIntervalReportActivity_Interval_LastVisit_RadioButton);
            rbIntervalWeek = FindViewById<RadioButton>(Resource.Id.UICustomerTaskIntervalReportActivity_Interval_Week_RadioButton);
            rbIntervalMonth = FindViewById<RadioButton>(Resource.Id.UICustomerTaskIntervalReportActivity_Interval_Month_RadioButton);
            rcvVisitSurvey = FindViewById<RecyclerView>(Resource.Id.UICustomerTaskIntervalReportActivity_Interval_RecyclerView);
            llStatusArea = FindViewById<LinearLayout>(Resource.Id.UICustomerTaskIntervalReportActivity_LoadingArea_LinearLayout);
            txvStatus = FindViewById<TextView>(Resource.Id.UICustomerTaskIntervalReportActivity_LoadingArea_TextView);

            // Fires on each checked change, including the one set in code during StartUp.
            rgInterval.CheckedChange += async (s, e) =>
            {
                await ReloadData();
            };
        }

        private async Task StartUp()
        {
            IdCustomer = Intent.GetLongNullableExtra(IdCustomerLongKey);

            // This raises CheckedChange, but that ReloadData returns at once because VisitAdapter
            // is still null, so only the call at the end of StartUp loads data.
            rbIntervalLastVisit.Checked = true;
            VisitAdapter = new PhotoReportItemAdapter();
            rcvVisitSurvey.SetLayoutManager(new LinearLayoutManager(this));
            rcvVisitSurvey.SetAdapter(VisitAdapter);

            await ReloadData();
        }

        #endregion


        #region Other Methods

        private void DisplayLoadingArea(string statusText)
        {
            txvStatus.Text = statusText;
            llStatusArea.Visibility = Android.Views.ViewStates.Visible;
        }

        private void HideLoadingArea()
        {
            llStatusArea.Visibility = Android.Views.ViewStates.Gone;
        }

        #endregion


        #region Other Methods

        private async Task ReloadData()
        {
            if (VisitAdapter == null)
            {
                return;
            }

            // Example: switching to week then quickly to month gives reloads 1 and 2; when reload
            // 1's data arrives the counter is 2, so its data is dropped and it leaves the status
            // area visible for reload 2.
            int version = ++reloadVersion;

            try
            {
                string statusText = "Data is loading...";
                DisplayLoadingArea(statusText);

                // Cleared before the await so rows of the previous interval are not shown during
                // loading.
                VisitAdapter.Clear();

                var data = await GetData();

                // Data is null when the server call failed and was reported as a toast.
                if (data != null && version == reloadVersion)
                {
                    VisitAdapter.AddItems(data);
                }
            }
            finally
            {
                // Runs even if loading throws, but only the newest reload hides the status area.
                if (version == reloadVersion)
                {
                    HideLoadingArea();
                }
            }
        }


        private async Task<IEnumerable<PhotoReportItem>> GetData()
        {
            IEnumerable<PhotoReportItem> data = null;

            if (UseFakeData)
            {
                data = await GetFakeDataAsync();
            }
            else
            {
                // Any failure in building criteria or fetching is shown as a long toast and null
                // is returned, leaving the list empty.
                try
                {
                    var criteria = GetCriteria();
                    data = await GetDataFromServer(criteria);
                }
                catch (Exception e)
                {
                    ControlUtils.ShowToast(this, String.Format("Error: {0}", e.Message), ToastLength.Long);
                }

            }

            return data;
        }

        private async Task<IEnumerable<PhotoReportItem>> GetFakeDataAsync()
        {
            var seeder = new PhotoReportItemSeeder();
            // Generates 100 sample items.
            var randomData = seeder.GenerateReportData(100);

            // Add a random delay
            await Task.Delay(new Random().Next(1000, 3000));

            return randomData;
        }

        private async Task<IEnumerable<PhotoReportItem>> GetDataFromServer(PhotoReportCriteria criteria)
        {
            var data = await DataTransferService.GetOnlinePhotoReportingReport(criteria);

            // Newest visits come first.
            return data.OrderByDescending(x => x.DtVisitDate);
        }

        private PhotoReportCriteria GetCriteria()
        {
            // DsCulture is the two-letter language code of the current culture, such as "en".
            return new PhotoReportCriteria()
            {
                DsCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
                IdUser = Global.User.IdUser,
                IdCustomer = IdCustomer,
                PhotoReportDateCriteria = GetDateCriteria()
            };
        }

        /// <summary>
        /// Checked in order last visit, week, month; All is returned only when none of the three is
        /// checked.
        /// </summary>
        private PhotoReportDateCriterias GetDateCriteria()
        {
            if (rbIntervalLastVisit.Checked)
            {
                return PhotoReportDateCriterias.LastVisit;
            }
            if (rbIntervalWeek.Checked)
            {
                return PhotoReportDateCriterias.FromLast7Days;
            }
            if (rbIntervalMonth.Checked)
            {
                return PhotoReportDateCriterias.FromLastMonth;
            }

            return PhotoReportDateCriterias.All;
        }

        #endregion
    }
}
