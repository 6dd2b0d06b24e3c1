using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.App;
using Xunit;
using ZenviRo.Droid;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// The "device" collection keeps these tests from running in parallel with the other device
    /// tests, since they all share Global.Context and the stored settings.
    /// </summary>
    [Collection("device")]
    public class AppHelpersTests
    {
        public class Route
        {
            public long IdRoute { get; set; }
            public string DsRoute { get; set; }
        }

        public AppHelpersTests()
        {
            // xUnit builds a new instance for each test, so every test starts with its own
            // activity as the context.
            Global.Context = new AppCompatActivity();
        }

        [Fact]
        public void SettingsKeepTheirValuesAndTheDefaultClearsThem()
        {
            ApplicationSettings.CustomerSelectDialogResult = new CustomerSelectDialogResult { IdCustomer = 42 };
            // GetDefault reads back the stored result, so the 42 set just above comes out of it.
            Assert.Equal(42, CustomerSelectDialogResult.GetDefault().IdCustomer);

            ApplicationSettings.UseBackCameraForBarcodeScanner = true;
            Assert.True(ApplicationSettings.UseBackCameraForBarcodeScanner);
            ApplicationSettings.UseBackCameraForBarcodeScanner = false;
            Assert.False(ApplicationSettings.UseBackCameraForBarcodeScanner);

            // Setting null does not read back as null: the getter gives a result whose IdCustomer
            // is 0.
            ApplicationSettings.CustomerSelectDialogResult = null;
            Assert.Equal(0, ApplicationSettings.CustomerSelectDialogResult.IdCustomer);
        }

        [Fact]
        public void BoundSpinnerSelectsByIdAndReportsTheEmptyItemAsNull()
        {
            var spinner = new TELREVIOSpinner(Global.Context, null);
            var routes = new List<Route> { new Route { IdRoute = 10, DsRoute = "North" }, new Route { IdRoute = 20, DsRoute = "South" } };
            // The empty item "(none)" is put first, so two routes give 3 items: 0 is empty, 1 is
            // North, 2 is South.
            var adapter = spinner.DataBind(Global.Context, routes, "DsRoute", "IdRoute", true, "(none)");
            var selected = new List<long?>();
            spinner.SetItemSelectedEvent<Route>(selected.Add);

            Assert.Equal(3, adapter.Count);
            // Selecting 20 records 20, moving to position 0 records null, and selecting 10 without
            // events records nothing but moves to position 1.
            spinner.SetSelectedId<Route>(20);
            spinner.SetSelectedPosition(0);
            spinner.SetSelectedIdWithoutEvents<Route>(10);

            Assert.Equal(new long?[] { 20, null }, selected);
            Assert.Equal(1, spinner.SelectedItemPosition);
        }

        [Fact]
        public void KeepAliveServiceStaysInTheForegroundUntilStopped()
        {
            Global.Context.StartForegroundService();
            Assert.Contains(StandIn.Device.Notifications, n => n.ContentText == "Application is running.");

            Global.Context.StopForegroundService();
            Assert.DoesNotContain(StandIn.Device.Notifications, n => n.ContentText == "Application is running.");
        }
    }
}
