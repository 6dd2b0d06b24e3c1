using System;
using System.Threading;
using Android.Support.V7.App;
using Android.Widget;
using meltenex.pep.stdlib.Logger;
using Xunit;
using ZenviRo.Droid;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using Resource = ZenviRo.Droid.Resource;

namespace ZenviRo.Tests.App
{
    [Collection("device")]
    public class LogUploadTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public LogUploadTests(BackEndServer server)
        {
            this.server = server;
        }

        [Fact]
        public void AfterALoginTheLogGoesToTheBackEnd()
        {
            var activity = new AppCompatActivity();
            Global.Context = activity;
            Global.Parameters.WebServiceUrl = server.Url;
            UserSettings.LastEnteredUsername = "ahmet";
            bool loggedIn = false;
            var dialog = new LoginDialog();
            dialog.OnLoginSuccessfull += (s, e) => loggedIn = true;
            dialog.Show(activity.SupportFragmentManager, "login_dialog");
            dialog.View.FindViewById<EditText>(Resource.Id.edtPassword).Text = "1234";
            dialog.View.FindViewById<Button>(Resource.Id.btnLogin).PerformClick();
            Assert.True(SpinWait.SpinUntil(() => loggedIn, TimeSpan.FromSeconds(10)));

            Log.Write("User logged in.");
            Common.Http.SendAsync().Wait();

            Assert.Equal(0, Log.GetDirtyEntriesCount);
            Assert.Contains("User logged in.", (string)server.Value("SELECT DS_PAYLOAD FROM LOG_PACKAGE ORDER BY ID_PACKAGE DESC LIMIT 1"));
            Common.Http.LogUrl = null;
        }
    }
}
