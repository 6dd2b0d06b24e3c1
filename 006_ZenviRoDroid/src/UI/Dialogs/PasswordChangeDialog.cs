/*
 * Dialog that collects old, new and confirmed passwords for the user name given to its
 * constructor. It checks locally that the new and confirm fields match before calling
 * SEC.UserManager.ChangePassword asynchronously. Any returned error messages are toasted. On
 * success it raises PasswordChangeSuccess with true and dismisses itself. OnDismiss raises the
 * same event with false, so after a success a subscriber receives true and then false. A handler
 * therefore cannot treat false alone as a failed change.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using System;
using Exception = System.Exception;


namespace ZenviRo.Droid.UI.Dialogs
{
    public class PasswordChangeDialog : BaseDialogFragment
    {
        private string mUserName;

        private EditText mEditTextOldPassword;
        private EditText mEditTextNewPassword;
        private EditText mEditTextConfirmPassword;

        private Button mButtonChangePassword;

        /// <summary>
        /// The bool argument is true only from a successful change. Every dismissal adds a false.
        /// </summary>
        public event EventHandler<bool> PasswordChangeSuccess;

        protected virtual void OnPasswordChangedSuccessfully(bool success)
        {
            PasswordChangeSuccess?.Invoke(this, success);
        }

        public PasswordChangeDialog(string userName)
        {
            mUserName = userName;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(DialogFragmentStyle.NoTitle, Resource.Style.ExecutionSheetTheme);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.password_change_popup, null);

            mEditTextOldPassword = view.FindViewById<EditText>(Resource.Id.oldPasswordEditText);
            mEditTextNewPassword = view.FindViewById<EditText>(Resource.Id.newPasswordEditText);
            mEditTextConfirmPassword = view.FindViewById<EditText>(Resource.Id.confirmPasswordEditText);

            mButtonChangePassword = view.FindViewById<Button>(Resource.Id.changePasswordButton);
            mButtonChangePassword.Click += BtnChangePassword_Click;

            return view;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);

            // вызывается в любом случае вне зависимости от результата смены пароля
            OnPasswordChangedSuccessfully(false);

            // Fields are cleared on dismissal so a reshown instance does not show earlier
            // passwords.
            mEditTextOldPassword.Text = string.Empty;
            mEditTextNewPassword.Text = string.Empty;
            mEditTextConfirmPassword.Text = string.Empty;
        }

        /// <summary>
        /// async void handler. The awaited call is wrapped in try/catch so a thrown exception
        /// becomes a toast instead of escaping the UI event.
        /// </summary>
        private async void BtnChangePassword_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();

            // A mismatch is rejected here without contacting the user manager.
            if (mEditTextNewPassword.Text.Equals(mEditTextConfirmPassword.Text))
            {
                ChangePasswordResult transferResult;
                try
                {
                    // The confirm value is also sent to the call, even though equality was already
                    // checked here.
                    transferResult = await SEC.UserManager.ChangePassword(mUserName, mEditTextOldPassword.Text, mEditTextNewPassword.Text, mEditTextConfirmPassword.Text);
                }
                catch (Exception ex)
                {
                    ControlUtils.ShowToast(Activity, ex.Message);
                    // After an exception the dialog stays open with its fields intact so the user
                    // can retry.
                    return;
                }
                // Messages are joined one per line and toasted whether or not the change
                // succeeded.
                ControlUtils.ShowToast(Activity, string.Join("\n", transferResult.ErrorMessages));
                // On failure control falls through, and the dialog stays open for correction.
                if (transferResult.IsChangePasswordSucceeded)
                {
                    OnPasswordChangedSuccessfully(true);

                    // Dismiss runs before the success toast, and that toast still uses the
                    // Activity captured by this fragment.
                    Dismiss();
                    ControlUtils.ShowToast(Activity, Resources.GetString(Resource.String.password_changed));
                    return;
                }
            }
            else
            {
                ControlUtils.ShowToast(Activity, Resources.GetString(Resource.String.passwords_not_equals));
            }
        }
    }
}
