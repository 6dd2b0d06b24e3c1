using System;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// The jobs around customers and visits as the user does them on the device console: the visit list, the
    /// customer card and its screens, visits, change requests, the day, locations and the visit map.
    /// </summary>
    [Collection("device")]
    public class CustomerJobsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public CustomerJobsTests(BackEndServer server) => this.server = server;

        static readonly string[] LogIn = { "type txtPassword 1234", "click btnLogin" };

        static readonly string[] Send = { "item recyclerViewLeft 1", "click rdbSendData", "click btnSync" };

        /// <summary>The visit list's Yildiz Bakkal: the customer card.</summary>
        static readonly string[] YildizCard = { "type txtPassword 1234", "click btnLogin", "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2" };

        /// <summary>The mandatory survey of Yildiz Bakkal answered, then the finish screen.</summary>
        static readonly string[] SurveyAndFinishScreen = { "item rcvDashboardItem 2", "item rcvSurveyList 2", "click chkAnswer",
            "item rg_Answers 0", "click btn_save", "click positive", "back", "item rcvDashboardItem 0" };

        /// <summary>A device of the user that has received its data; the commands that log in again come back.</summary>
        DeviceSession DeviceOf(string user, string password, out string[] logIn, BackEndServer backEnd = null)
        {
            logIn = new[] { $"type txtPassword {password}", "click btnLogin" };
            return DeviceSession.Received(backEnd ?? server, user, password);
        }

        [Fact]
        public void ADistributorsUserEditsTheCustomerCardIntoARequestThatReachesTheBackEnd()
        {
            DeviceSession device = DeviceOf("maria", "pass", out string[] logIn);

            device.Run(logIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0", "menu CI_Mn_EditCustomerInfo",
                "type edtCustomerAddressNote Entrance from the park", "click llWorkFrom", "type tpPicker 07:30", "click btnOk", "click btnSaveInfo");
            device.Run(logIn, Send);

            Assert.Equal("07:30", server.Value("SELECT d.DS_NEW_VALUE FROM CUS_CUSTOMER_REQUEST_DETAIL d JOIN CUS_CUSTOMER_REQUEST r ON r.ID_CUSTOMER_REQUEST = d.ID_CUSTOMER_REQUEST WHERE r.ID_CUSTOMER = 7 AND d.DS_OLD_VALUE = '08:00'"));
        }

        [Fact]
        public void ASupervisorApprovesAChangeRequestAndTheBackEndHasTheApproval()
        {
            // A back end of its own: the approval takes the request out of the other tests' lists.
            using (var backEnd = new BackEndServer())
            {
                DeviceSession device = DeviceOf("selin", "boss", out string[] logIn, backEnd);

                string screen = device.Run(logIn, "item rcvDashboardItem 4", "item rcvCustomerUpdateRequest 0", "click btnApprove", "screen");
                device.Run(logIn, Send);

                Assert.Contains("toast: The request is approved.", screen);
                Assert.Equal(1005L, backEnd.Value("SELECT ID_TSM FROM CUS_CUSTOMER_REQUEST WHERE ID_CUSTOMER_REQUEST = 1 AND ID_TSM_APPROVAL_STATUS = 1"));
            }
        }

        /// <summary>The part of the screen text from the last `screen` on.</summary>
        static string LastScreen(string output) => output.Substring(output.LastIndexOf("activity: ", StringComparison.Ordinal));

        [Fact]
        public void TheVisitListShowsTheCustomersOfTheChosenDayAndList()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 0", "item spCustomerVisitDay 2", "screen",
                "click rbManager", "screen");

            string tuesday = screen.Substring(0, screen.LastIndexOf("activity: ", StringComparison.Ordinal));
            Assert.Contains("\"2 \\ Migros Ticaret A.S. - Migros M\"", tuesday);
            Assert.Contains("\"4 \\ Kardesler Gida Ltd. - Kardesler\"", tuesday);
            Assert.DoesNotContain("Yildiz Bakkal", tuesday);
            Assert.Contains("\"8 \\ Moda Gida Ltd. - Moda Bakkal\"", LastScreen(screen));
        }

        [Fact]
        public void TheCustomerCardShowsTheCustomerAndItsVisitButtons()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(YildizCard, "screen");

            Assert.Contains("activity: CustomerInfoActivity", screen);
            Assert.Contains("tvCustomerId TextView \"3 \\ ERP-0003\"", screen);
            Assert.Contains("tvCustomerTitle TextView \"Yildiz Gida Ltd. \\ Yildiz Bakkal\"", screen);
            Assert.Contains("btnStartVisit Button \"Start visit\"", screen);
        }

        [Fact]
        public void AVisitStartsOnlyNearTheCustomer()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            string far = device.Run(YildizCard, "gps 41.2 29.3", "click btnStartVisit", "screen");
            Assert.Contains("You are too far from the customer to start the visit.", far);
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_VISIT WHERE DT_VISIT_END IS NULL"));

            string near = device.Run(YildizCard, "gps 41.05 29.012", "click btnStartVisit", "screen");
            Assert.Contains("txvItem TextView \"Finish visit\"", near);
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_VISIT WHERE ID_CUSTOMER = 3 AND DT_VISIT_END IS NULL"));
        }

        [Fact]
        public void AContactIsAddedEditedDeletedAndSent()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(YildizCard, "click llCustomerContacts", "menu action_add",
                "type edt_Phone +90 212 555 7777", "type edt_Comment Warehouse", "click btnSave",
                "click btnEditContact:1", "type edt_Comment Warehouse desk", "click btnSave",
                "click btnDeleteContact", "click positive", "screen", "back", "back", "back", Send);

            Assert.Contains("tvComment TextView \"Warehouse desk\"", screen);
            Assert.DoesNotContain("\"Owner\"", screen);
            Assert.Equal("Warehouse desk", server.Value("SELECT DS_COMMENT FROM CUS_CUSTOMER_TELEPHONE WHERE DS_TELEPHONE = '+90 212 555 7777' AND VALID = 1"));
            Assert.Equal(0L, server.Value("SELECT VALID FROM CUS_CUSTOMER_TELEPHONE WHERE ID_CUSTOMER_TELEPHONE = 4"));
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM CUS_CUSTOMER_TELEPHONE WHERE VR_FL_SENT = 0"));
        }

        [Fact]
        public void ASavedNoteShowsOnTheCustomerCard()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(YildizCard, "click llCustomerNotes", "type edtCustomerNote Closed on Sundays.",
                "click btnCustomerNotesSave", "screen");

            Assert.Contains("activity: CustomerInfoActivity", LastScreen(screen));
            Assert.Contains("tvCustomerNote TextView \"Closed on Sundays.\"", screen);
        }

        [Fact]
        public void TheRoutesOfTheCustomerShowTheirScheduleAndDriver()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(YildizCard, "click llCustomerRoutes", "screen");

            Assert.Contains("activity: RoutesActivity", screen);
            Assert.Contains("text_view_route TextView \"R01 Besiktas\"", screen);
            Assert.Contains("text_view_driver TextView \"Ahmet Yilmaz\"", screen);
        }

        [Fact]
        public void AChangedRequestIsShownInItsDetailAndSent()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 4", "item rcvCustomerUpdateRequest 0", "click btnEdit",
                "type edtCustomerTitle Yildiz Gida Ticaret Ltd.", "click btnSaveInfo", "screen", "back", "back", Send);

            Assert.Contains("tvNewValue TextView \"Yildiz Gida Ticaret Ltd.\"", screen);
            Assert.Equal("Yildiz Gida Ticaret Ltd.", server.Value("SELECT DS_NEW_VALUE FROM CUS_CUSTOMER_REQUEST_DETAIL WHERE ID_CUSTOMER_REQUEST = 1 AND ID_REQUEST_ATTRIBUTE = 1"));
            Assert.Equal(1L, server.Value("SELECT VALID FROM CUS_CUSTOMER_REQUEST WHERE ID_CUSTOMER_REQUEST = 1"));
        }

        [Fact]
        public void AVisitFromTheVisitPlanFinishesWithTheChosenNoSaleReason()
        {
            // A back end of its own: the sent visit of today marks Yildiz Bakkal visited at the next receive.
            using (var backEnd = new BackEndServer())
            {
                string screen = DeviceSession.Received(backEnd, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 0", "click rbVP", "item rcvCustomerVisitsList 2",
                    "gps 41.05 29.012", "click btnStartVisit", SurveyAndFinishScreen, "click FinalizeVisitActivity_btnFinalizeVisit", "screen",
                    "click positive", "item FinalizeVisitActivity_spnNoSalesReason 3", "click FinalizeVisitActivity_btnFinalizeVisit",
                    "click positive", "screen", Send);

                Assert.Contains("message: Select the reason why there was no sale.", screen);
                Assert.Contains("toast: The visit is finished.", screen);
                Assert.Equal(3L, backEnd.Value("SELECT ID_NO_SALES_REASON FROM PDA_VISIT WHERE ID_CUSTOMER = 3 AND DT_VISIT_END IS NOT NULL ORDER BY DT_VISIT_END DESC"));
            }
        }

        [Fact]
        public void AFinishedVisitNotYetSentIsContinuedWithTheSameVisitButton()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(YildizCard, "gps 41.05 29.012", "click btnStartVisit", SurveyAndFinishScreen,
                "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive",
                "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "click btnStartVisit", "screen", "click positive");

            Assert.Contains("positive: Continue with the same visit", screen);
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_VISIT WHERE ID_CUSTOMER = 3 AND VR_FL_SENT = 0"));
        }

        [Fact]
        public void APostponedVisitFromOtherRoutesStaysOpen()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 0", "click rbManager", "item rcvCustomerVisitsList 1",
                "gps 40.985 29.027", "click btnStartVisit", "item rcvDashboardItem 0", "screen", "click positive",
                "click FinalizeVisitActivity_btnPostponeVisit", "click rbManager", "item rcvCustomerVisitsList 1", "click positive", "screen");

            Assert.Contains("FinalizeVisitActivity_tvCustomerTitle TextView \"Moda Gida Ltd. \\ Moda Bakkal\"", screen);
            Assert.Contains("6 items, item 0 selected", screen);
            Assert.StartsWith("activity: MainActivity", LastScreen(screen));
            Assert.Contains("txvItem TextView \"Finish visit\"", LastScreen(screen));
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_VISIT WHERE ID_CUSTOMER = 8 AND DT_VISIT_END IS NULL"));
        }

        [Fact]
        public void TheDayIsFinishedOnceItsVisitIsSentAndThenTheMenuHides()
        {
            // A back end of its own: the day's visit is sent before the day can be finished.
            using (var backEnd = new BackEndServer())
            {
                string screen = DeviceOf("ahmet", "1234", out string[] logIn, backEnd).Run(logIn, "item rcvDashboardItem 0", "menu mnuFinishDay", "back",
                    "item rcvDashboardItem 0", "item rcvCustomerVisitsList 2", "gps 41.05 29.012", "click btnStartVisit", SurveyAndFinishScreen,
                    "item FinalizeVisitActivity_spnNoSalesReason 1", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive", Send, "back", "back",
                    "item rcvDashboardItem 0", "menu mnuFinishDay", "click positive", "screen", "click positive", "item rcvDashboardItem 0", "screen");

                Assert.Contains("error: no menu item 'mnuFinishDay' on the screen", screen);
                Assert.Contains("message: The day is finished.", screen);
                Assert.DoesNotContain("mnuFinishDay", LastScreen(screen));
                Assert.Equal(1L, DeviceSession.Local("SELECT FL_DAY_FINISHED FROM CUS_AGENT"));
            }
        }

        [Fact]
        public void ThePickedLocationGoesIntoTheChangeRequest()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 4", "item rcvCustomerUpdateRequest 0", "click btnEdit",
                "click llCustomerLocation", "gps 0 0", "click btnSave", "screen", "gps 41.0521 29.0141", "click btnSave", "click positive",
                "click btnSaveInfo", "screen", "click btnEdit", "click btnSaveInfo");

            Assert.Contains("marker \"Customer location\" 41.05,29.012", screen);
            Assert.Contains("toast: The location is not changed.", screen);
            Assert.Contains("TextView \"41,0521 / 29,0141\"", LastScreen(screen));
            Assert.Equal("41,0521", DeviceSession.Local("SELECT DS_NEW_VALUE FROM CUS_CUSTOMER_REQUEST_DETAIL WHERE ID_CUSTOMER_REQUEST = 1 AND ID_REQUEST_ATTRIBUTE = 15"));
            // Saved again without a new pick, the requested location is still to be sent.
            Assert.Equal(0L, DeviceSession.Local("SELECT VR_FL_SENT FROM CUS_CUSTOMER_REQUEST_DETAIL WHERE ID_CUSTOMER_REQUEST = 1 AND ID_REQUEST_ATTRIBUTE = 15"));
        }

        [Fact]
        public void TheVisitMapShowsTheCustomersOfTheListAsMarkers()
        {
            string screen = DeviceSession.Received(server, "ahmet", "1234").Run(LogIn, "item rcvDashboardItem 0", "click ibSwitchMap", "screen");

            Assert.Contains("googleMapView MapView", screen);
            Assert.Contains("marker \"Yildiz Bakkal\" 41.05,29.012", screen);
            Assert.Contains("marker \"Sahil Bufe\" 41.077,29.044", screen);
            Assert.Equal(6, screen.Split("marker \"").Length - 1);
        }
    }
}
