using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using meltenex.pep.stdlib;
using meltenex.pep.stdlib.Logger;
using Microsoft.Data.Sqlite;
using Xunit;

namespace ZenviRo.Tests.StdLib
{
    [Collection("device")]
    public class LogTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void WriteStoresAnUnsentEntry()
        {
            int before = Log.GetDirtyEntriesCount;
            Log.Write("Application Started.");
            Log.Write(Severity.Warning, new InvalidOperationException("boom \"quoted\"\n"));

            Assert.Equal(before + 2, Log.GetDirtyEntriesCount);
            using (var cmd = new SqliteConnection(Database.ConnectionString))
            {
                cmd.Open();
                var select = cmd.CreateCommand();
                select.CommandText = "SELECT severity, kind, message FROM log_entry ORDER BY id DESC LIMIT 1";
                using (var rdr = select.ExecuteReader())
                {
                    Assert.True(rdr.Read());
                    Assert.Equal("Warning", rdr.GetString(0));
                    Assert.Equal("exception", rdr.GetString(1));
                    Assert.StartsWith("boom", rdr.GetString(2));
                }
            }
        }

        [Fact]
        public async Task SendPostsThePackageAndOnlyASuccessClearsTheEntries()
        {
            Log.Write("to be sent");
            int dirty = Log.GetDirtyEntriesCount;

            // Nobody listens: the entries stay unsent.
            Common.Http.LogUrl = $"http://127.0.0.1:{FreePort()}/log/";
            await Common.Http.SendAsync();
            Assert.Equal(dirty, Log.GetDirtyEntriesCount);

            using (var listener = new HttpListener())
            {
                int port = FreePort();
                listener.Prefixes.Add($"http://127.0.0.1:{port}/log/");
                listener.Start();
                Common.Http.LogUrl = $"http://127.0.0.1:{port}/log/";
                Task send = Common.Http.SendAsync();
                HttpListenerContext context = await listener.GetContextAsync();
                string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 200;
                context.Response.Close();
                await send;

                Assert.Contains("to be sent", body);
                Assert.Equal(0, Log.GetDirtyEntriesCount);
            }
            Common.Http.LogUrl = null;
        }

        [Fact]
        public void AnOlderStoreIsUpgraded()
        {
            Log.Write("init");
            using (var old = new SqliteConnection(Database.ConnectionString))
            {
                old.Open();
                var cmd = old.CreateCommand();
                cmd.CommandText = "DROP TABLE outbox; CREATE TABLE outbox (id INTEGER PRIMARY KEY AUTOINCREMENT, created TEXT NOT NULL, payload TEXT, status INTEGER NOT NULL DEFAULT 0); PRAGMA user_version=100000;";
                cmd.ExecuteNonQuery();
            }

            using (SqliteConnection upgraded = Database.Instance.GetConnection())
            {
                var cmd = upgraded.CreateCommand();
                cmd.CommandText = "PRAGMA user_version;";
                Assert.Equal(101000L, (long)cmd.ExecuteScalar());
                cmd.CommandText = "SELECT COUNT(*) FROM pragma_table_info('outbox') WHERE name = 'sent';";
                Assert.Equal(1L, (long)cmd.ExecuteScalar());
            }
        }
    }
}
