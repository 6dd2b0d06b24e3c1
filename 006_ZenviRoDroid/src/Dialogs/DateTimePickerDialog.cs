/*
 * Shows a full-screen, title-less dialog with a 24-hour time picker preset to a given hour and
 * minute, defaulting to the current time. OK reads the picker and raises OkClicked, Cancel raises
 * ClearClicked, and the close button dismisses without raising anything; every path ends with
 * Dismiss. The picker is read and written through Hour/Minute on API 23 and above and through
 * CurrentHour/CurrentMinute below that.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Dialogs
{
    public class DateTimePickerDialog : BaseDialogFragment
    {
        #region Events

        public delegate void DateTimePickerHandler(int hour, int minute);
        public event DateTimePickerHandler OkClicked;

        public event EventHandler ClearClicked;

        protected virtual void OnOkClicked(int hour, int minute)
        {
            OkClicked?.Invoke(hour, minute);
        }

        protected virtual void OnClearClicked()
        {
            if (ClearClicked != null)
                ClearClicked(this, EventArgs.Empty);
        }

        #endregion

        TextView txvTitle;
        ImageButton btnClose;
        TimePicker tpPicker;
        Button btnOk;
        Button btnCancel;

        #region Properties
        public int DialogHour { get; private set; }
        public int DialogMinute { get; private set; }

        public string DialogTitle { get; set; } = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Captures the clock when the dialog is constructed, not when it is shown; constructed at
        /// 14:05, the picker opens at hour 14, minute 5.
        /// </summary>
        public DateTimePickerDialog(string title) : this(title, DateTime.Now.Hour, DateTime.Now.Minute)
        {

        }

        public DateTimePickerDialog(string title, int hour, int minute) : base()
        {
            DialogTitle = title;
            DialogHour = hour;
            DialogMinute = minute;
        }

        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DateTimePickerDialog, null);

            txvTitle = view?.FindViewById<TextView>(Resource.Id.txvTitle);
            btnClose = view?.FindViewById<ImageButton>(Resource.Id.btnClose);

            btnOk = view?.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view?.FindViewById<Button>(Resource.Id.btnCancel);

            tpPicker = view?.FindViewById<TimePicker>(Resource.Id.tpPicker);

            btnClose.Click += (sender, e) =>
            {
                Dismiss();
            };

            btnOk.Click += BtnOk_Click; 

            btnCancel.Click += (s, e) => 
            {
                OnClearClicked();
                Dismiss();
            };

            // Called from OnCreateView, so the picker is preset each time the view is rebuilt,
            // always from DialogHour/DialogMinute, which user changes to the picker never update.
            Startup();

            return view;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Releases the fragment's Java peer right after dismissal, so a fresh instance is
            // needed for each showing.
            base.Dispose();
        }

        private void Startup()
        {
            txvTitle.Text = DialogTitle;
            tpPicker.SetIs24HourView(Java.Lang.Boolean.True);

            // Hour and Minute exist only from API 23; older devices need the
            // CurrentHour/CurrentMinute properties, which take boxed Java integers.
            if ((int)Build.VERSION.SdkInt > 22)
            {
                tpPicker.Hour = DialogHour;
                tpPicker.Minute = DialogMinute;
            }
            else
            {
                tpPicker.CurrentHour = new Java.Lang.Integer(DialogHour);
                tpPicker.CurrentMinute = new Java.Lang.Integer(DialogMinute);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();

            if ((int)Build.VERSION.SdkInt > 22)
            {
                OnOkClicked(tpPicker.Hour, tpPicker.Minute);
            }
            else
            {
                // Older APIs return boxed Java integers, converted here through their string form
                // to plain ints.
                OnOkClicked(Java.Lang.Integer.ParseInt(tpPicker.CurrentHour.ToString()), Java.Lang.Integer.ParseInt(tpPicker.CurrentMinute.ToString()));
            }

            Dismiss();
        }
    }
}
