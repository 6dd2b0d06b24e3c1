// Stand-in for the Android platform (Mono.Android): date and time pickers keep the date and time set on them
// (a date before MinDate becomes MinDate, as on Android). They open at the device's current date and time.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public partial class DatePicker : FrameLayout
    {
        DateTime date = DateTime.Today;
        long minDate = long.MinValue;

        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected DatePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The earliest date, in milliseconds since 1970-01-01 UTC.</summary>
        public long MinDate
        {
            get => minDate;
            set
            {
                minDate = value;
                DateTime = date;
            }
        }

        public DateTime DateTime
        {
            get => date;
            set
            {
                date = value.Date;
                if (minDate != long.MinValue)
                {
                    DateTime min = DateTimeOffset.FromUnixTimeMilliseconds(minDate).LocalDateTime.Date;
                    if (date < min)
                        date = min;
                }
            }
        }
    }

    public partial class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Hour { get; set; } = DateTime.Now.Hour;
        public int Minute { get; set; } = DateTime.Now.Minute;
        public bool Is24HourView { get; private set; }

        public Java.Lang.Integer CurrentHour
        {
            get => new Java.Lang.Integer(Hour);
            set => Hour = value.IntValue();
        }

        public Java.Lang.Integer CurrentMinute
        {
            get => new Java.Lang.Integer(Minute);
            set => Minute = value.IntValue();
        }

        public void SetIs24HourView(Java.Lang.Boolean is24HourView) { Is24HourView = is24HourView.BooleanValue(); }
    }
}
