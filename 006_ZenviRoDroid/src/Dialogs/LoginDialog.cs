/*
 * Asks for a username and password in a full-screen dialog, prefilled with the last entered
 * username. The login button first checks that both fields are filled and that the username equals
 * UserSettings.LastEnteredUsername, then Login calls UserManager.Login with the inputs locked and
 * a progress bar shown. Success raises OnLoginSuccessfull and leaves dismissal to the subscriber;
 * failures surface as a toast or an error notification.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using SEC;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Dialogs
{
    public class LoginDialog : BaseDialogFragment
    {
        #region Events

        public event EventHandler OnLoginSuccessfull;

        #endregion

        EditText edtUsername;
        EditText edtPassword;
        Button btnLogin;
        ProgressBar prgLoadingBar;

        #region Constructor

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_FullscreenDialog);
        }

        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LoginDialog, null);
            edtUsername = view?.FindViewById<EditText>(Resource.Id.edtUsername);
            edtPassword = view?.FindViewById<EditText>(Resource.Id.edtPassword);
            btnLogin = view?.FindViewById<Button>(Resource.Id.btnLogin);
            prgLoadingBar = view?.FindViewById<ProgressBar>(Resource.Id.prgLoadingBar);

            btnLogin.Click += BtnLogin_Click;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so the username is reset to the stored value and focus lands
            // on the password field.
            edtUsername.Text = UserSettings.LastEnteredUsername;
            edtPassword.RequestFocus();
        }

        async void Login()
        {
            try
            {
                this.HideKeyboard();

                prgLoadingBar.Visibility = ViewStates.Visible;
                btnLogin.Visibility = ViewStates.Invisible;
                edtUsername.Enabled = false;
                edtPassword.Enabled = false;

                // The username is trimmed but the password is passed exactly as typed.
                LoginResult result = await UserManager.Login(edtUsername.Text.Trim(), edtPassword.Text, false);

                if (result.IsLoginSucceeded)
                {
                    if (OnLoginSuccessfull != null)
                        OnLoginSuccessfull(this, new EventArgs());
                }
                else
                {
                    // Each error message goes on its own line of a single toast.
                    ControlUtils.ShowToast(Activity, string.Join("\n", result.ErrorMessages));
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(Activity, GetString(Resource.String.LoginDialog_Error).With(ex.GetDetailedMessage()), Resource.String.Error_Caption);
            }
            finally
            {
                // Restores the button and inputs whether the login succeeded, failed or threw.
                prgLoadingBar.Visibility = ViewStates.Invisible;
                btnLogin.Visibility = ViewStates.Visible;
                edtUsername.Enabled = true;
                edtPassword.Enabled = true;
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only fields are rejected first; the username must then equal the
            // last entered one exactly, including case and surrounding spaces, so " alice" is
            // refused against "alice" even though Login would trim it.
            if (string.IsNullOrWhiteSpace(edtUsername.Text) || string.IsNullOrWhiteSpace(edtPassword.Text))
                ControlUtils.ShowToast(Activity, Resource.String.LoginDialog_UsernameOrPasswordNotProvided);
            else if (!UserSettings.LastEnteredUsername.Equals(edtUsername.Text))
                ControlUtils.ShowToast(Activity, Resource.String.Login_UserAndPasswordNotMatch);
            else
                Login();
        }
    }
}
