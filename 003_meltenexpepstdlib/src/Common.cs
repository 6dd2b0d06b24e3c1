using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using meltenex.pep.stdlib;
using meltenex.pep.stdlib.Properties;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace Common
{
    /// <summary>
    /// The operating system the library runs on.
    /// </summary>
    public static class HostOS
    {
        /// <summary>
        /// The name is always reported as Android; only the runtime's OS description and
        /// architecture in brackets come from the device.
        /// </summary>
        public static new string ToString() => $"Android ({RuntimeInformation.OSDescription}, {RuntimeInformation.OSArchitecture})";
    }

    /// <summary>
    /// The Android application context the library works in.
    /// </summary>
    public class AndroidContext
    {
        public Android.Content.Context Context => Android.App.Application.Context;
    }

    /// <summary>
    /// Sends the log store's unsent entries, as one JSON package, to the log URL.
    /// </summary>
    public static class Http
    {
        const int PackageSent = 1;
        const int PackageFailed = 2;

        /// <summary>
        /// One client serves every send. After 30 seconds a hanging post is cancelled, and the
        /// catch below counts that as a failed package.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// Where packages are posted; with none set, entries stay unsent.
        /// </summary>
        public static string LogUrl { get; set; }

        public static async Task SendAsync()
        {
            if (string.IsNullOrWhiteSpace(LogUrl))
                return;

            Database db = Database.Instance;
            long packageId;
            string payload;
            // Reading the entries and saving the package share one lock. An entry that Log writes
            // meanwhile waits, so it can't land between the read and the lastId the package
            // records.
            lock (db)
            {
                var entries = new List<object>();
                long lastId = 0;
                using (SqliteCommand cmd = db.DbConnection.CreateCommand(Database.Command.Designation.ComposeJsonPackage))
                using (SqliteDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        lastId = rdr.GetInt64(0);
                        entries.Add(new JObject(
                            new JProperty("Id", lastId),
                            new JProperty("Created", rdr.GetString(1)),
                            new JProperty("Severity", rdr.GetString(2)),
                            new JProperty("Message", rdr.IsDBNull(3) ? null : rdr.GetString(3)),
                            new JProperty("Payload", new JRaw(rdr.IsDBNull(4) ? "null" : rdr.GetString(4)))));
                    }
                }
                // With nothing unsent, no package row is made and nothing is posted.
                if (entries.Count == 0)
                    return;

                string identity;
                // A failing identity lookup doesn't stop the package; it goes out with a null
                // Identity.
                try
                {
                    identity = HostIdentity.HID.GetIdentity();
                }
                catch (Exception ex)
                {
                    Beholder.Trace(ex);
                    identity = null;
                }

                payload = Beholder.Instance.SerializeObjects("package", new { Identity = identity, HostOS = HostOS.ToString(), Beholder.Instance.SysInfo }, entries);
                using (SqliteCommand cmd = db.DbConnection.CreateCommand(Database.Command.Designation.SaveToOutbox))
                {
                    cmd.Parameters.AddWithValueEx("@created", DateTime.Now.ToString(Resources.DATE_FORMAT));
                    cmd.Parameters.AddWithValueEx("@payload", payload);
                    cmd.Parameters.AddWithValueEx("@lastId", lastId);
                    cmd.ExecuteNonQuery();
                }
                // The row id is read under the same lock as the insert, so no other insert on this
                // connection can come between them.
                packageId = db.DbConnection.GetLastInsertedRowId();
            }

            // The post runs outside the lock, so writing log entries is never held up for the
            // length of a request.
            bool sent;
            try
            {
                // A response with a non-success status counts as a failure, the same as a thrown
                // exception.
                using (var content = new StringContent(payload, Encoding.UTF8, "application/json"))
                using (HttpResponseMessage response = await client.PostAsync(LogUrl, content).ConfigureAwait(false))
                    sent = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Beholder.Trace(ex);
                sent = false;
            }

            lock (db)
            {
                using (SqliteCommand cmd = db.DbConnection.CreateCommand(Database.Command.Designation.SetPackageStatus))
                {
                    cmd.Parameters.AddWithValueEx("@id", packageId);
                    cmd.Parameters.AddWithValueEx("@status", sent ? PackageSent : PackageFailed);
                    cmd.Parameters.AddWithValueEx("@sent", sent ? DateTime.Now.ToString(Resources.DATE_FORMAT) : null);
                    cmd.ExecuteNonQuery();
                }
                // A failed package's entries go into the next package, so its payload is not kept either.
                using (SqliteCommand cmd = db.DbConnection.CreateCommand(Database.Command.Designation.TruncatePackagePayload))
                {
                    cmd.Parameters.AddWithValueEx("@id", packageId);
                    cmd.ExecuteNonQuery();
                }
                // Entries are deleted only after a successful post. After a failure they stay
                // unsent for the next call.
                if (sent)
                    using (SqliteCommand cmd = db.DbConnection.CreateCommand(Database.Command.Designation.DeleteSentEntries))
                        cmd.ExecuteNonQuery();
            }
        }
    }
}
