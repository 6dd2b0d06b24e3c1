using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using SEC;
using Xunit;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Tests.Library
{
    /// <summary>The rules the receive and the send rest on, on both sides.</summary>
    [Collection("device")]
    public class TransferRulesTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public TransferRulesTests(BackEndServer server)
        {
            this.server = server;
            Global.Context = new Android.App.Activity();
        }

        static object Value(string sql)
        {
            using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand(sql))
                return command.ExecuteScalar();
        }

        [Fact]
        public void AReceiveEmptiesTheTablesButKeepsWhatWasNotSent()
        {
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            Value("INSERT INTO CUS_CUSTOMER_NOTE (ID_CUSTOMER_NOTE, ID_CUSTOMER, DS_NOTE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES (1, 1, 'changed here', 'note-1', 0)");
            Value("INSERT INTO CUS_CUSTOMER_NOTE (ID_CUSTOMER_NOTE, ID_CUSTOMER, DS_NOTE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES (2, 2, 'sent before', 'note-2', 1)");
            Value("INSERT INTO SEC_USER (ID_USER, DS_USER) VALUES (1, 'old')");
            Assert.True(DataManager.IsDatabaseContainsUnsentData());

            DatabaseManager.ExecuteSfaDbDeleteTableScripts(false);
            var row = new Dictionary<string, object> { ["ID_CUSTOMER_NOTE"] = 1L, ["ID_CUSTOMER"] = 1L, ["DS_NOTE"] = "server's copy", ["DS_UNIQUE_KEY"] = "note-1", ["VR_FL_SENT"] = 1L, ["NOT_A_COLUMN"] = "x" };
            var data = new Dictionary<string, List<Dictionary<string, object>>> { ["CUS_CUSTOMER_NOTE"] = new List<Dictionary<string, object>> { row }, ["NOT_A_TABLE"] = new List<Dictionary<string, object>> { row } };
            string error = null;
            var processor = new DataProcessor(data);
            processor.DataProcessingError += (s, e) => error = e;
            processor.ProcessDataAsync().Wait();

            Assert.Null(error);
            Assert.Equal("changed here", Value("SELECT DS_NOTE FROM CUS_CUSTOMER_NOTE WHERE ID_CUSTOMER_NOTE = 1"));
            Assert.Equal(0L, Value("SELECT COUNT(*) FROM CUS_CUSTOMER_NOTE WHERE ID_CUSTOMER_NOTE = 2"));
            Assert.Equal(0L, Value("SELECT COUNT(*) FROM SEC_USER"));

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
                Assert.All(agents, a => Assert.Equal(1002L, a["ID_USER"]));
                Assert.True(result.ResponseData["SEC_USER"].Count > 1);
                Assert.DoesNotContain(result.ResponseData["SEC_USER"], u => u.ContainsKey("DS_PASSWORD"));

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
            Assert.Equal("ID_CATEGORY3", DbMapper.ColumnOf("IdCategory3"));
            Assert.Equal("PDA_VISIT", PDA.Visit.TableName);

            var start = new System.DateTime(2026, 3, 4, 9, 15, 30);
            var visit = new PDA.Visit { IdCustomer = 3, DtVisitStart = start, MtLatitudeStart = 41.043m, FlExclusiveGps = true, VrFlSent = false, DsUniqueKey = "v-1" };
            Assert.True(visit.Save());
            Assert.NotNull(visit.IdVisit);

            PDA.Visit read = PDA.Visit.GetInstance(visit.IdVisit);
            Assert.Equal(3, read.IdCustomer);
            Assert.Equal(start, read.DtVisitStart);
            Assert.Equal(41.043m, read.MtLatitudeStart);
            Assert.True(read.FlExclusiveGps);
            Assert.False(read.VrFlSent);
            Assert.Null(read.DtVisitEnd);
            Assert.Equal(1L, Value("SELECT COUNT(*) FROM PDA_VISIT WHERE VR_FL_SENT = 0 AND ID_CUSTOMER = 3"));
        }
    }
}
