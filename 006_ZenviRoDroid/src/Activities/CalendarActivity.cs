/*
 * Shows the user's activities on a calendar that switches between daily, weekly and monthly modes.
 * It loads a list for the chosen day, a seven-day grouping for the chosen week, and per-day badge
 * counts for the shown month. The calendar view raises mode-change, date-change and date-selection
 * events. Their handlers decide whether the recycler list or the week list is visible, and reload
 * data only when the relevant date differs from the one last loaded. GetDailyData and
 * GetWeeklyData record the dates they were called with, and RefreshData reuses those dates after a
 * new activity is added. Tapping an item opens a detail screen, and an Ok result from that screen
 * closes this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TSM;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

using ZenviRo.Droid;
using ZenviRo.Droid.UI;
using ZenviRo.Droid.UI.Views;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.UI.Adapters;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CalendarActivity_Title", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class CalendarActivity : BaseActivity
    {
        /// <summary>
        /// Request code for the detail screen, told apart in OnActivityResult; both the list and
        /// week item handlers use it.
        /// </summary>
        public static readonly int ACTIVITY_DETAIL_REQUEST_CODE = 121;
        /// <summary>
        /// Request code for the add screen; an Ok result with this code triggers RefreshData.
        /// </summary>
        public static readonly int NEW_ACTIVITY_REQUEST_CODE = 123;

        private ActivityListAdapter _activityListAdapter = null;

        /// <summary>
        /// Starts at an early fixed date, so the first real date compared against it normally
        /// counts as different and causes a load. GetDailyData overwrites it on every call.
        /// </summary>
        private DateTime _lastDailySelectedDate = new DateTime(1950, 1, 1);
        /// <summary>
        /// Updated only by GetWeeklyData. The Weekly mode handler compares its week start against
        /// the new date's week start.
        /// </summary>
        private DateTime _lastWeeklySelectedDate = new DateTime(1950, 1, 1);
        /// <summary>
        /// Stays null until the calendar enters or moves within monthly mode. RefreshData then
        /// falls back to the last daily date for badges.
        /// </summary>
        private DateTime? _lastMonthlyDate = null;

        private Android.Support.V7.Widget.RecyclerView _rcvActivities = null;
        private CustomCalendarView _ccvActivityCalendar = null;
        private WeekListView _wlvActivityCalendar = null;

        /// <summary>
        /// Reads the calendar view's own selection, so it is usable only after SetControlsAndEvents
        /// has found the view.
        /// </summary>
        public DateTime SelectedDate { get { return _ccvActivityCalendar.SelectedDate; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CalendarLayout);

            // Must run before StartUp, which calls UpdateCalendar on the view found here.
            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.back_image; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.orange; } }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CalendarMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_add)
            {
                Intent intentAddNewActivity = new Intent(this, typeof(AddNewActivityActivity));
                // The calendar's current selection becomes the new activity's default date.
                intentAddNewActivity.PutExtra(AddNewActivityActivity.SELECTED_DATE, SelectedDate);
                StartActivityForResult(intentAddNewActivity, NEW_ACTIVITY_REQUEST_CODE);
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // Up button
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == NEW_ACTIVITY_REQUEST_CODE)
            {
                if (resultCode == Result.Ok)
                {
                    RefreshData();
                }
            }
            else if (requestCode == ACTIVITY_DETAIL_REQUEST_CODE)
            {
                if (resultCode == Result.Ok)
                {
                    // An Ok result from the detail screen finishes this screen as well, instead of
                    // refreshing it.
                    Finish();
                }
            }
        }

        /// <summary>
        /// Reloads the day list, the week list and the month badges from the dates last used.
        /// Because GetDailyData re-records the same date, the stored daily date does not change.
        /// </summary>
        private void RefreshData()
        {
            _activityListAdapter.SelectedDate = _lastDailySelectedDate;
            _activityListAdapter.Activities = GetDailyData(_lastDailySelectedDate);
            _wlvActivityCalendar.Items = GetWeeklyData(_lastWeeklySelectedDate);

            _activityListAdapter.Activities = GetDailyData(_lastDailySelectedDate);

            // Badges are fetched for the month last shown in monthly mode, falling back to the
            // month of the last daily date.
            _ccvActivityCalendar.Badges = TSM.Activity.RetriveDayCounts(_lastMonthlyDate ?? _lastDailySelectedDate);

            _ccvActivityCalendar.UpdateCalendar(false);
        }

        private void SetControlsAndEvents()
        {
            // CustumCalendarView
            _ccvActivityCalendar = FindViewById<CustomCalendarView>(Resource.Id.ccvActivityCalendar);
            // Removing each handler before adding it keeps it attached exactly once, even if this
            // method runs again.
            _ccvActivityCalendar.ModeChanged -= _customCalendarView_ModeChanged;
            _ccvActivityCalendar.ModeChanged += _customCalendarView_ModeChanged;
            _ccvActivityCalendar.DateSelected -= _customCalendarView_DateSelected;
            _ccvActivityCalendar.DateSelected += _customCalendarView_DateSelected;
            _ccvActivityCalendar.DateChanged -= _customCalendarView_DateChanged;
            _ccvActivityCalendar.DateChanged += _customCalendarView_DateChanged;

            _rcvActivities = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.rcvActivities);
            _rcvActivities.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this) { Orientation = Android.Support.V7.Widget.LinearLayoutManager.Vertical });

            // WeekListView
            _wlvActivityCalendar = FindViewById<WeekListView>(Resource.Id.wlvActivityCalendar);
            _wlvActivityCalendar.ItemSelected -= _wlvActivityCalendar_ItemSelected;
            _wlvActivityCalendar.ItemSelected += _wlvActivityCalendar_ItemSelected;

            // ActivityListAdapter
            _activityListAdapter = new ActivityListAdapter();
            // Item taps in the day list open the detail screen for that activity and date.
            _activityListAdapter.ItemClick += _activityListAdapter_ItemClick;
            _rcvActivities.SetAdapter(_activityListAdapter);
        }

        private void StartUp()
        {
            _ccvActivityCalendar.UpdateCalendar(true);
        }

        private void _wlvActivityCalendar_ItemSelected(object sender, ActivityApplication e)
        {
            Intent intentActivityDetail = new Intent(this, typeof(ActivityDetailsActivity));
            // GetValueOrDefault sends 0 when the id is null.
            intentActivityDetail.PutExtra(ActivityDetailsActivity.IdActivity, e.TsmActivity.IdActivity.GetValueOrDefault());
            intentActivityDetail.PutExtra(ActivityDetailsActivity.IdActivityDate, e.TsmActivityDate.IdActivityDate.GetValueOrDefault());
            StartActivityForResult(intentActivityDetail, ACTIVITY_DETAIL_REQUEST_CODE);
        }

        /// <summary>
        /// Runs when the calendar switches mode. It shows the matching view, reloads only when the
        /// stored date no longer matches, and in monthly mode also refreshes the badges.
        /// </summary>
        private void _customCalendarView_ModeChanged(CalendarModeEnum calendarMode, DateTime currentDate, DateTime? selectedDate)
        {
            switch (calendarMode)
            {
                case CalendarModeEnum.Daily:
                    {
                        _rcvActivities.Visibility = ViewStates.Visible;
                        _wlvActivityCalendar.Visibility = ViewStates.Gone;

                        // This is an exact DateTime comparison, so the same day with a different
                        // time part still reloads.
                        if (_lastDailySelectedDate != currentDate)
                        {                            
                            _activityListAdapter.Activities = GetDailyData(currentDate);
                        }
                    }
                    break;
                case CalendarModeEnum.Weekly:
                    {
                        _wlvActivityCalendar.Visibility = ViewStates.Visible;
                        _rcvActivities.Visibility = ViewStates.Gone;

                        // Reloads only when the two dates give different
                        // StartOfWeek(DayOfWeek.Monday) values. Moving to another day within the
                        // same week keeps the loaded items.
                        if (_lastWeeklySelectedDate.StartOfWeek(DayOfWeek.Monday) != currentDate.StartOfWeek(DayOfWeek.Monday))
                        {
                            _wlvActivityCalendar.Items = GetWeeklyData(currentDate);
                        }
                    }
                    break;
                case CalendarModeEnum.Monthly:
                    {
                        _rcvActivities.Visibility = ViewStates.Visible;
                        _wlvActivityCalendar.Visibility = ViewStates.Gone;

                        // Monthly mode shows the day list for the selected date, or for today when
                        // nothing is selected.
                        if (_lastDailySelectedDate != (selectedDate ?? DateTime.Today))
                        {                            
                            _activityListAdapter.Activities = GetDailyData((selectedDate ?? DateTime.Today));
                        }

                        // Stored so a later RefreshData fetches badges for this month rather than
                        // for the daily date.
                        _lastMonthlyDate = currentDate;
                        _ccvActivityCalendar.Badges = TSM.Activity.RetriveDayCounts(currentDate);
                    }
                    break;
            }
        }

        private void _activityListAdapter_ItemClick(object sender, ActivityApplication e)
        {
            Intent intentActivityDetail = new Intent(this, typeof(ActivityDetailsActivity));
            intentActivityDetail.PutExtra(ActivityDetailsActivity.IdActivity, e.TsmActivity.IdActivity.GetValueOrDefault());
            intentActivityDetail.PutExtra(ActivityDetailsActivity.IdActivityDate, e.TsmActivityDate.IdActivityDate.GetValueOrDefault());
            StartActivityForResult(intentActivityDetail, ACTIVITY_DETAIL_REQUEST_CODE);
        }

        /// <summary>
        /// Runs on navigation within the current mode and reloads without comparing against the
        /// stored dates. Daily mode makes the list visible but does not touch the week list.
        /// </summary>
        private void _customCalendarView_DateChanged(CalendarModeEnum calendarMode, DateTime currentDate, DateTime? selectedDate)
        {
            switch (calendarMode)
            {
                case CalendarModeEnum.Daily:
                    {
                        _rcvActivities.Visibility = ViewStates.Visible;
                        _activityListAdapter.Activities = GetDailyData(currentDate);
                    }
                    break;
                case CalendarModeEnum.Weekly:
                    {
                        _wlvActivityCalendar.Items = GetWeeklyData(currentDate);
                    }
                    break;
                case CalendarModeEnum.Monthly:
                    {
                        _lastMonthlyDate = currentDate;
                        _ccvActivityCalendar.Badges = TSM.Activity.RetriveDayCounts(currentDate);
                    }
                    break;
            }
        }

        /// <summary>
        /// A tapped day reloads the list only if it differs from the day already loaded.
        /// </summary>
        private void _customCalendarView_DateSelected(object sender, DateTime e)
        {
            _rcvActivities.Visibility = ViewStates.Visible;

            if (e != _lastDailySelectedDate)
            {                
                _activityListAdapter.Activities = GetDailyData(e);
            }
        }

        /// <summary>
        /// Besides fetching, this records the date. Every comparison in the handlers and in
        /// RefreshData depends on that side effect.
        /// </summary>
        private List<ActivityApplication> GetDailyData(DateTime date)
        {
            _lastDailySelectedDate = date;
            return TSM.Activity.RetriveByDate(date);
        }

        private Dictionary<int, List<ActivityApplication>> GetWeeklyData(DateTime date)
        {
            _lastWeeklySelectedDate = date;

            // Rebuilding the date from year, month and day drops the time part before the week
            // start is computed.
            var startDate = new DateTime(date.Year, date.Month, date.Day).StartOfWeek(DayOfWeek.Monday);
            // Adding seven days and subtracting one millisecond gives the last instant of the
            // seventh day. For example, a start at Monday 00:00 ends at Sunday 23:59:59.999.
            var endDate = startDate.AddDays(7).AddMilliseconds(-1);

            var res = TSM.Activity.RetriveByDateRange(startDate, endDate);
            var item = new Dictionary<int, List<ActivityApplication>>();

            if (res.Count == 0)
            {
                // When the range has no activities, the dictionary has no keys at all, not seven
                // empty lists.
                return item;
            }

            // Keys 0 to 6 are day offsets from the week start, and startDate moves one day per
            // pass.
            for (int i = 0; i < 7; i++)
            {
                // This matches any DtActivity from midnight up to the next midnight, so
                // activities with a time part fall into their day bucket.
                var dayElems = res.Where(x => x.TsmActivityDate.DtActivity >= startDate && x.TsmActivityDate.DtActivity < startDate.AddDays(1)).ToList();

                item.Add(i, dayElems);
                startDate = startDate.AddDays(1);
            }

            return item;
        }
    }
}
