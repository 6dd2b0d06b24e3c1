// Replacement of the app's back end: the data transfer. The server keeps the app's own tables (the library's
// SfaDb script) beside its own; the data set of a user is every row of those tables, a table with an ID_USER
// column giving only the rows of the user and of the users under them in the hierarchy (PDA_VISIT: the user's
// own), the days and members of activities those of these users' activities, a document's lines those of its documents
// in the set, the other routes those of the plans not of these users. What the device sends is stored
// in the same tables: a row the device had replaces the server's, a row it made gets a new id of the server,
// and the rows that refer to it follow that id.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Server
{
    public partial class Store
    {
        const string ClientSchemaMarker = "-- @client-schema";

        /// <summary>The app's tables and their columns, as its schema script creates them.</summary>
        static readonly Lazy<Dictionary<string, List<string>>> clientTables = new Lazy<Dictionary<string, List<string>>>(ReadClientTables);

        static string ClientSchema => DbUtils.SfaDb.SchemaScript;

        static Dictionary<string, List<string>> ReadClientTables()
        {
            var tables = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                using (SqliteCommand command = Command(connection, ClientSchema))
                    command.ExecuteNonQuery();
                foreach (string table in TablesOf(connection))
                    tables[table] = ColumnsOf(connection, table);
            }
            return tables;
        }

        static List<string> TablesOf(SqliteConnection connection)
        {
            var tables = new List<string>();
            using (SqliteCommand command = Command(connection, "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'"))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    tables.Add(reader.GetString(0));
            return tables;
        }

        static List<string> ColumnsOf(SqliteConnection connection, string table)
        {
            var columns = new List<string>();
            using (SqliteCommand command = Command(connection, "SELECT name FROM pragma_table_info(@table)", ("@table", table)))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    columns.Add(reader.GetString(0));
            return columns;
        }

        /// <summary>
        /// Creates the app's tables that the server lacks, and adds the app's columns to the server's
        /// own tables of the same name (SEC_USER).
        /// </summary>
        static void CreateClientTables(SqliteConnection connection)
        {
            using (SqliteCommand command = Command(connection, Regex.Replace(ClientSchema, @"CREATE TABLE (?!IF NOT EXISTS)", "CREATE TABLE IF NOT EXISTS ")))
                command.ExecuteNonQuery();
            foreach (KeyValuePair<string, List<string>> table in clientTables.Value)
            {
                List<string> existing = ColumnsOf(connection, table.Key);
                foreach (string column in table.Value.Where(c => !existing.Contains(c, StringComparer.OrdinalIgnoreCase)))
                    using (SqliteCommand command = Command(connection, $"ALTER TABLE {table.Key} ADD COLUMN {column}"))
                        command.ExecuteNonQuery();
            }
        }

        /// <summary>The user of a token given at login; null for an unknown token.</summary>
        public long? UserOfToken(string token)
        {
            if (string.IsNullOrEmpty(token))
                return null;
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, "SELECT ID_USER FROM SEC_TOKEN WHERE DS_TOKEN = @token", ("@token", token)))
                return command.ExecuteScalar() is long idUser ? idUser : (long?)null;
        }

        static bool DeletesUserData(SqliteConnection connection, long idUser)
        {
            using (SqliteCommand command = Command(connection, "SELECT FL_DELETE_USER_DATA FROM SEC_USER WHERE ID_USER = @user", ("@user", idUser)))
                return Convert.ToInt64(command.ExecuteScalar() ?? 0L) == 1;
        }

        /// <summary>The user and the users under them: those of the user's hierarchy and the ones below it, and the agents of their routes.</summary>
        const string Team = "SELECT @user UNION SELECT * FROM (WITH RECURSIVE UNDER (ID_HIERARCHY) AS (SELECT ID_HIERARCHY FROM SEC_USER WHERE ID_USER = @user"
            + " UNION SELECT h.ID_HIERARCHY FROM ORG_HIERARCHY h JOIN UNDER u ON h.ID_PARENT = u.ID_HIERARCHY)"
            + " SELECT ID_USER FROM SEC_USER WHERE ID_HIERARCHY IN UNDER UNION SELECT a.ID_USER FROM CUS_AGENT a JOIN CUS_ROUTE r ON r.ID_ROUTE = a.ID_ROUTE WHERE r.ID_HIERARCHY IN UNDER)";

        /// <summary>The condition of the table's rows that the user's data set holds.</summary>
        static string DataSetRows(string table, List<string> columns)
        {
            if (table == "TSM_ACTIVITY_DATE" || table == "TSM_ACTIVITY_MEMBER")
                return $"ID_ACTIVITY IN (SELECT ID_ACTIVITY FROM TSM_ACTIVITY WHERE ID_USER IN ({Team}))";
            if (table == "CUS_OTHER_ROUTE")
                return $"ID_VISIT_PLAN NOT IN (SELECT p.ID_VISIT_PLAN FROM CUS_VISIT_PLAN p JOIN CUS_AGENT a ON a.ID_AGENT = p.ID_AGENT WHERE a.ID_USER IN ({Team}))";
            // A document's lines (a table named on from the document's, holding its key: its first column) come only with it.
            string document = columns.Contains("ID_USER", StringComparer.OrdinalIgnoreCase) ? null : clientTables.Value.Keys.FirstOrDefault(t => table.StartsWith(t + "_")
                && columns.Contains(clientTables.Value[t][0], StringComparer.OrdinalIgnoreCase) && DataSetRows(t, clientTables.Value[t]) != "1 = 1");
            if (document != null)
                return $"{clientTables.Value[document][0]} IN (SELECT {clientTables.Value[document][0]} FROM {document} WHERE {DataSetRows(document, clientTables.Value[document])})";
            if (table == "SEC_USER" || !columns.Contains("ID_USER", StringComparer.OrdinalIgnoreCase))
                return "1 = 1";
            return table == "PDA_VISIT" ? "ID_USER = @user" : $"ID_USER IN ({Team})";
        }

        static string KeyColumn(SqliteConnection connection, string table)
        {
            using (SqliteCommand command = Command(connection, "SELECT name FROM pragma_table_info(@table) WHERE pk = 1", ("@table", table)))
                return command.ExecuteScalar() as string;
        }

        public TransferToMobileDeviceResult TransferToMobileDevice(TransferToMobileDeviceRequest request, long idUser)
        {
            using (SqliteConnection connection = Open())
            {
                if ((request.IdUser.HasValue && request.IdUser != idUser) || DeletesUserData(connection, idUser))
                    return new TransferToMobileDeviceResult { IsDeleteUserDataNow = true, ErrorMessage = "The data on the device belong to another user." };

                NewVersionInfo version = NewVersion(connection);
                if (version.IsMandatory && version.LatestVersion != request.AppVersion)
                    return new TransferToMobileDeviceResult { IsVersionUpgradeNeeded = true, ErrorMessage = $"Version {version.LatestVersion} must be installed." };

                var data = new Dictionary<string, List<Dictionary<string, object>>>();
                foreach (KeyValuePair<string, List<string>> table in clientTables.Value)
                {
                    List<string> columns = ColumnsOf(connection, table.Key).Intersect(table.Value, StringComparer.OrdinalIgnoreCase).ToList();
                    var rows = new List<Dictionary<string, object>>();
                    using (SqliteCommand command = Command(connection, $"SELECT {string.Join(", ", columns)} FROM {table.Key} WHERE " + DataSetRows(table.Key, columns), ("@user", idUser)))
                    using (SqliteDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            rows.Add(row);
                        }
                    data[table.Key] = rows;
                }
                // The rows up to each table's highest id are on the device after this receive (see Had).
                List<(string Table, string Key)> keyed = clientTables.Value.Keys.Select(t => (t, KeyColumn(connection, t))).Where(t => t.Item2 != null).ToList();
                lock (writeLock)
                    using (SqliteCommand command = Command(connection, "BEGIN; " + string.Concat(keyed.Select((t, i) => $"INSERT OR REPLACE INTO SRV_RECEIVED (ID_USER, DS_TABLE, ID_MAX) SELECT @user, @t{i}, MAX({t.Key}) FROM {t.Table}; ")) + "COMMIT;",
                        keyed.Select((t, i) => ("@t" + i, (object)t.Table)).Append(("@user", idUser)).ToArray()))
                        command.ExecuteNonQuery();
                return new TransferToMobileDeviceResult { ResponseData = data, IsFreshData = true, DataPreparationDateDescription = DateTime.Now.ToString("g", CultureInfo.InvariantCulture) };
            }
        }

        /// <summary>
        /// Stores the rows the device sent, as sent; one result per row. The first pass gives the rows the device
        /// made their ids of the server, the second stores every row again with the ids it refers to mapped.
        /// </summary>
        public List<TransferToBackEndResult> TransferToBackEnd(TransferToBackEndRequest request, long idUser)
        {
            var results = new List<TransferToBackEndResult>();
            lock (writeLock)
                using (SqliteConnection connection = Open())
                using (SqliteTransaction transaction = connection.BeginTransaction())
                {
                    bool deleteUserData = DeletesUserData(connection, idUser);
                    Dictionary<string, string> keys = clientTables.Value.Keys.ToDictionary(t => t, t => KeyColumn(connection, t), StringComparer.OrdinalIgnoreCase);
                    for (int pass = 0; pass < 2; pass++)
                    {
                        results.Clear();
                        foreach (KeyValuePair<string, List<Dictionary<string, object>>> table in request.Tables ?? new Dictionary<string, List<Dictionary<string, object>>>())
                        {
                            bool known = clientTables.Value.ContainsKey(table.Key);
                            List<string> columns = known ? ColumnsOf(connection, table.Key) : new List<string>();
                            string key = known ? keys[table.Key] : null;
                            foreach (Dictionary<string, object> row in table.Value)
                            {
                                var result = new TransferToBackEndResult { TableName = table.Key, FriendlyName = table.Key, UniqueKey = RowKey(connection, table.Key, row), IsDeleteUserDataNow = deleteUserData };
                                try
                                {
                                    if (!known)
                                        throw new InvalidOperationException($"Unknown table {table.Key}.");
                                    var stored = new Dictionary<string, object>(row) { ["VR_FL_SENT"] = 1 };
                                    foreach (string column in row.Keys.Where(c => c != key && row[c] != null))
                                        if (ParentOf(keys, table.Key, column) is string parent)
                                            stored[column] = ServerId(connection, idUser, parent, row[column]) ?? row[column];
                                    object deviceId = key != null && row.TryGetValue(key, out object id) ? id : null;
                                    object serverId = deviceId == null ? null : ServerId(connection, idUser, table.Key, deviceId);
                                    bool made = deviceId != null && serverId == null && !Had(connection, idUser, table.Key, key, deviceId);
                                    if (key != null && deviceId != null)
                                        stored[key] = made ? null : serverId ?? deviceId;
                                    List<string> names = stored.Keys.Where(k => columns.Contains(k, StringComparer.OrdinalIgnoreCase)).ToList();
                                    using (SqliteCommand command = Command(connection,
                                        $"INSERT OR REPLACE INTO {table.Key} ({string.Join(", ", names)}) VALUES ({string.Join(", ", names.Select((n, i) => "@p" + i))})",
                                        names.Select((n, i) => ("@p" + i, stored[n])).ToArray()))
                                        command.ExecuteNonQuery();
                                    if (made)
                                        using (SqliteCommand command = Command(connection, "INSERT INTO SRV_ROW_MAP (ID_USER, DS_TABLE, ID_DEVICE, ID_SERVER) VALUES (@user, @table, @device, last_insert_rowid())",
                                            ("@user", idUser), ("@table", table.Key), ("@device", deviceId)))
                                            command.ExecuteNonQuery();
                                    result.IsSuccess = !deleteUserData;
                                }
                                catch (Exception ex) when (ex is SqliteException || ex is InvalidOperationException)
                                {
                                    result.ErrorMessage = ex.Message;
                                }
                                results.Add(result);
                            }
                        }
                    }
                    transaction.Commit();
                }
            return results;
        }

        /// <summary>The table a column refers to: the one whose key it is, of the same prefix when there are more.</summary>
        static string ParentOf(Dictionary<string, string> keys, string table, string column)
        {
            List<string> parents = keys.Where(k => k.Key != table && column.Equals(k.Value, StringComparison.OrdinalIgnoreCase)).Select(k => k.Key).ToList();
            return parents.FirstOrDefault(p => p.Split('_')[0] == table.Split('_')[0]) ?? parents.FirstOrDefault();
        }

        /// <summary>The id the server gave a row the user's device made; null when the device did not make it.</summary>
        static object ServerId(SqliteConnection connection, long idUser, string table, object deviceId)
        {
            using (SqliteCommand command = Command(connection, "SELECT ID_SERVER FROM SRV_ROW_MAP WHERE ID_USER = @user AND DS_TABLE = @table AND ID_DEVICE = @device",
                ("@user", idUser), ("@table", table), ("@device", deviceId)))
                return command.ExecuteScalar();
        }

        /// <summary>Whether the row was on the user's device: in the user's data set and there at the last receive.</summary>
        static bool Had(SqliteConnection connection, long idUser, string table, string key, object id)
        {
            using (SqliteCommand command = Command(connection,
                $"SELECT EXISTS (SELECT 1 FROM {table} WHERE {key} = @id AND {key} <= (SELECT ID_MAX FROM SRV_RECEIVED WHERE ID_USER = @user AND DS_TABLE = @table) AND {DataSetRows(table, ColumnsOf(connection, table))})",
                ("@id", id), ("@user", idUser), ("@table", table)))
                return Convert.ToInt64(command.ExecuteScalar()) == 1;
        }

        /// <summary>The row's DS_UNIQUE_KEY, else the value of the table's key column.</summary>
        static string RowKey(SqliteConnection connection, string table, Dictionary<string, object> row)
        {
            if (row.TryGetValue("DS_UNIQUE_KEY", out object key) && key != null)
                return Convert.ToString(key, CultureInfo.InvariantCulture);
            return KeyColumn(connection, table) is string column && row.TryGetValue(column, out key) ? Convert.ToString(key, CultureInfo.InvariantCulture) : null;
        }

        public string GetServerTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public TransferToBackEndResult TransferPhotoToBackEnd(TransferPhotoToBackEndRequest request)
        {
            lock (writeLock)
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = Command(connection,
                    "INSERT OR REPLACE INTO SRV_PHOTO (DS_UNIQUE_KEY, ID_PHOTO_TYPE, BL_PHOTO, DT_RECEIVED) VALUES (@key, @type, @photo, @now)",
                    ("@key", request.UniqueKey), ("@type", (int)request.PhotoType), ("@photo", request.Photo), ("@now", Now)))
                {
                    if (request.Photo == null || request.Photo.Length == 0)
                        return new TransferToBackEndResult { FriendlyName = request.PhotoType.ToString(), UniqueKey = request.UniqueKey, ErrorMessage = "The photo is empty." };
                    command.ExecuteNonQuery();
                    return new TransferToBackEndResult { FriendlyName = request.PhotoType.ToString(), UniqueKey = request.UniqueKey, IsSuccess = true };
                }
        }

        public TransferPhotoToMobileDeviceResult TransferPhotoToMobileDevice(TransferPhotoToMobileDeviceRequest request)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, "SELECT BL_PHOTO FROM SRV_PHOTO WHERE DS_UNIQUE_KEY = @key", ("@key", request.UniqueKey)))
                return command.ExecuteScalar() is byte[] photo
                    ? new TransferPhotoToMobileDeviceResult { Photo = photo }
                    : new TransferPhotoToMobileDeviceResult { ErrorMessage = $"No photo {request.UniqueKey}." };
        }

        static NewVersionInfo NewVersion(SqliteConnection connection)
        {
            using (SqliteCommand command = Command(connection, "SELECT DS_VERSION, DS_RELEASE_DATE, DS_CHANGE_LOG, FL_MANDATORY, DS_URL FROM SRV_APP_VERSION ORDER BY DS_RELEASE_DATE DESC LIMIT 1"))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    return new NewVersionInfo { ErrorMessage = "No version is published." };
                return new NewVersionInfo
                {
                    LatestVersion = reader.GetString(0),
                    ReleaseDate = reader.GetString(1),
                    ChangeLog = reader.IsDBNull(2) ? null : reader.GetString(2),
                    IsMandatory = reader.GetInt64(3) == 1,
                    Url = reader.IsDBNull(4) ? null : reader.GetString(4)
                };
            }
        }

        public NewVersionInfo GetNewVersionInfo()
        {
            using (SqliteConnection connection = Open())
                return NewVersion(connection);
        }

        public bool UploadDataFile(UploadDataFileRequest request, long idUser)
        {
            lock (writeLock)
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = Command(connection,
                    "INSERT INTO SRV_DATA_FILE (ID_USER, DS_NOTE, DS_FILE_NAME, BL_DATA, DT_RECEIVED) VALUES (@user, @note, @name, @data, @now)",
                    ("@user", idUser), ("@note", request.Note), ("@name", request.FileName), ("@data", request.Data), ("@now", Now)))
                    return request.Data != null && command.ExecuteNonQuery() == 1;
        }
    }
}
