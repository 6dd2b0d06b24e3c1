/*
 * A compound view that lets the user pick a from date and a to date, each shown as a tappable text
 * that opens a date picker dialog. A choice that would put the from date after the to date is
 * refused with a notice and the old value kept. Otherwise the value is stored, its text updated
 * and a selected event raised; Clear empties the value and raises a cleared event. Setting DtFrom
 * or DtTo from code updates the text but raises no event. The view must sit in a BaseActivity,
 * whose fragment manager shows the dialogs.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using Resource = ZenviRo.Droid.Resource;

namespace ZenviRo.Droid.Views
{
    public class DateRangeView : LinearLayout
    {
        /// <summary>
        /// Null means no date is chosen, which shows the placeholder text.
        /// </summary>
        private DateTime? dtFrom;
        private DateTime? dtTo;

        public event EventHandler<DateTime> DateFromSelected;
        public event EventHandler<DateTime> DateToSelected;
        public event EventHandler DateFromCleared;
        public event EventHandler DateToCleared;

        private TextView tvTitle { get; set; }
        private TextView tvwFrom { get; set; }
        private TextView tvwTo { get; set; }

        public DateTime? DtFrom
        {
            get
            {
                return dtFrom;
            }
            set
            {
                dtFrom = value;
                // Needs tvwFrom, which InitControl assigns; every constructor runs that first.
                tvwFrom.Text = DtFrom?.ToShortDateString() ?? this.Resources.GetString(Resource.String.Click_to_select_value);
            }
        }

        public DateTime? DtTo
        {
            get
            {
                return dtTo;
            }
            set
            {
                dtTo = value;
                tvwTo.Text = DtTo?.ToShortDateString() ?? this.Resources.GetString(Resource.String.Click_to_select_value);
            }
        }

        public DateRangeView(Context context) : base(context)
        {
            // With no attribute set, LoadAttributes is not called and no title is applied.
            this.InitControl();
        }

        public DateRangeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.InitControl();
            // Must come after InitControl, which assigns tvTitle.
            this.LoadAttributes(attrs);
        }

        public DateRangeView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            this.InitControl();
            this.LoadAttributes(attrs);
        }

        private void LoadAttributes(IAttributeSet attrs)
        {
            // The typed array has to be recycled after reading, which is why the finally block is
            // there.
            var a = this.Context.ObtainStyledAttributes(attrs, Resource.Styleable.DateRangeView);

            try
            {
                // A missing title attribute gives null, which leaves the title empty.
                var title = a.GetString(Resource.Styleable.DateRangeView_title);
                this.tvTitle.Text = title;
            }
            finally
            {
                a.Recycle();
            }
        }

        /// <summary>
        /// Inflates the layout into this view and wires both date texts. DtFrom and DtTo are still
        /// null at this point, so both texts show the placeholder.
        /// </summary>
        private void InitControl()
        {
            ((LayoutInflater)this.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.DateRangeView, this);

            this.tvTitle = FindViewById<TextView>(Resource.Id.tvwDateRangeViewTitle);
            this.tvwFrom = FindViewById<TextView>(Resource.Id.tvwDateRangeViewFrom);
            this.tvwFrom.Text = DtFrom?.ToShortDateString() ?? this.Resources.GetString(Resource.String.Click_to_select_value);
            this.tvwFrom.Click += (s, e) =>
            {
                // With no from date set, the picker opens seven days before today.
                var dlg = new DatePickerDialog(this.Resources.GetString(Resource.String.DateRangeView_Choose_Date_Title), DtFrom ?? DateTime.Today.AddDays(-7));
                dlg.OkClicked += (ss, selectedDate) =>
                {
                    // Equal dates are allowed; only a from date strictly later than the to date is
                    // refused.
                    if (DtTo != null && selectedDate > DtTo.Value)
                    {
                        ControlUtils.NotificationShow(this.Context, Resource.String.DateRangeView_DateRangeIncorrect, Resource.String.Common_Attention);
                        return;
                    }

                    DtFrom = selectedDate;
                    // The sender is the tapped text view, not this view as in the cleared events.
                    // The setter above has already written this text.
                    DateFromSelected?.Invoke(s, selectedDate);
                    tvwFrom.Text = selectedDate.ToShortDateString();
                };
                dlg.ClearClicked += (ss, args) =>
                {
                    DtFrom = null;
                    DateFromCleared?.Invoke(this, EventArgs.Empty);
                    tvwFrom.Text = this.Resources.GetString(Resource.String.Click_to_select_value);
                };
                // The cast fails unless the view's context is a BaseActivity.
                dlg.Show(((BaseActivity)this.Context).SupportFragmentManager, "DatePickerDialog");
            };

            this.tvwTo = FindViewById<TextView>(Resource.Id.tvwDateRangeViewTo);
            this.tvwTo.Text = DtTo?.ToShortDateString() ?? this.Resources.GetString(Resource.String.Click_to_select_value);
            this.tvwTo.Click += (s, e) =>
            {
                // With no to date set, the picker opens on today.
                var dlg = new DatePickerDialog(this.Resources.GetString(Resource.String.DateRangeView_Choose_Date_Title), DtTo ?? DateTime.Today);
                dlg.OkClicked += (ss, selectedDate) =>
                {
                    // Only a to date strictly earlier than the from date is refused, with its own
                    // message.
                    if (DtFrom != null && selectedDate < DtFrom.Value)
                    {
                        ControlUtils.NotificationShow(this.Context, Resource.String.DateRangeView_DateRangeIncorrect2, Resource.String.Common_Attention);
                        return;
                    }

                    DtTo = selectedDate;
                    DateToSelected?.Invoke(s, selectedDate);
                    tvwTo.Text = selectedDate.ToShortDateString();
                };
                dlg.ClearClicked += (ss, args) =>
                {
                    DtTo = null;
                    // Like DateFromCleared, raised with this view as the sender.
                    DateToCleared?.Invoke(this, EventArgs.Empty);
                    tvwTo.Text = this.Resources.GetString(Resource.String.Click_to_select_value);
                };
                dlg.Show(((BaseActivity)this.Context).SupportFragmentManager, "DatePickerDialog");
            };
        }
    }
}
