using meltenex.pep.stdlib;
using meltenex.pep.stdlib.Logger;
using meltenex.pep.stdlib.Properties;
using Common;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;

namespace meltenex.pep.stdlib
{
    class Database
    {
        /// <summary>
        /// One SQL statement from the definition resource with its designation. Ver and Description
        /// are set only by the four-argument constructor and stay null otherwise.
        /// </summary>
        public class Command
        {
            public enum Designation
            {
                Dummy,
                CreateDatabase,
                UpgradeDatabase,
                ComposeJsonPackage,
                WriteException,
                WriteEvent,
                SaveToOutbox,
                GetUnsentEntries,
                SetPackageStatus,
                TruncatePackagePayload,
                DeleteSentEntries
            }

            public Designation CommandName { get; private set; }
            public string CommandText { get; private set; }
            public Version Ver { get; private set; }
            public string Description { get; private set; }

            private Command() { }
            public Command(Designation cmdName, string commandText, Version version, string description) : this(cmdName, commandText)
            {
                Ver = version;
                Description = description;
            }
            public Command(Designation cmdName, string commandText)
            {
                this.CommandName = cmdName;
                this.CommandText = commandText;
            }

            /// <summary>
            /// Builds a new instance on every read. Its text is a SELECT that only returns a
            /// message string, so running it yields that row instead of a statement error.
            /// </summary>
            internal static Command Dummy
            {
                get
                {
                    return new Command(Designation.Dummy, @"SELECT 'Incorrect sql command definition was parsed. Unknown command was replaced by the dummy';");
                }
            }

            /// <summary>
            /// Matching ignores case, so "createdatabase" gives CreateDatabase. A null, empty or
            /// unknown name falls back to Dummy rather than throwing.
            /// </summary>
            public static Designation Parse(string commandName)
            {
                if (Enum.TryParse(commandName, true, out Designation commandIndex))
                    return commandIndex;

                return Designation.Dummy;
            }

            public override string ToString()
            {
                return this.CommandName.ToString();
            }

            /// <summary>
            /// Holds at most one command per designation, because the dictionary key is the
            /// designation itself.
            /// </summary>
            public class Collection
            {
                private readonly Dictionary<Designation, Command> _sqlCommands = new Dictionary<Designation, Command>();
                
                public void Add(Command cmd)
                {
                    // Dictionary.Add throws ArgumentException when the designation is already
                    // present.
                    _sqlCommands.Add(cmd.CommandName, cmd);
                }

                /// <summary>
                /// An unknown name returns Dummy. A valid name whose command was never added throws
                /// KeyNotFoundException from the dictionary lookup.
                /// </summary>
                public Command Get(string name)
                {
                    if (Enum.TryParse(name, true, out Designation commandIndex))
                        return _sqlCommands[commandIndex];

                    return Command.Dummy;
                }

                /// <summary>
                /// Unlike Get, there is no fallback here: an absent designation throws
                /// KeyNotFoundException.
                /// </summary>
                public Command this[Designation cmdName] => _sqlCommands[cmdName];

                public void Clear()
                {
                    _sqlCommands.Clear();
                }

                public int Count => _sqlCommands.Count;

                internal bool Contains(Designation commandName)
                {
                    return _sqlCommands.ContainsKey(commandName);
                }
            }

        }

        /// <summary>
        /// Element and attribute names expected in the definition XML: a root stdlib element with
        /// path attributes, then ddl script and dml cmd elements.
        /// </summary>
        private static class stdlib
        {
            public static string Tag => "stdlib";
            public static string basedir => "basedir";
            public static string subdir => "subdir";
            public static string filename => "filename";

            public static class ddl
            {
                public static string Tag => "ddl";

                public static class script
                {
                    public static string Tag => "script";
                    public static string name => "name";
                    public static string version => "version";
                    public static string description => "description";
                }
            }

            public static class dml
            {
                public static string Tag => "dml";

                public static class cmd
                {
                    public static string Tag => "cmd";
                    public static string name => "name";
                    public static string version => "version";
                    public static string description => "description";
                }
            }
        }

        /// <summary>
        /// Path parts read from the XML root attributes; ValidatePath replaces blank ones with
        /// defaults.
        /// </summary>
        private string _baseDir;
        private string _subDir;
        private string _fileName;

        /// <summary>
        /// Lazy defers the constructor, and with it the XML load and the connection open, until
        /// Instance is first read. The default Lazy mode runs that factory only once across
        /// threads.
        /// </summary>
        private static readonly Lazy<Database> _instance = new Lazy<Database>(() => new Database());
        internal static Database Instance => _instance.Value;
        /// <summary>
        /// Set only by the constructor, so ConnectionString gives "Data Source=" followed by
        /// nothing until Instance has been built.
        /// </summary>
        internal static string FullPath { get; private set; }
        internal static string ConnectionString => "Data Source=" + FullPath;
        internal SqliteConnection DbConnection { get; private set; }

        /// <summary>
        /// Static and filled only by the constructor. A second Database construction would repeat
        /// every Add and throw on the duplicate keys.
        /// </summary>
        public static readonly Command.Collection DDL = new Command.Collection();
        public static readonly Command.Collection DML = new Command.Collection();

        internal Database()
        {
            try
            {
                // An XmlException or IOException is only shown as a warning. Construction still
                // goes on to resolve the path and open the database, possibly with empty
                // collections.
                using (var read = XmlReader.Create(new StringReader(Resources.STDLIB_DEFINITION)))
                {
                    // Without a stdlib root element, no commands are read and all three path parts
                    // fall back to defaults.
                    if (read.ReadToFollowing(stdlib.Tag))
                    {
                        _baseDir = read.GetAttribute(stdlib.basedir);
                        _subDir = read.GetAttribute(stdlib.subdir);
                        _fileName = read.GetAttribute(stdlib.filename);

                        // read DDL commands
                        if (read.ReadToFollowing(stdlib.ddl.script.Tag))
                            do
                            {
                                // A missing or unrecognised name attribute makes this script a
                                // Dummy command.
                                var name = Command.Parse(read.GetAttribute(stdlib.ddl.script.name));
                                // The version attribute is the packed integer form, so "102003"
                                // reads as 1.2.3. Non-numeric text gives an empty Version.
                                var version = new Version().Convert(read.GetAttribute(stdlib.ddl.script.version));
                                var description = read.GetAttribute(stdlib.ddl.script.description);
                                // The element's text content becomes the SQL text.
                                var commandText = read.ReadString();
                                Database.DDL.Add(new Command(name, commandText, version, description));
                            }
                            while (read.ReadToNextSibling(stdlib.ddl.script.Tag));

                        // read DML commands
                        if (read.ReadToFollowing(stdlib.dml.cmd.Tag))
                            do
                            {
                                var name = Command.Parse(read.GetAttribute(stdlib.dml.cmd.name));
                                var version = new Version().Convert(read.GetAttribute(stdlib.dml.cmd.version));
                                var description = read.GetAttribute(stdlib.dml.cmd.description);
                                var commandText = read.ReadString();

                                Database.DML.Add(new Command(name, commandText, version, description));
                            }
                            while (read.ReadToNextSibling(stdlib.dml.cmd.Tag));
                    }
                }
            }
            catch (XmlException ex)
            {
                Message.Show(ex.Message, "StdLib: Warning");
            }
            catch (IOException ex)
            {
                Message.Show(ex.Message, "StdLib: Warning");
            }

            // This order matters: XML attributes must be known before the path is built, and
            // GetConnection needs FullPath and the DDL scripts.
            FullPath = ValidatePath();
            DbConnection = GetConnection();
        }

        /// <summary>
        /// Combines base directory, subdirectory and file name, filling each blank part from the
        /// defaults, and makes sure the folder exists. On any exception it retries once with
        /// explicitDefaults, which replaces all three parts, even non-blank ones.
        /// </summary>
        private string ValidatePath(bool explicitDefaults = false)
        {
            string path = null;

            try
            {
                if (explicitDefaults || string.IsNullOrWhiteSpace(_baseDir))
                {
                    _baseDir = StdLibMain.AppDataDirectory;
                }

                if (explicitDefaults || string.IsNullOrWhiteSpace(_subDir))
                {
                    _subDir = Resources.SubDir;
                }

                if (explicitDefaults || string.IsNullOrWhiteSpace(_fileName))
                {
                    _fileName = Resources.LogDataFile;
                }
                // For example, base "/data", sub "logs" and file "x.db" give "/data/logs/x.db".
                path = System.IO.Path.Combine(_baseDir, _subDir, _fileName);

                // SQLite creates a missing database file but not missing parent folders, so the
                // folder is created here first.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            }
            catch (Exception e)
            {
                // Only the first failure retries; a failure with defaults is shown and not retried
                // again.
                if (!explicitDefaults)
                    return ValidatePath(true);

                Message.Show(e.Message, "StdLib: Warning");
            }

            // Null if the defaults attempt failed before Combine. Otherwise it is the combined
            // path, even when the folder could not be created.
            return path;
        }

        internal SqliteConnection GetConnection()
        {
            var dbConnection = new SqliteConnection(ConnectionString);

            try
            {
                dbConnection.Open();

                using (SqliteCommand cmd = dbConnection.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA user_version;";
                    // SQLite returns user_version as an Int64. It is 0 for a file that has never
                    // been stamped.
                    long currentUserVersion = (long)cmd.ExecuteScalar();
                    var currentVer = new Version().Convert(currentUserVersion);

                    // Example: stored 101000 reads as 1.1.0. A CreateDatabase version of 1.2.0 is
                    // greater, so the database is upgraded and stamped 102000. A stored value of
                    // 102000 skips this block.
                    if (Database.DDL[Command.Designation.CreateDatabase].Ver > currentVer)
                    {
                        // A positive stored version means an earlier schema exists; zero means a
                        // fresh file.
                        if (currentVer.ToLong() > 0)
                        {
                            // try upgrade from previous version
                            cmd.CommandText = Database.DDL[Command.Designation.UpgradeDatabase].CommandText;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // try create new database
                            cmd.CommandText = Database.DDL[Command.Designation.CreateDatabase].CommandText;
                            cmd.ExecuteNonQuery();
                        }

                        // Stamping the target version stops the next open from running the scripts
                        // again.
                        cmd.CommandText = $"PRAGMA user_version={Database.DDL[Command.Designation.CreateDatabase].Ver.ToLong()};";
                        cmd.ExecuteNonQuery();
                    }

                    // Refreshes the query planner statistics on every open, whether or not the
                    // schema changed.
                    cmd.CommandText = @"ANALYZE;";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                Message.Show(ex.Message, "StdLib: Warning");
            }
            catch (Exception ex)
            {
                Message.Show(ex.Message, "StdLib: Warning");
            }

            // The connection is returned even when opening or a schema step failed; the failure
            // was only shown as a warning.
            return dbConnection;
        }
    }

    static class SqliteExtensions
    {
        internal static SqliteParameter AddWithValueEx(this SqliteParameterCollection instance, string parameterName, object value)
        {
            // A null value is bound as DBNull.Value, so the parameter carries SQL NULL.
            var param = new SqliteParameter(parameterName, value ?? DBNull.Value);
            instance.Add(param);

            return param;
        }

        /// <summary>
        /// Returns one string per compile option the SQLite build reports, or an empty list if the
        /// query fails.
        /// </summary>
        internal static List<string> GetCompileOptions(this SqliteConnection instance)
        {
            var result = new List<string>();
            using (SqliteCommand cmd = instance.CreateCommand($"PRAGMA compile_options;"))
            {

                try
                {
                    using (SqliteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            result.Add(rdr.GetString(0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Severity.Handled, ex, cmd);
                }
            }
            return result;
        }

        internal static void Vacuum(this SqliteConnection instance)
        {
            using (SqliteCommand cmd = instance.CreateCommand($"VACUUM;"))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(SqliteException ex)
                {
                    Log.Write(Severity.Handled, ex, cmd);
                }
                catch (Exception ex)
                {
                    Log.Write(Severity.Handled, ex, cmd);
                }
            }
        }

        /// <summary>
        /// last_insert_rowid is tracked per connection, so this must run on the connection that did
        /// the insert. It returns 0 on failure or when nothing has been inserted.
        /// </summary>
        internal static long GetLastInsertedRowId(this SqliteConnection instance)
        {
            using (SqliteCommand cmd = instance.CreateCommand($"SELECT last_insert_rowid();"))
            {

                try
                {
                    return (long) cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    Log.Write(Severity.Handled, ex, cmd);
                }
            }
            return 0;
        }
    

        internal static SqliteCommand CreateCommand(this SqliteConnection instance, string cmdText)
        {
            var command = instance.CreateCommand();
            command.CommandText = cmdText;

            return command;
        }

        internal static SqliteCommand CreateCommand(this SqliteConnection instance, Database.Command command)
        {
            var cmd = instance.CreateCommand();
            cmd.CommandText = command.CommandText;

            return cmd;
        }

        /// <summary>
        /// DDL is searched first, so a designation present in both collections uses the DDL text. A
        /// designation in neither throws KeyNotFoundException from the DML indexer.
        /// </summary>
        internal static SqliteCommand CreateCommand(this SqliteConnection instance, Database.Command.Designation commandName)
        {
            if (Database.DDL.Contains(commandName))
                return instance.CreateCommand(Database.DDL[commandName].CommandText);

            return instance.CreateCommand(Database.DML[commandName].CommandText);
        }
    }
}
