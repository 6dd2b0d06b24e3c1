/*
 * Renders the day cells of a calendar grid or week strip in a RecyclerView, one cell per DateTime
 * in Dates. In Monthly mode a cell can be selected by tapping. The adapter remembers both the
 * selected date and the view showing it, so a new tap can clear the old highlight and a rebind can
 * restore it on whichever recycled view now shows that date. Badge counts per date, days outside
 * the month of CurrentDate, and today's date each change how a cell is drawn. Weekly mode cells
 * are disabled and never selected.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.UI.Views;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.UI.Adapters
{
    /// <summary>
    /// Custom calendar adapter.
    /// </summary>
    public class CustomCalendarAdapter : RecyclerView.Adapter
    {
        private List<DateTime> _dates;
        /// <summary>
        /// Starts at today's date with no time part, so a date in Dates only matches it when it is
        /// also at midnight.
        /// </summary>
        private DateTime _mSelectedDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        private Android.Support.V7.Widget.RecyclerView _recyclerView;
        private CalendarModeEnum _calendarMode;
        private DateTime _currentDate;
        private Dictionary<DateTime, int> _badges;
        /// <summary>
        /// The view currently marked selected; rebinding in Monthly mode moves this reference to
        /// whichever recycled view now shows the selected date.
        /// </summary>
        private View _mSelectedView;

        public DateTime SelectedDate
        {
            get
            {
                return _mSelectedDate;
            }
            set
            {
                _mSelectedDate = value;
            }
        }
        /// <summary>
        /// Gets or sets the recycler view.
        /// </summary>
        /// <value>The recycler view.</value>
        public RecyclerView RecyclerView { get => _recyclerView; set => _recyclerView = value; }
        /// <summary>
        /// Gets or sets the date of the current.
        /// </summary>
        /// <value>The date of the current.</value>
        public DateTime CurrentDate { get => _currentDate; set => _currentDate = value; }
        /// <summary>
        /// Gets or sets the calendar mode.
        /// </summary>
        /// <value>The calendar mode.</value>
        public CalendarModeEnum CalendarMode { get => _calendarMode; set => _calendarMode = value; }
        public List<DateTime> Dates { get => _dates; set => _dates = value; }
        public Dictionary<DateTime, int> Badges { get => _badges; set => _badges = value; }

        public event EventHandler<DateTime> ItemClick;

        public CustomCalendarAdapter()
        {
            _dates = new List<DateTime>();
            _badges = new Dictionary<DateTime, int>();
        }

        public CustomCalendarAdapter(RecyclerView recyclerView, List<DateTime> dates, CalendarModeEnum calendarMode, DateTime currentDate)
            : this(recyclerView, dates, null, calendarMode, currentDate)
        {
        }

        /// <summary>
        /// badges may be null, in which case no cell shows a badge.
        /// </summary>
        public CustomCalendarAdapter(RecyclerView recyclerView, List<DateTime> dates, Dictionary<DateTime, int> badges, CalendarModeEnum calendarMode, DateTime currentDate)
        {
            _recyclerView = recyclerView;
            _dates = dates;
            _badges = badges;
            _calendarMode = calendarMode;
            _currentDate = currentDate;
        }

        public override int ItemCount => _dates != null ? _dates.Count : 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.calendar_card, parent, false);

            // Create a ViewHolder to find and hold these view references, and 
            // register OnClick with the view holder:
            var viewHolder = new CustomCalendarViewHolder(itemView);

            viewHolder.ItemClick += (sender, pos) =>
            {
                // Tapping the cell that is already selected does nothing, so ItemClick is raised
                // only when the selection changes.
                if (!itemView.Selected)
                {
                    if (_mSelectedView != null)
                    {
                        _mSelectedView.Selected = false;
                    }
                    
                    // pos is the holder's AdapterPosition at tap time, so the date read here is
                    // the one the cell currently shows.
                    _mSelectedDate = _dates[pos];
                    _mSelectedView = itemView;
                    itemView.Selected = true;

                    ItemClick?.Invoke(sender, _dates[pos]);
                }
            };

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (_calendarMode == CalendarModeEnum.Monthly)
            {
                // Exact DateTime comparison: a date carrying a time of day never matches the
                // midnight default selection.
                if (_mSelectedDate == _dates[position])
                {
                    holder.ItemView.Selected = true;
                    _mSelectedView = holder.ItemView;
                }
                else
                {
                    holder.ItemView.Selected = false;
                }

            }
            else
            {
                holder.ItemView.Selected = false;
            }

            var isoDate = _dates[position];
            var customCalendarViewHolder = holder as CustomCalendarViewHolder;
            // Badge and enabled state are reset first because the holder may be recycled from a
            // cell that had a badge or was disabled.
            customCalendarViewHolder.TextViewBadge.Visibility = ViewStates.Gone;
            customCalendarViewHolder.ItemView.Enabled = true;

            if (_calendarMode == CalendarModeEnum.Weekly)
            {
                customCalendarViewHolder.ItemView.Enabled = false;
            }
            else
            {
                if (_badges != null && _calendarMode == CalendarModeEnum.Monthly)
                {
                    Console.WriteLine(_badges.Keys.FirstOrDefault().ToString());
                    // The lookup needs the key to equal the cell's DateTime exactly, time part
                    // included; for a cell with no entry the badge stays hidden.
                    if (_badges.TryGetValue(isoDate, out var badgeCount))
                    {
                        customCalendarViewHolder.TextViewBadge.Visibility = ViewStates.Visible;
                        customCalendarViewHolder.TextViewBadge.Text = badgeCount.ToString();
                    }

                }
            }

            DateTime dt = System.DateTime.Now;

            // Background and text colour are reset on every bind so a recycled view does not keep
            // the accent background or the light text of the date it showed before.
            customCalendarViewHolder.ItemView.SetBackgroundResource(Resource.Drawable.textview_background_white_stroke);
            customCalendarViewHolder.TextViewDay.SetTextColor(holder.ItemView.Context.Resources.GetColor(Resource.Color.date_dark));

            // In Monthly mode a day of a neighbouring month, for instance a leading day of the
            // previous month in the first row, is drawn with the light colour, stripped of its
            // badge, disabled and deselected, overriding the selection set above.
            if ((isoDate.Month != _currentDate.Month || isoDate.Year != _currentDate.Year) && _calendarMode == CalendarModeEnum.Monthly)
            {
                customCalendarViewHolder.TextViewDay.SetTextColor(holder.ItemView.Context.Resources.GetColor(Resource.Color.date_light));
                customCalendarViewHolder.TextViewBadge.Visibility = ViewStates.Gone;
                customCalendarViewHolder.ItemView.Enabled = false;
                customCalendarViewHolder.ItemView.Selected = false;
            }
            else if (isoDate.Day == dt.Day && isoDate.Month == dt.Month && isoDate.Year == dt.Year)
            {
                // Only reached for days inside the current month, or any day in Weekly mode; today
                // is compared with the clock at bind time by day, month and year.
                if (_calendarMode == CalendarModeEnum.Monthly || _calendarMode == CalendarModeEnum.Weekly)
                {
                    customCalendarViewHolder.ItemView.SetBackgroundResource(Resource.Drawable.textview_background_white_stroke_accent);
                }
            }

            customCalendarViewHolder.TextViewDay.Text = isoDate.ToString("dd");
        }

        public class CustomCalendarViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewDay { get; set; }
            public TextView TextViewBadge { get; set; }

            public event EventHandler<int> ItemClick;

            public CustomCalendarViewHolder(View view) : base(view)
            {
                TextViewDay = view.FindViewById<TextView>(Resource.Id.textViewDay);
                TextViewBadge = view.FindViewById<TextView>(Resource.Id.textViewBadge);

                ItemView.Click += (sender, e) =>
                {
                    // Taps during a data refresh or removal, when there is no adapter position,
                    // are ignored.
                    if (base.AdapterPosition != Android.Support.V7.Widget.RecyclerView.NoPosition)
                    {
                        ItemClick?.Invoke(sender, base.AdapterPosition);
                    }
                };
            }
        }
    }
}
