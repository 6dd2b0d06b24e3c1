/*
 * Shows a date navigator with daily, weekly and monthly modes: a header text, previous and next
 * buttons, a mode radio group and a seven-column grid of dates fed by CustomCalendarAdapter. It
 * keeps separate day, week and month cursors. The buttons move the cursor of the current mode,
 * carry some of the other cursors along, raise DateChanged, then call UpdateCalendar.
 * UpdateCalendar picks the matching update method, which redraws the header text and, for week and
 * month, rebuilds the grid's date list. Radio changes set the mode and raise ModeChanged, and a
 * tapped grid cell moves the day and week cursors and raises DateSelected. Nothing is drawn from
 * the cursors until UpdateCalendar is first called, because the constructors don't call it.
 */
using Android.Content;
using Android.Content.Res;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ZenviRo.Droid.UI.Adapters;

namespace ZenviRo.Droid.UI.Views
{
    public class CustomCalendarView: LinearLayout
    {
        /// <summary>
        /// The getter returns the live dictionary, so callers' edits reach the calendar. The setter
        /// refills that same instance instead of replacing it, and a null value just leaves it
        /// empty. Badges reach the adapter only in updateMonthly, so a change shows after the next
        /// monthly redraw.
        /// </summary>
        public Dictionary<DateTime, int> Badges
        {
            get
            {
                return _badges;
            }
            set
            {
                _badges.Clear();

                if (value == null)
                    return;

                _badges.AddRange(value);
            }
        }

        public CalendarModeEnum CalendarMode
        {
            get { return _calendarMode; }
        }

        public DateTime SelectedDate
        {
            get { return _selectedDate; }
        }

        /// <summary>
        /// Number of grid cells. Each update method overwrites it before filling the list: 7 for
        /// weekly, and 42, six rows of seven, for monthly.
        /// </summary>
        private int _daysCount = 42;
        private CalendarModeEnum _calendarMode;
        /// <summary>
        /// Day cursor, used by daily mode and handed to the adapter as the selection. It is built
        /// from year, month and day, so the time part is dropped.
        /// </summary>
        private DateTime _currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        /// <summary>
        /// Week cursor: any day inside the week shown in weekly mode.
        /// </summary>
        private DateTime _weeklyCurrentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        /// <summary>
        /// Month cursor: any day inside the month shown in monthly mode; only its year and month
        /// choose the grid.
        /// </summary>
        private DateTime _monthlyCurrentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        /// <summary>
        /// These formats are the defaults used when the XML attributes are absent or blank;
        /// loadAttributes may replace them.
        /// </summary>
        private string _dayFormat = "dd MMMM yyyy, dddd";
        private string _weekFormat = "MMMM yyyy";
        private string _monthFormat = "MMMM yyyy";
        private Dictionary<DateTime, int> _badges = new Dictionary<DateTime, int>();

        private Button _btnPrev;
        private Button _btnNext;
        private TextView _txtDate;
        private RecyclerView _rcvDates;
        private RadioGroup _rgMode;
        private RadioButton _rbDaily;
        private RadioButton _rbWeekly;
        private RadioButton _rbMonthly;
        private LinearLayout _llDateHeaders;
        private CustomCalendarAdapter _datesAdapter;
        /// <summary>
        /// Last date picked on the grid or shown in daily mode, exposed through SelectedDate.
        /// </summary>
        private DateTime _selectedDate;

        #region Delegate

        /// <summary>
        /// currentDate is the cursor of the given mode. selectedDate is filled only in monthly
        /// mode, with the adapter's selection, and is null otherwise.
        /// </summary>
        public delegate void ChangedEventHandler(CalendarModeEnum calendarMode, DateTime currentDate, DateTime? selectedDate);

        #endregion

        #region Event

        public event ChangedEventHandler ModeChanged;
        public event ChangedEventHandler DateChanged;
        public event EventHandler<DateTime> DateSelected;

        #endregion

        #region Initial

        public CustomCalendarView(Context context) : base(context)
        {
            initControl(context, null);
        }

        /// <summary>
        /// Every constructor inflates the layout; a view built with the context-only constructor
        /// has no XML attributes, so it keeps the default formats and mode.
        /// </summary>
        public CustomCalendarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            initControl(context, attrs);
        }

        public CustomCalendarView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            initControl(context, attrs);
        }

        /// <summary>
        /// Order matters here. The layout must be inflated before assignUiElements looks up its
        /// views, and the attributes are read first so the formats and mode are in place before any
        /// redraw. The inflater comes from the application context, not from the context that was
        /// passed in.
        /// </summary>
        private void initControl(Context context, IAttributeSet attrs)
        {
            var inflater = Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            inflater.Inflate(Resource.Layout.CustomCalendarLayout, this);
            loadAttributes(context, attrs);
            assignUiElements();
            assignClickHandlers();
        }

        private void assignUiElements()
        {
            _btnPrev = FindViewById<Button>(Resource.Id.btnPrev);
            _btnNext = FindViewById<Button>(Resource.Id.btnNext);
            _txtDate = FindViewById<TextView>(Resource.Id.tvDate);
            _rcvDates = FindViewById<RecyclerView>(Resource.Id.rcvDates);
            _rgMode = FindViewById<RadioGroup>(Resource.Id.rgMode);
            _rbDaily = FindViewById<RadioButton>(Resource.Id.rbDaily);
            _rbWeekly = FindViewById<RadioButton>(Resource.Id.rbWeekly);
            _rbMonthly = FindViewById<RadioButton>(Resource.Id.rbMonthly);
            _llDateHeaders = FindViewById<LinearLayout>(Resource.Id.llDateHeaders);

            // Seven columns, one per weekday. This layout manager blocks scrolling by default, so
            // the grid itself doesn't scroll.
            _rcvDates.SetLayoutManager(new CustomGridLayoutManager(Context, 7));
            _datesAdapter = new CustomCalendarAdapter();
            _datesAdapter.RecyclerView = _rcvDates;
            _rcvDates.SetAdapter(_datesAdapter);
        }

        private void assignClickHandlers()
        {
            // In daily mode all three cursors step back one day, so the week and month views stay
            // on the same day, and the adapter selection follows. In weekly mode only the week and
            // month cursors move seven days, and the day cursor stays where it was. DateChanged is
            // raised with the moved values before UpdateCalendar redraws.
            _btnPrev.Click += (sender, e) =>
            {
                switch (_calendarMode)
                {
                    case CalendarModeEnum.Daily:
                        _currentDate = _currentDate.AddDays(-1);
                        _monthlyCurrentDate = _monthlyCurrentDate.AddDays(-1);
                        _weeklyCurrentDate = _weeklyCurrentDate.AddDays(-1);
                        _datesAdapter.SelectedDate = _currentDate;
                        DateChanged?.Invoke(_calendarMode, _currentDate, null);

                        break;
                    case CalendarModeEnum.Weekly:
                        _weeklyCurrentDate = _weeklyCurrentDate.AddDays(-7);
                        _monthlyCurrentDate = _monthlyCurrentDate.AddDays(-7);
                        DateChanged?.Invoke(_calendarMode, _weeklyCurrentDate, null);

                        break;
                    case CalendarModeEnum.Monthly:
                        // AddMonths clamps the day: 31 March becomes 28 February in a non-leap
                        // year, and a later step forward gives 28 March, not 31. The week cursor
                        // is reset to the 1st, so weekly mode then opens on the first week of that
                        // month.
                        _monthlyCurrentDate = _monthlyCurrentDate.AddMonths(-1);
                        _weeklyCurrentDate = new DateTime(_monthlyCurrentDate.Year, _monthlyCurrentDate.Month, 1);
                        DateChanged?.Invoke(_calendarMode, _monthlyCurrentDate, _datesAdapter.SelectedDate);

                        break;
                    default:
                        break;
                }

                UpdateCalendar();
            };

            // Mirror of the previous button with positive steps; the same cursor rules apply.
            _btnNext.Click += (sender, e) =>
            {
                switch (_calendarMode)
                {
                    case CalendarModeEnum.Daily:
                        _currentDate = _currentDate.AddDays(1);
                        _monthlyCurrentDate = _monthlyCurrentDate.AddDays(1);
                        _weeklyCurrentDate = _weeklyCurrentDate.AddDays(1);
                        _datesAdapter.SelectedDate = _currentDate;
                        DateChanged?.Invoke(_calendarMode, _currentDate, null);

                        break;
                    case CalendarModeEnum.Weekly:
                        _weeklyCurrentDate = _weeklyCurrentDate.AddDays(7);
                        _monthlyCurrentDate = _monthlyCurrentDate.AddDays(7);
                        DateChanged?.Invoke(_calendarMode, _weeklyCurrentDate, null);

                        break;
                    case CalendarModeEnum.Monthly:
                        _monthlyCurrentDate = _monthlyCurrentDate.AddMonths(1);
                        _weeklyCurrentDate = new DateTime(_monthlyCurrentDate.Year, _monthlyCurrentDate.Month, 1);
                        DateChanged?.Invoke(_calendarMode, _monthlyCurrentDate, _datesAdapter.SelectedDate);

                        break;
                    default:
                        break;
                }

                UpdateCalendar();
            };

            // Only the mode and the event change here; no cursor moves, so switching back returns
            // to where that mode was left. UpdateCalendar runs with its default of false, so daily
            // mode doesn't raise ModeChanged a second time.
            _rgMode.CheckedChange += (sender, e) =>
            {
                switch(e.CheckedId)
                {
                    case Resource.Id.rbDaily:
                        _calendarMode = CalendarModeEnum.Daily;
                        ModeChanged?.Invoke(_calendarMode, _currentDate, null);
                        break;

                    case Resource.Id.rbWeekly:
                        _calendarMode = CalendarModeEnum.Weekly;
                        ModeChanged?.Invoke(_calendarMode, _weeklyCurrentDate, null);
                        break;

                    case Resource.Id.rbMonthly:
                        _calendarMode = CalendarModeEnum.Monthly;
                        ModeChanged?.Invoke(_calendarMode, _monthlyCurrentDate, _datesAdapter.SelectedDate);
                        break;

                }

                UpdateCalendar();
            };

            // A tapped cell moves the day and week cursors but not the month cursor, and no redraw
            // is started here.
            _datesAdapter.ItemClick += (sender, selectedDate) =>
            {
                _weeklyCurrentDate = selectedDate;
                _currentDate = selectedDate;
                _selectedDate = selectedDate;
                DateSelected?.Invoke(sender, selectedDate);
            };

        }

        #endregion

        private void loadAttributes(Context context, IAttributeSet attrs)
        {
            // The indices read below are positions inside Resource.Styleable.Calendar. When attrs
            // is null, as with the context-only constructor, the lookups are left to the theme and
            // to the defaults given here.
            var a = context.ObtainStyledAttributes(attrs, Resource.Styleable.Calendar);
            try
            {
                string dayFormat = a.GetString(Resource.Styleable.Calendar_dayFormat);
                // A blank or missing string keeps the default, so a format is never set to empty.
                if (!string.IsNullOrWhiteSpace(dayFormat))
                {
                    _dayFormat = dayFormat;
                }

                string weekFormat = a.GetString(Resource.Styleable.Calendar_weekFormat);
                if (!string.IsNullOrWhiteSpace(weekFormat))
                {
                    _weekFormat = weekFormat;
                }

                string monthFormat = a.GetString(Resource.Styleable.Calendar_monthFormat);
                if (!string.IsNullOrWhiteSpace(monthFormat))
                {
                    _monthFormat = monthFormat;
                }

                // A missing mode attribute gives 0, which is cast to the enum without a range
                // check. An integer that is not one of the enum's members matches no case in
                // UpdateCalendar, which then does nothing.
                int calendarMode = a.GetInt(Resource.Styleable.Calendar_calendarMode, 0);
                _calendarMode = (CalendarModeEnum)calendarMode;
            }
            finally
            {
                // Recycle sits in finally, so the TypedArray is returned even when a read throws.
                a.Recycle();
            }
        }

        /// <summary>
        /// invokeEvent only has an effect in daily mode, where it raises ModeChanged after the
        /// redraw.
        /// </summary>
        public void UpdateCalendar(bool invokeEvent = false)
        {
            switch (_calendarMode)
            {
                case CalendarModeEnum.Daily:
                    updateDaily(invokeEvent);
                    break;

                case CalendarModeEnum.Weekly:
                    updateWeekly();
                    break;

                case CalendarModeEnum.Monthly:
                    updateMonthly();
                    break;
            }
        }

        /// <summary>
        /// Daily mode hides the weekday headers and the grid and shows only the formatted,
        /// upper-cased day. It also makes the day cursor the selected date.
        /// </summary>
        private void updateDaily(bool invokeEvent)
        {
            _llDateHeaders.Visibility = ViewStates.Gone;
            _rcvDates.Visibility = ViewStates.Gone;
            _txtDate.Text = _currentDate.ToString(_dayFormat).ToUpper();
            _selectedDate = _currentDate;

            if(invokeEvent)
            {
                ModeChanged?.Invoke(_calendarMode, _currentDate, null);
            }
        }

        private void updateWeekly()
        {
            _llDateHeaders.Visibility = ViewStates.Visible;
            _rcvDates.Visibility = ViewStates.Visible;

            _daysCount = 7;
            List<DateTime> dates = new List<DateTime>();
            // The row starts at StartOfWeek(Monday) of the week cursor, and one day is added per
            // cell until seven are listed.
            var date = new DateTime(_weeklyCurrentDate.Year, _weeklyCurrentDate.Month, _weeklyCurrentDate.Day).StartOfWeek(DayOfWeek.Monday);

            while (dates.Count < _daysCount)
            {
                dates.Add(date);
                date = date.AddDays(1);
            }

            _datesAdapter.Dates = dates;
            _datesAdapter.CalendarMode = _calendarMode;
            // Weekly mode gives the adapter the day cursor, not the week cursor, as its current
            // date, and leaves the adapter's badges and selection untouched.
            _datesAdapter.CurrentDate = _currentDate;
            _datesAdapter.NotifyDataSetChanged();
            // The header is the CalendarDate string resource, filled with the upper-cased month
            // text and the week-of-month number from GetWeekOfMonth.
            _txtDate.Text = string.Format(Context.GetString(Resource.String.CalendarDate), _weeklyCurrentDate.ToString(_weekFormat).ToUpper(), _weeklyCurrentDate.GetWeekOfMonth(DayOfWeek.Monday));
        }

        private void updateMonthly()
        {
            _llDateHeaders.Visibility = ViewStates.Visible;
            _rcvDates.Visibility = ViewStates.Visible;

            _daysCount = 42;
            List<DateTime> dates = new List<DateTime>();
            // The grid starts from the week start of the month's 1st, so the leading cells can
            // belong to the previous month and the trailing cells run into the next one.
            var date = new DateTime(_monthlyCurrentDate.Year, _monthlyCurrentDate.Month, 1).StartOfWeek(DayOfWeek.Monday);

            while (dates.Count < _daysCount)
            {
                dates.Add(date);
                date = date.AddDays(1);
            }

            _datesAdapter.Badges = _badges;
            _datesAdapter.Dates = dates;
            _datesAdapter.CalendarMode = _calendarMode;
            // Here the adapter's current date is the month cursor, while its selection is the day
            // cursor, which may lie in another month.
            _datesAdapter.CurrentDate = _monthlyCurrentDate;
            _datesAdapter.SelectedDate = _currentDate;
            _datesAdapter.NotifyDataSetChanged();
            _txtDate.Text = _monthlyCurrentDate.ToString(_monthFormat).ToUpper();
        }
    }
}
