using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using ZenviRo.Server;

namespace ZenviRo.Tests
{
    /// <summary>
    /// The back-end replacement, started in-process on a free loopback port over a fresh copy of its seed.
    /// </summary>
    public sealed class BackEndServer : IDisposable
    {
        readonly WebApplication app;

        public BackEndServer()
        {
            Port = FreePort();
            DatabasePath = Path.Combine(Path.GetTempPath(), "zenviro-server-" + Guid.NewGuid().ToString("N") + ".db3");
            app = BackEnd.Create(Port, DatabasePath);
            app.StartAsync().GetAwaiter().GetResult();
        }

        public int Port { get; }
        public string DatabasePath { get; }
        public string Url => $"http://127.0.0.1:{Port}/";

        /// <summary>The first value that the query answers from the back end's database.</summary>
        public object Value(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + DatabasePath))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
