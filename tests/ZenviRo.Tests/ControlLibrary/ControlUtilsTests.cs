using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Xunit;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.ControlLibrary.LocationManagerHelper;

namespace ZenviRo.Tests.ControlLibrary
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, and these share the device's dialogs,
    /// location and preferences.
    /// </summary>
    [Collection("device")]
    public class ControlUtilsTests
    {
        [Fact]
        public void EveryShapeGivesAMarkerSizedBitmap()
        {
            var activity = new Activity();
            // Every value of the enum is drawn, so a new shape is checked without changing this
            // test.
            foreach (ControlUtils.ShapeTypes shape in Enum.GetValues(typeof(ControlUtils.ShapeTypes)))
            {
                var drawable = Assert.IsType<BitmapDrawable>(ControlUtils.CreateDrawable(activity, shape, 7, Android.Resource.Color.White));
                Assert.Equal(36, drawable.Bitmap.Width);
                Assert.Equal(36, drawable.Bitmap.Height);
            }
        }

        [Fact]
        public void CompressedDataReadsBack()
        {
            // The text holds non-ASCII letters, so a wrong encoding fails the round trip; the
            // archive must hold one entry named "data".
            using (MemoryStream stream = ControlUtils.CompressData("çalışan satış verisi"))
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
            using (var reader = new StreamReader(zip.GetEntry("data").Open()))
                Assert.Equal("çalışan satış verisi", reader.ReadToEnd());
        }

        [Fact]
        public void ChosenLanguageStaysInPreferences()
        {
            var activity = new Activity();
            LocalizationHelper.SetLocale(activity, "tr");
            // Attaching with the device's "en-US" must not overwrite the language chosen before.
            LocalizationHelper.OnAttach(activity, "en-US");
            Assert.Equal("tr", LocalizationHelper.GetLanguage(activity));
            // Puts the language back so later tests in the collection start from "en".
            LocalizationHelper.SetLocale(activity, "en");
        }

        [Fact]
        public void DialogsWorkWithAnApplicationContextAndRunTheirCallbacks()
        {
            // An Application rather than an Activity: the dialogs must show without an activity
            // context.
            var application = new Application();
            bool yes = false, no = false, ok = false;

            ControlUtils.NotificationShow(application, "saved", "title", () => ok = true);
            var notification = (AlertDialog)StandIn.Device.Dialogs.Last();
            Assert.Equal("saved", notification.Message);
            notification.GetButton((int)DialogButtonType.Positive).PerformClick();
            Assert.True(ok);
            // A button click runs the callback and also closes the dialog, taking it off the
            // device's list.
            Assert.DoesNotContain(notification, StandIn.Device.Dialogs);

            ControlUtils.ConfirmShow(application, "delete?", "title", () => yes = true, () => no = true);
            var confirm = (AlertDialog)StandIn.Device.Dialogs.Last();
            Assert.Equal("Yes", confirm.GetButton((int)DialogButtonType.Positive).Text);
            confirm.GetButton((int)DialogButtonType.Negative).PerformClick();
            Assert.False(yes);
            Assert.True(no);

            var picked = -1;
            ControlUtils.SingleSelectDialogShow(new Activity(), "pick", new System.Collections.Generic.List<string> { "a", "b", "c" }, 0, i => picked = i);
            var single = (AlertDialog)StandIn.Device.Dialogs.Last();
            // Picking an item reports its index and closes the dialog with no OK button.
            single.ListView.PerformItemClick(2);
            Assert.Equal(2, picked);
            Assert.False(single.IsShowing);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LocationWrapperReturnsTheDevicesFix(bool locationManager)
        {
            StandIn.Device.SetLocation(41.0082, 28.9784, 5);
            // The customer is 0.01° of latitude north of the fix, about 0.01 × 111.2 km ≈ 1112 m,
            // hence the 1100–1125 m range.
            var wrapper = new LocationWrapper(new Activity(), locationManager, false, 41.0182m, 28.9784m);

            var task = wrapper.GetLocation();
            // A fix that never comes fails the test after ten seconds instead of hanging it.
            Assert.True(task.Wait(TimeSpan.FromSeconds(10)));
            LocationResult result = task.Result;

            Assert.Equal(LocationResultStatus.Success, result.LocationResultStatus);
            Assert.Equal(41.0082, result.Location.Latitude);
            Assert.InRange(result.DistanceToCustomer.Value, 1100m, 1125m);
        }
    }
}
