/*
 * Non-cancelable dialog that shows a freshly generated four-digit code and stays open until the
 * user types the same code back. A matching entry shows a success toast and dismisses the dialog.
 * A mismatch shows a failure toast and leaves the dialog open for another try. On dismissal the
 * input field is cleared.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.UI.Dialogs
{
    public class IncorrectPasswordAccidentDialog : BaseDialogFragment
    {
        EditText editTextPinNumber { get; set; }
        TextView txtPinCode { get; set; }
        Button btnEnterPin { get; set; }

        private const int PIN_CODE_LENGTH = 4;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle(DialogFragmentStyle.NoTitle, Resource.Style.ExecutionSheetTheme);
            // With Cancelable false, back or an outside tap cannot close the dialog, so entering
            // the shown code is the only way out.
            Cancelable = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_pin_on_incorrect_password, null);

            editTextPinNumber = view.FindViewById<EditText>(Resource.Id.edittext_pin);
            // The length filter caps input at four characters, the same as the generated code, so
            // a longer entry can never be typed.
            editTextPinNumber.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(PIN_CODE_LENGTH) });

            btnEnterPin = view.FindViewById<Button>(Resource.Id.button_enter_pin);
            btnEnterPin.Click += BtnEnterPin_Click;

            txtPinCode = view.FindViewById<TextView>(Resource.Id.txt_pin_number);
            // A new code is generated each time the view is created, so a recreated dialog shows a
            // different code.
            txtPinCode.Text = RandomPinGenerator();

            return view;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            editTextPinNumber.Text = "";
        }

        private void BtnEnterPin_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();

            // Exact string comparison, so "0472" matches only "0472", never "472".
            if (txtPinCode.Text.Equals(editTextPinNumber.Text))
            {
                ControlLibrary.ControlUtils.ShowToast(Activity, Resources.GetString(Resource.String.password_success_accident));
                Dismiss();
            }
            else
                ControlLibrary.ControlUtils.ShowToast(Activity, Resources.GetString(Resource.String.password_wrong_accident));
        }

        private string RandomPinGenerator()
        {
            string pinNumber = "";
            Random random = new Random();
            for (int i = 0; i < PIN_CODE_LENGTH; i++)
            {
                // Each pass appends one digit from 0 to 9 as text, so leading zeros stay and the
                // result is always exactly four characters.
                pinNumber += random.Next(10);
            }
            return pinNumber;
        }
    }
}
