/*
 * Wraps an Android DatePicker in a dialog with a title, an initial date and a minimum date. OK
 * hides the keyboard, raises OkClicked with the picked date and dismisses; Cancel raises
 * ClearClicked and dismisses; the close button only dismisses. MinDate may be set before or after
 * the view exists: the setter forwards it to a live picker, and OnCreateView applies the stored
 * value otherwise. The fragment disposes itself once dismissed.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;


namespace ZenviRo.Droid.Dialogs
{
    public class DatePickerDialog : BaseDialogFragment
    {
        /// <summary>
        /// Minimum date in the form DatePicker.MinDate takes (milliseconds since the epoch); left
        /// at 0 unless set.
        /// </summary>
        private long minDate;
        private TextView txvTitle { get; set; }
        private ImageButton btnClose { get; set; }
        private DatePicker dtPicker { get; set; }
        private Button btnOk { get; set; }
        private Button btnCancel { get; set; }
        public event EventHandler<DateTime> OkClicked;
        public event EventHandler ClearClicked;
        public DateTime DialogDateTime { get; set; }
        public long MinDate
        {
            get
            {
                return minDate;
            }
            set
            {
                minDate = value;

                // The picker is null until OnCreateView runs; the value is then applied from the
                // stored field there.
                if (dtPicker != null)
                {
                    dtPicker.MinDate = value;
                }
            }
        }
        public string DialogTitle { get; set; } = string.Empty;

        /// <summary>
        /// Uses the current local time as the initial date.
        /// </summary>
        public DatePickerDialog(string title)
            : this(title, DateTime.Now)
        { }

        public DatePickerDialog(string title, DateTime value)
        {
            DialogTitle = title;
            DialogDateTime = value;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.AppTheme_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.dialog_datepicker, null);
            txvTitle = rootView.FindViewById<TextView>(Resource.Id.txvTitle);
            btnClose = rootView.FindViewById<ImageButton>(Resource.Id.btnCloseDialog);
            btnOk = rootView.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = rootView.FindViewById<Button>(Resource.Id.btnCancel);
            dtPicker = rootView.FindViewById<DatePicker>(Resource.Id.dtPicker);
            // Applies a minimum that was set before the view existed.
            dtPicker.MinDate = MinDate;

            btnClose.Click += (sender, e) => Dismiss();

            btnOk.Click += BtnOk_Click;

            btnCancel.Click += (s, e) =>
            {
                OnClearClicked();
                Dismiss();
            };
            Startup();

            return rootView;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Disposal follows the base dismissal handling.
            base.Dispose();
        }

        private void Startup()
        {
            // Runs after MinDate is applied, so the initial date is set on a picker that already
            // has its minimum.
            txvTitle.Text = DialogTitle;
            dtPicker.DateTime = DialogDateTime;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            // Reads the date from the picker at click time, not from DialogDateTime, so user
            // changes are reported.
            OnOkClicked(dtPicker.DateTime);
            Dismiss();
        }

        protected virtual void OnOkClicked(DateTime pickUpdate)
        {
            OkClicked?.Invoke(this, pickUpdate);
        }

        protected virtual void OnClearClicked()
        {
            ClearClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
