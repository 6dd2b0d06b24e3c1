using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.Support.V7.App;
using Android.Widget;
using Xunit;
using ZenviRo.Droid;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using Resource = ZenviRo.Droid.Resource;

namespace ZenviRo.Tests.App
{
    [Collection("device")]
    public class WebServiceUrlChangeDialogTests
    {
        /// <summary>
        /// Port 0 lets the system pick a free port. The listener is stopped at once, so nothing
        /// answers on that port until a test listens there.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Waits up to ten seconds for a toast other than the one shown before the click. If none
        /// appears, the old toast's text, or null, comes back and the assertion fails.
        /// </summary>
        static string NextToast(Action click)
        {
            Toast before = Toast.LastShown;
            click();
            SpinWait.SpinUntil(() => Toast.LastShown != before, TimeSpan.FromSeconds(10));
            return Toast.LastShown?.Text;
        }

        [Fact]
        public void CheckTellsWhetherTheServiceAnswersAndSaveKeepsTheUrl()
        {
            var activity = new AppCompatActivity();
            Global.Context = activity;
            var dialog = new WebServiceUrlChangeDialog();
            dialog.Show(activity.SupportFragmentManager, "UrlDialog");
            var url = dialog.View.FindViewById<EditText>(Resource.Id.txtWebServiceUrl);
            var check = dialog.View.FindViewById<Button>(Resource.Id.btnCheckWebServiceUrl);

            url.Text = $"http://127.0.0.1:{FreePort()}/";
            Assert.Equal("The web service cannot be reached.", NextToast(() => check.PerformClick()));

            using (var listener = new HttpListener())
            {
                int port = FreePort();
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // The dialog's check must request /IsServiceAlive, and the reply is 200. Wait
                // below rethrows an assertion that failed here.
                Task answer = listener.GetContextAsync().ContinueWith(t =>
                {
                    Assert.Equal("/IsServiceAlive", t.Result.Request.Url.AbsolutePath);
                    t.Result.Response.StatusCode = 200;
                    t.Result.Response.Close();
                });
                // Spaces around the address: both the check and the saved value use it trimmed.
                url.Text = $" http://127.0.0.1:{port}/ ";
                Assert.Equal("The web service is reachable.", NextToast(() => check.PerformClick()));
                answer.Wait();
            }

            dialog.View.FindViewById<Button>(Resource.Id.btnSaveWebServiceUrl).PerformClick();
            // Saving closes the dialog.
            Assert.False(dialog.IsAdded);
            string saved = url.Text.Trim();
            Assert.Equal(saved, Global.Parameters.WebServiceUrl);
            string preferences = File.ReadAllText(Path.Combine(StandIn.Device.DataDirectory, "shared_prefs", "ZenviRo.Settings.json"));
            Assert.Contains(saved, preferences);

            // A new dialog must show the saved address.
            var reopened = new WebServiceUrlChangeDialog();
            reopened.Show(activity.SupportFragmentManager, "UrlDialog");
            Assert.Equal(saved, reopened.View.FindViewById<EditText>(Resource.Id.txtWebServiceUrl).Text);
        }
    }
}
