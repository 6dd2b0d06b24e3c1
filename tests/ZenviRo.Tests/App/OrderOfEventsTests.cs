using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// Screens that rely on Android's order of events: a fragment transaction runs after the committing code,
    /// a spinner tells its selection at layout, a finished screen's caller resumes after the finishing code.
    /// </summary>
    [Collection("device")]
    public class OrderOfEventsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public OrderOfEventsTests(BackEndServer server) => this.server = server;

        /// <summary>
        /// A new DeviceSession holds no user yet, so this log in also types the user name.
        /// </summary>
        static readonly string[] LogIn = { "type txtUsername ahmet", "type txtPassword 1234", "click btnLogin" };

        /// <summary>A received device, logged in again, visiting Yildiz Bakkal.</summary>
        string[] Visit(DeviceSession device)
        {
            // Receives the data and leaves the sync page; the returned commands then log in again
            // with the password only.
            device.Run(LogIn, "click rdbGetData", "click btnSync", "back");
            return new[] { "type txtPassword 1234", "click btnLogin", "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "gps 41.05 29.012", "click btnStartVisit" };
        }

        [Fact]
        public void AReportsFilterPageHasTheControlsAndDatesItsScreenAddsAfterItsStart()
        {
            var device = new DeviceSession(server.Url);
            device.Run(LogIn, "click rdbGetData", "click btnSync", "back");

            string screen = device.Run("type txtPassword 1234", "click btnLogin", "item rcvDashboardItem 5", "item rcv_ReportList 2", "screen");

            // The from-date starts a week before today, shown as d.MM.yyyy.
            Assert.Contains($"tvwDateRangeViewFrom TextView \"{DateTime.Today.AddDays(-7):d.MM.yyyy}\"", screen);
            // "\r" is removed so the match holds with either line ending.
            Assert.Contains("spnStatus TELREVIOSpinner\n              8 items", screen.Replace("\r", ""));
        }

        [Fact]
        public void ThePhotoDetailScreenOpensWithThePhotosOfItsType()
        {
            var device = new DeviceSession(server.Url);

            string screen = device.Run(Visit(device), "item rcvDashboardItem 9", "click btnBefore", "photo", "click btnBefore",
                "item rcvBeforePhotos 0", "screen");

            Assert.Contains("activity: PhotoDetailActivity", screen);
            Assert.Contains("ivPhoto ImageView", screen);
        }

        [Fact]
        public void AFinishedVisitGivesTheHomeScreenBackItsUserTiles()
        {
            var device = new DeviceSession(server.Url);

            string screen = device.Run(Visit(device), "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer",
                "item rg_Answers 0", "click btn_save", "click positive", "back", "item rcvDashboardItem 0",
                "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive",
                "item rcvDashboardItem 0", "screen");

            Assert.Contains("toast: The visit is finished.", screen);
            // After the visit ends, the last screen is the customer visits list.
            Assert.StartsWith("activity: CustomerVisitsActivity", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
        }
    }
}
