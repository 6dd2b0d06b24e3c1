using System;
using Microsoft.Data.Sqlite;

namespace meltenex.pep.stdlib.Logger
{
    /// <summary>
    /// Entries store these names as text through ToString, so renaming a member changes what is
    /// stored and sent.
    /// </summary>
    public enum Severity
    {
        Info,
        Handled,
        Warning,
        Error,
        Fatal
    }

    /// <summary>
    /// Writes events and exceptions into the local log store; Common.Http sends them later. The
    /// first use starts the library.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Runs once, before any member of Log is first used. StdLibMain is created before the
        /// library is initialised.
        /// </summary>
        static Log()
        {
            _ = StdLibMain.Instance;
            Beholder.Instance.InitLibrary();
        }

        /// <summary>
        /// Gives the host's context (user, screen...) that goes with every entry.
        /// </summary>
        public static Func<object[]> GlobalContextProvider { get; set; }

        public static void Write(string message)
        {
            // An event has no other object, so its message is also its payload.
            WriteEntry(Database.Command.Designation.WriteEvent, Severity.Info, message, message);
        }

        public static void Write(Severity severity, Exception exception)
        {
            Write(severity, exception, null);
        }

        public static void Write(Severity severity, Exception exception, object context)
        {
            // A null exception is written with a null message.
            WriteEntry(Database.Command.Designation.WriteException, severity, exception?.Message, exception, context);
        }

        internal static void WriteUnhandled(Exception exception, kv info = null)
        {
            Write(Severity.Fatal, exception, info);
        }

        /// <summary>
        /// Entries written and not yet sent.
        /// </summary>
        public static int GetDirtyEntriesCount
        {
            // Counts by reading every unsent row, so the cost grows with the number of unsent
            // entries.
            get
            {
                lock (Database.Instance)
                    using (SqliteCommand cmd = Database.Instance.DbConnection.CreateCommand(Database.Command.Designation.GetUnsentEntries))
                    using (SqliteDataReader rdr = cmd.ExecuteReader())
                    {
                        int count = 0;
                        while (rdr.Read())
                            count++;
                        return count;
                    }
            }
        }

        static void WriteEntry(Database.Command.Designation designation, Severity severity, string message, params object[] objects)
        {
            try
            {
                object[] globalContext = null;
                try
                {
                    // A throwing provider costs only the global context; the entry is still
                    // written.
                    globalContext = GlobalContextProvider?.Invoke();
                }
                catch (Exception ex)
                {
                    Beholder.Trace(ex);
                }

                // With a global context the payload is a two-element array: this entry's objects,
                // then the context.
                string payload = Beholder.Instance.SerializeObjects(severity.ToString(), globalContext is null ? objects : new object[] { objects, globalContext });

                // This lock is the one Http.SendAsync takes, so a write never interleaves with
                // composing or closing a package.
                lock (Database.Instance)
                    using (SqliteCommand cmd = Database.Instance.DbConnection.CreateCommand(designation))
                    {
                        cmd.Parameters.AddWithValueEx("@created", DateTime.Now.ToString(Properties.Resources.DATE_FORMAT));
                        cmd.Parameters.AddWithValueEx("@severity", severity.ToString());
                        cmd.Parameters.AddWithValueEx("@message", message);
                        cmd.Parameters.AddWithValueEx("@payload", payload);
                        cmd.ExecuteNonQuery();
                    }
            }
            catch (Exception ex)
            {
                // The log store itself failed: there is nowhere left to write to.
                Beholder.Trace(ex);
            }
        }
    }
}
