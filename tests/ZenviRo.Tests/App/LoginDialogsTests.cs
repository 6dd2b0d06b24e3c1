using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using Android.Support.V7.App;
using Android.Widget;
using Newtonsoft.Json;
using SEC;
using Xunit;
using ZenviRo.Droid;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Dialogs;
using Resource = ZenviRo.Droid.Resource;

namespace ZenviRo.Tests.App
{
    [Collection("device")]
    public class LoginDialogsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public LoginDialogsTests(BackEndServer server)
        {
            this.server = server;
            // xUnit builds the class anew for each test, so every test gets its own activity.
            Global.Context = new AppCompatActivity();
            Global.Parameters.WebServiceUrl = server.Url;
        }

        /// <summary>
        /// Waits until a toast other than the one shown before the click appears. On a timeout it
        /// returns the old text, or null, and the assert fails.
        /// </summary>
        static string NextToast(Action click)
        {
            Toast before = Toast.LastShown;
            click();
            SpinWait.SpinUntil(() => Toast.LastShown != before, TimeSpan.FromSeconds(10));
            return Toast.LastShown?.Text;
        }

        LoginDialog ShowLoginDialog(out bool[] succeeded)
        {
            // An out parameter cannot be captured by a lambda; the array lets the handler set the
            // flag after this method returns.
            var flag = new bool[1];
            var dialog = new LoginDialog();
            dialog.OnLoginSuccessfull += (s, e) => flag[0] = true;
            dialog.Show(((AppCompatActivity)Global.Context).SupportFragmentManager, "login_dialog");
            succeeded = flag;
            return dialog;
        }

        [Fact]
        public void ReLoginAcceptsTheRightPasswordOnly()
        {
            UserSettings.LastEnteredUsername = "maria";
            LoginDialog dialog = ShowLoginDialog(out bool[] succeeded);
            Assert.Equal("maria", dialog.View.FindViewById<EditText>(Resource.Id.edtUsername).Text);
            var password = dialog.View.FindViewById<EditText>(Resource.Id.edtPassword);
            var login = dialog.View.FindViewById<Button>(Resource.Id.btnLogin);

            // The password is still empty here.
            Assert.Equal("Enter the username and the password.", NextToast(() => login.PerformClick()));

            password.Text = "wrong";
            Assert.Equal("Wrong password.", NextToast(() => login.PerformClick()));
            Assert.False(succeeded[0]);

            // Cleared so that the check below proves this login issued a new token.
            Global.Parameters.LoggedInToken = null;
            password.Text = "pass";
            login.PerformClick();
            Assert.True(SpinWait.SpinUntil(() => succeeded[0], TimeSpan.FromSeconds(10)));
            Assert.False(string.IsNullOrEmpty(Global.Parameters.LoggedInToken));
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheServerAcceptsNext()
        {
            var activity = (AppCompatActivity)Global.Context;
            var dialog = new PasswordChangeDialog("deniz");
            bool? changed = null;
            // Keeps only the first result the event reports.
            dialog.PasswordChangeSuccess += (s, success) => changed ??= success;
            dialog.Show(activity.SupportFragmentManager, "PasswordChangeDialog");
            var old = dialog.View.FindViewById<EditText>(Resource.Id.oldPasswordEditText);
            var fresh = dialog.View.FindViewById<EditText>(Resource.Id.newPasswordEditText);
            var confirm = dialog.View.FindViewById<EditText>(Resource.Id.confirmPasswordEditText);
            var change = dialog.View.FindViewById<Button>(Resource.Id.changePasswordButton);

            old.Text = "temp";
            fresh.Text = "newpass";
            confirm.Text = "other";
            Assert.Equal("The new passwords are not the same.", NextToast(() => change.PerformClick()));

            confirm.Text = "newpass";
            Assert.Equal("The password is changed.", NextToast(() => change.PerformClick()));
            Assert.True(changed);
            Assert.False(dialog.IsAdded);

            UserSettings.LastEnteredUsername = "deniz";
            LoginDialog login = ShowLoginDialog(out bool[] succeeded);
            // The old password is refused once the change is made.
            login.View.FindViewById<EditText>(Resource.Id.edtPassword).Text = "temp";
            Assert.Equal("Wrong password.", NextToast(() => login.View.FindViewById<Button>(Resource.Id.btnLogin).PerformClick()));
            login.View.FindViewById<EditText>(Resource.Id.edtPassword).Text = "newpass";
            login.View.FindViewById<Button>(Resource.Id.btnLogin).PerformClick();
            Assert.True(SpinWait.SpinUntil(() => succeeded[0], TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ServerRefusesUnknownAndBlockedUsersAndUnknownTokens()
        {
            using (var client = new HttpClient())
            {
                LoginResult Post(string user, string password)
                {
                    var body = new StringContent(JsonConvert.SerializeObject(new { Username = user, Password = password }), Encoding.UTF8, "application/json");
                    // Blocks on the results; the endpoint answers with a JSON LoginResult.
                    return JsonConvert.DeserializeObject<LoginResult>(client.PostAsync(server.Url + "Login", body).Result.Content.ReadAsStringAsync().Result);
                }

                LoginResult unknown = Post("nobody", "1234");
                Assert.False(unknown.IsLoginSucceeded);
                Assert.Equal(new[] { "Unknown user." }, unknown.ErrorMessages);

                LoginResult blocked = Post("omer", "old");
                Assert.False(blocked.IsLoginSucceeded);
                Assert.True(blocked.IsUserBlocked);
                // A blocked user gets no token.
                Assert.Null(blocked.Token);

                LoginResult mustChange = Post("deniz", "temp");
                Assert.False(mustChange.IsLoginSucceeded);
                Assert.True(mustChange.IsPasswordChangeRequired);

                var transfer = new HttpRequestMessage(HttpMethod.Post, server.Url + "TransferToMobileDevice") { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
                transfer.Headers.Add("Token", "not-a-token");
                // A token the server never issued is refused with 401 before the transfer runs.
                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, client.SendAsync(transfer).Result.StatusCode);
            }
        }
    }
}
