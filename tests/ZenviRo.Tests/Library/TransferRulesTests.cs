using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using SEC;
using Xunit;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Server;

namespace ZenviRo.Tests.Library
{
    /// <summary>The rules the receive and the send rest on, on both sides.</summary>
    [Collection("device")]
    public class TransferRulesTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        /// <summary>
        /// One BackEndServer serves the whole class; the constructor runs again for each test.
        /// </summary>
        public TransferRulesTests(BackEndServer server)
        {
            this.server = server;
            Global.Context = new Android.App.Activity();
        }

        [Fact]
        public void ADocumentsLinesGoWithIt()
        {
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            DeviceSession.Local("INSERT INTO ACC_CASH_ORDER (ID_CASH_ORDER, MT_AMOUNT_RECEIVED, VR_FL_SENT) VALUES (1, 600, 0)");
            // The line has no sent flag of its own and must travel because its order is unsent.
            DeviceSession.Local("INSERT INTO ACC_CASH_ORDER_DETAIL (ID_CASH_ORDER_DETAIL, ID_CASH_ORDER, DS_INVOICE_NUMBER) VALUES (1, 1, 'INV-600')");
            // The receive's delete scripts run before the send; the unsent order and its line must
            // survive them.
            DatabaseManager.ExecuteSfaDbDeleteTableScripts(false);
            Global.Parameters.WebServiceUrl = server.Url;
            // The token comes straight from the store, without an HTTP login.
            Global.Parameters.LoggedInToken = new Store(server.DatabasePath).Login(new LoginRequest { Username = "ahmet", Password = "1234" }).Token;

            // The send's results mark the rows sent, so nothing unsent remains.
            DataManager.UpdateSentData(DataTransferService.TransferToBackEnd().Result);

            Assert.False(DataManager.IsDatabaseContainsUnsentData());
            Assert.Equal(600.0, server.Value("SELECT o.MT_AMOUNT_RECEIVED FROM ACC_CASH_ORDER_DETAIL d JOIN ACC_CASH_ORDER o ON o.ID_CASH_ORDER = d.ID_CASH_ORDER WHERE d.DS_INVOICE_NUMBER = 'INV-600'"));
        }

        [Fact]
        public void APostponedOrderStaysUntilItIsReleased()
        {
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            // FL_POSTPONED = 1 keeps the order out of the unsent count although VR_FL_SENT is 0.
            DeviceSession.Local("INSERT INTO ORD_ORDER (ID_ORDER, DS_UNIQUE_KEY, FL_POSTPONED, VR_FL_SENT) VALUES (1, 'o-1', 1, 0)");
            DeviceSession.Local("INSERT INTO ORD_ORDER_DETAIL (ID_ORDER_DETAIL, ID_ORDER, DS_UNIQUE_KEY, VR_FL_SENT) VALUES (1, 1, 'od-1', 0)");
            Assert.False(DataManager.IsDatabaseContainsUnsentData());

            DeviceSession.Local("UPDATE ORD_ORDER SET FL_POSTPONED = 0");
            Assert.True(DataManager.IsDatabaseContainsUnsentData());
        }

        [Fact]
        public void ANewDeviceRowNeverReplacesAnother()
        {
            // ahmet's device numbers its new activity 4, maria's certification on the server; its day follows it.
            var activity = new Dictionary<string, object> { ["ID_ACTIVITY"] = 4L, ["ID_USER"] = 1001L, ["DS_COMMENT"] = "Made by ahmet", ["DS_UNIQUE_KEY"] = "a-new" };
            var date = new Dictionary<string, object> { ["ID_ACTIVITY_DATE"] = 4L, ["ID_ACTIVITY"] = 4L, ["DS_UNIQUE_KEY"] = "d-new" };
            // The day refers to the activity by the device's number, which the server already uses
            // for another row.
            var request = new TransferToBackEndRequest { Tables = new() { ["TSM_ACTIVITY_DATE"] = new() { date }, ["TSM_ACTIVITY"] = new() { activity } } };
            var store = new Store(server.DatabasePath);
            Assert.All(store.TransferToBackEnd(request, 1001), r => Assert.True(r.IsSuccess));
            // The same request is sent twice; the count of 1 below shows the repeat adds no second
            // pair.
            store.TransferToBackEnd(request, 1001);

            // Row 4 on the server is still maria's.
            Assert.Equal("Certification of Ahmet", server.Value("SELECT DS_COMMENT FROM TSM_ACTIVITY WHERE ID_ACTIVITY = 4"));
            // The new activity and its day are stored under other ids and still joined.
            Assert.Equal(1L, server.Value("SELECT COUNT(*) FROM TSM_ACTIVITY a JOIN TSM_ACTIVITY_DATE d ON d.ID_ACTIVITY = a.ID_ACTIVITY WHERE a.DS_UNIQUE_KEY = 'a-new' AND d.DS_UNIQUE_KEY = 'd-new'"));
        }

        [Fact]
        public void ALineComesOnlyWithItsDocumentAndASendNeverReplacesAnotherUsersRow()
        {
            // A back end of its own: ahmet's send adds an answer line.
            using (var backEnd = new BackEndServer())
            {
                var store = new Store(backEnd.DatabasePath);
                Dictionary<string, List<Dictionary<string, object>>> data = store.TransferToMobileDevice(new TransferToMobileDeviceRequest { IdUser = 1001, AppVersion = "1.0.0" }, 1001).ResponseData;
                // The user receives a line or photo only with its document, so maria's 9003 is in
                // neither list.
                Assert.DoesNotContain(data["SUR_RESULT_DETAIL"], d => d["ID_RESULT"] is 9003L);
                Assert.DoesNotContain(data["SUR_RESULT_DETAIL_PHOTO"], p => p["ID_RESULT_DETAIL"] is 9003L);

                // ahmet's device numbers its new line on after the lines it has: 9003, maria's line on the server.
                var line = new Dictionary<string, object> { ["ID_RESULT_DETAIL"] = 9003L, ["ID_RESULT"] = 9001L, ["ID_QUESTION"] = 201L, ["DS_UNIQUE_KEY"] = "rd-new" };
                store.TransferToBackEnd(new TransferToBackEndRequest { Tables = new() { ["SUR_RESULT_DETAIL"] = new() { line } } }, 1001);

                // Server row 9003 keeps its own key; the device's line is stored under another id,
                // still under result 9001.
                Assert.Equal("past-result-detail-9003", backEnd.Value("SELECT DS_UNIQUE_KEY FROM SUR_RESULT_DETAIL WHERE ID_RESULT_DETAIL = 9003"));
                Assert.Equal(9001L, backEnd.Value("SELECT ID_RESULT FROM SUR_RESULT_DETAIL WHERE DS_UNIQUE_KEY = 'rd-new'"));
            }
        }

        [Fact]
        public void ASupervisorsDataSetHoldsTheTeamsRows()
        {
            TransferToMobileDeviceResult result = new Store(server.DatabasePath).TransferToMobileDevice(new TransferToMobileDeviceRequest { IdUser = 1005, AppVersion = "1.0.0" }, 1005);
            // Supervisor 1005 gets the agent rows of 1001, 1002 and their own; sorted so server
            // order does not matter.
            Assert.Equal(new object[] { 1001L, 1002L, 1005L }, result.ResponseData["CUS_AGENT"].Select(a => a["ID_USER"]).OrderBy(u => u));
        }

        [Fact]
        public void AReceiveEmptiesTheTablesButKeepsWhatWasNotSent()
        {
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            DeviceSession.Local("INSERT INTO CUS_CUSTOMER_NOTE (ID_CUSTOMER_NOTE, ID_CUSTOMER, DS_NOTE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES (1, 1, 'changed here', 'note-1', 0)");
            DeviceSession.Local("INSERT INTO CUS_CUSTOMER_NOTE (ID_CUSTOMER_NOTE, ID_CUSTOMER, DS_NOTE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES (2, 2, 'sent before', 'note-2', 1)");
            DeviceSession.Local("INSERT INTO SEC_USER (ID_USER, DS_USER) VALUES (1, 'old')");
            Assert.True(DataManager.IsDatabaseContainsUnsentData());

            // Before a receive, the unsent note-1 is kept while the sent note-2 and every SEC_USER
            // row are deleted.
            DatabaseManager.ExecuteSfaDbDeleteTableScripts(false);
            // The unknown column and the unknown table must be skipped without raising
            // DataProcessingError.
            var row = new Dictionary<string, object> { ["ID_CUSTOMER_NOTE"] = 1L, ["ID_CUSTOMER"] = 1L, ["DS_NOTE"] = "server's copy", ["DS_UNIQUE_KEY"] = "note-1", ["VR_FL_SENT"] = 1L, ["NOT_A_COLUMN"] = "x" };
            var data = new Dictionary<string, List<Dictionary<string, object>>> { ["CUS_CUSTOMER_NOTE"] = new List<Dictionary<string, object>> { row }, ["NOT_A_TABLE"] = new List<Dictionary<string, object>> { row } };
            string error = null;
            var processor = new DataProcessor(data);
            processor.DataProcessingError += (s, e) => error = e;
            processor.ProcessDataAsync().Wait();

            Assert.Null(error);
            // The device's unsent text wins over the server's copy of the same row.
            Assert.Equal("changed here", DeviceSession.Local("SELECT DS_NOTE FROM CUS_CUSTOMER_NOTE WHERE ID_CUSTOMER_NOTE = 1"));
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM CUS_CUSTOMER_NOTE WHERE ID_CUSTOMER_NOTE = 2"));
            Assert.Equal(0L, DeviceSession.Local("SELECT COUNT(*) FROM SEC_USER"));

            // A failed result leaves the row unsent; only a success clears it.
            DataManager.UpdateSentData(new List<TransferToBackEndResult>
            {
                new TransferToBackEndResult { TableName = "CUS_CUSTOMER_NOTE", UniqueKey = "note-1", IsSuccess = false }
            });
            Assert.True(DataManager.IsDatabaseContainsUnsentData());
            DataManager.UpdateSentData(new List<TransferToBackEndResult>
            {
                new TransferToBackEndResult { TableName = "CUS_CUSTOMER_NOTE", UniqueKey = "note-1", IsSuccess = true }
            });
            Assert.False(DataManager.IsDatabaseContainsUnsentData());
        }

        [Fact]
        public void TheDataSetGivesAUserOnlyTheirRowsAndNoPasswords()
        {
            using (var client = new HttpClient())
            {
                // Goes through HTTP with the token in a "Token" header.
                string Post(string call, object body, string token = null)
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, server.Url + call) { Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json") };
                    if (token != null)
                        request.Headers.Add("Token", token);
                    return client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
                }

                LoginResult login = JsonConvert.DeserializeObject<LoginResult>(Post("Login", new LoginRequest { Username = "maria", Password = "pass" }));
                var result = JsonConvert.DeserializeObject<TransferToMobileDeviceResult>(
                    Post("TransferToMobileDevice", new TransferToMobileDeviceRequest { IdUser = login.IdUser, AppVersion = "1.0.0" }, login.Token));

                List<Dictionary<string, object>> agents = result.ResponseData["CUS_AGENT"];
                Assert.NotEmpty(agents);
                // maria (1002) gets only her own agent rows but every user, none with DS_PASSWORD.
                Assert.All(agents, a => Assert.Equal(1002L, a["ID_USER"]));
                Assert.True(result.ResponseData["SEC_USER"].Count > 1);
                Assert.DoesNotContain(result.ResponseData["SEC_USER"], u => u.ContainsKey("DS_PASSWORD"));

                // maria's token asking for user 1001's data gets no data and the order to delete
                // the user's data.
                var other = JsonConvert.DeserializeObject<TransferToMobileDeviceResult>(
                    Post("TransferToMobileDevice", new TransferToMobileDeviceRequest { IdUser = 1001, AppVersion = "1.0.0" }, login.Token));
                Assert.True(other.IsDeleteUserDataNow);
                Assert.Null(other.ResponseData);
            }
        }
    
        [Fact]
        public void AnEntityIsStoredUnderItsColumnsAndReadBackWithItsTypes()
        {
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            // Property names map to upper snake-case columns, a trailing digit kept on its word:
            // IdCategory3 → ID_CATEGORY3.
            Assert.Equal("ID_CATEGORY3", DbMapper.ColumnOf("IdCategory3"));
            Assert.Equal("PDA_VISIT", PDA.Visit.TableName);

            var start = new System.DateTime(2026, 3, 4, 9, 15, 30);
            var visit = new PDA.Visit { IdCustomer = 3, DtVisitStart = start, MtLatitudeStart = 41.043m, FlExclusiveGps = true, VrFlSent = false, DsUniqueKey = "v-1" };
            Assert.True(visit.Save());
            // Save assigns the new row's IdVisit.
            Assert.NotNull(visit.IdVisit);

            PDA.Visit read = PDA.Visit.GetInstance(visit.IdVisit);
            Assert.Equal(3, read.IdCustomer);
            // Dates, decimals and booleans read back unchanged, and the unset DtVisitEnd reads
            // back null.
            Assert.Equal(start, read.DtVisitStart);
            Assert.Equal(41.043m, read.MtLatitudeStart);
            Assert.True(read.FlExclusiveGps);
            Assert.False(read.VrFlSent);
            Assert.Null(read.DtVisitEnd);
            Assert.Equal(1L, DeviceSession.Local("SELECT COUNT(*) FROM PDA_VISIT WHERE VR_FL_SENT = 0 AND ID_CUSTOMER = 3"));
        }
    }
}
