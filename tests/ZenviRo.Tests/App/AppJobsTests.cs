using System;
using System.IO;
using System.Linq;
using Xunit;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Tests.App
{
    /// <summary>
    /// The app's jobs as its user does them on the device console, against the back end started in-process.
    /// </summary>
    [Collection("device")]
    public class AppJobsTests : IClassFixture<BackEndServer>
    {
        /// <summary>
        /// xUnit makes one server per class and shares it among its tests. A test that changes
        /// back-end rows others read starts a server of its own.
        /// </summary>
        readonly BackEndServer server;

        public AppJobsTests(BackEndServer server) => this.server = server;

        static readonly string[] LogIn = { "type txtUsername ahmet", "type txtPassword 1234", "click btnLogin" };

        static readonly string[] Receive = { "click rdbGetData", "click btnSync" };

        static readonly string[] Send = { "click rdbSendData", "click btnSync" };

        /// <summary>
        /// SQLite gives COUNT(*) as a boxed long, so it is unboxed as long. The int-literal asserts
        /// then compare as long.
        /// </summary>
        static long LocalCount(string sql) => (long)DeviceSession.Local(sql);

        [Fact]
        public void StartShowsTheLoginFormOverNewDatabases()
        {
            // A start with no commands but "screen" shows the login form, and it has to have
            // created both local databases already.
            string screen = new DeviceSession(server.Url).Run("screen");

            Assert.Contains("activity: LoginActivity", screen);
            Assert.Contains("txtUsername EditText", screen);
            Assert.Contains("txtPassword EditText", screen);
            Assert.Contains("btnLogin Button \"Log in\"", screen);
            Assert.Contains("txvAppVersion TextView \"v1.0.0\"", screen);
            Assert.True(File.Exists(DbUtils.SfaDb.FilePath));
            Assert.True(File.Exists(DbUtils.PhotoDb.FilePath));
        }

        [Fact]
        public void ClearingTheUserDataEmptiesTheDatabase()
        {
            // Received gives a device that has already logged in and done the first receive for
            // this user.
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");
            Assert.True(DatabaseManager.DoesTextDataExist());

            device.Run("menu ClearDatabaseMenu", "click positive");

            Assert.False(DatabaseManager.DoesTextDataExist());
            Assert.Equal(0, LocalCount("SELECT COUNT(*) FROM CUS_CUSTOMER"));
        }

        [Fact]
        public void TheSavedWebServiceUrlIsReadBackAfterARestart()
        {
            var device = new DeviceSession(null);
            device.Run("menu WebServiceUrlMenu", "type txtWebServiceUrl " + server.Url, "click btnSaveWebServiceUrl");

            string screen = device.Run("menu WebServiceUrlMenu", "screen");

            Assert.Contains($"txtWebServiceUrl EditText \"{server.Url}\"", screen);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndTakesANewUserToTheFirstReceive()
        {
            // The wrong password stays on the login form. The second try succeeds, and a user with
            // no local data goes on to SyncActivity.
            string screen = new DeviceSession(server.Url).Run(
                "type txtUsername ahmet", "type txtPassword bad", "click btnLogin",
                "type txtPassword 1234", "click btnLogin", "screen");

            Assert.Contains("toast: Wrong password.", screen);
            Assert.Contains("activity: SyncActivity", screen);
        }

        [Fact]
        public void TheFirstReceiveFillsTheLocalTablesAndLeadsHome()
        {
            string screen = new DeviceSession(server.Url).Run(LogIn, Receive, "screen", "back", "screen");

            Assert.Contains("TextView \"Data received.\"", screen);
            Assert.Equal((long)server.Value("SELECT COUNT(*) FROM CUS_CUSTOMER"), LocalCount("SELECT COUNT(*) FROM CUS_CUSTOMER"));
            Assert.Equal(1, LocalCount("SELECT COUNT(*) FROM SEC_USER WHERE DS_USER = 'ahmet'"));
            // The output holds two screen dumps, so only the part from the last "activity: " is
            // checked.
            Assert.StartsWith("activity: MainActivity", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
        }

        [Fact]
        public void ASendTakesTheChangedNoteToTheBackEnd()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            // Item 1 of the left menu opens the sync screen. Send then chooses sending and starts
            // it.
            device.Run(LogIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0", "click llCustomerNotes",
                "type edtCustomerNote Shelf moved to aisle 3.", "click btnCustomerNotesSave", "back", "back",
                "item recyclerViewLeft 1", Send);

            Assert.Equal("Shelf moved to aisle 3.", server.Value("SELECT DS_NOTE FROM CUS_CUSTOMER_NOTE WHERE ID_CUSTOMER = 1"));
            // VR_FL_SENT = 0 marks rows still to be sent, so none may be left after the send.
            Assert.Equal(0, LocalCount("SELECT COUNT(*) FROM CUS_CUSTOMER_NOTE WHERE VR_FL_SENT = 0"));
        }

        [Fact]
        public void AStoppedBackEndGivesTheConnectionErrorItem()
        {
            // A server of its own, because this test stops it, and stopping the shared one would
            // break the other tests.
            var backEnd = new BackEndServer();
            DeviceSession device = DeviceSession.Received(backEnd, "ahmet", "1234");

            // Run takes strings, string arrays and actions in one list. The cast makes the method
            // group an action, which then runs between the commands: after the sync screen opens,
            // before the receive.
            string screen = device.Run(LogIn, "item recyclerViewLeft 1", (Action)backEnd.Dispose, Receive, "screen");

            Assert.Contains("TextView \"Error in the connection to the server:", screen);
            Assert.Contains("activity: SyncActivity", screen);
            // A failed receive has to leave the local data in place.
            Assert.True(DatabaseManager.DoesTextDataExist());
        }

        [Fact]
        public void TheHomeScreenShowsTheUserTilesAboutAndLogsOut()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            string[] services = null;
            // The services are read right after login, while the user is logged in.
            string screen = device.Run(LogIn, (Action)(() => services = StandIn.Device.Services.Select(s => s.GetType().Name).ToArray()),
                "screen", "item rcvDashboardItem 11", "screen", "back", "item recyclerViewLeft 2", "click positive", "screen");

            Assert.Contains("KeepAliveService", services);

            Assert.Contains("txvItem TextView \"Visits\"", screen);
            Assert.Contains("TextView \"Tasks\"", screen);
            Assert.Contains("\"Log out\"", screen);
            Assert.Contains("version 1.0.0", screen);
            Assert.Contains("activity: (none)", screen);
            // The next Run starts over on the login form after the logout.
            Assert.Contains("activity: LoginActivity", device.Run("screen"));
        }
    
        [Fact]
        public void AStartedVisitTurnsTheHomeScreenToTheCustomerTiles()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            // The fix is given before the visit starts, since a visit starts only near the
            // customer.
            string screen = device.Run(LogIn, "item rcvDashboardItem 0", "item rcvCustomerVisitsList 0",
                "gps 41.043 29.007", "click btnStartVisit", "screen");

            Assert.StartsWith("activity: MainActivity", screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal)));
            Assert.Contains("txvItem TextView \"Finish visit\"", screen);
            Assert.Contains("TextView \"Order\"", screen);
            Assert.Equal(1, LocalCount("SELECT COUNT(*) FROM PDA_VISIT WHERE ID_CUSTOMER = 1 AND DT_VISIT_END IS NULL"));
        }
    
        [Fact]
        public void ARefusedTokenAsksForTheLoginAgain()
        {
            DeviceSession device = DeviceSession.Received(server, "ahmet", "1234");

            // A token the back end never issued must be refused. The dialog leads back to a login
            // with the user name filled in, and the receive then succeeds.
            string screen = device.Run(LogIn, "item recyclerViewLeft 1",
                (Action)(() => ZenviRo.Droid.Library.Global.Parameters.LoggedInToken = "expired"), Receive, "screen",
                "click positive", "type edtPassword 1234", "click btnLogin", Receive, "screen");

            Assert.Contains("edtUsername EditText \"ahmet\"", screen);
            Assert.Contains("TextView \"Data received.\"", screen);
        }
    }
}
