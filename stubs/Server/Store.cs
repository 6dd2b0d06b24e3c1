// Replacement of the app's back end: its data and the rules of each call.
using System;
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;
using SEC;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Server
{
    public partial class Store
    {
        readonly string connectionString;
        readonly object writeLock = new object();

        public Store(string databasePath)
        {
            connectionString = "Data Source=" + databasePath;
            if (File.Exists(databasePath))
                return;
            // The seed's first part is the server's own tables; the app's tables come next, then their rows.
            string seed = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "seed.sql"));
            int clientRows = seed.IndexOf(ClientSchemaMarker, StringComparison.Ordinal);
            using (SqliteConnection connection = Open())
            {
                using (SqliteCommand command = Command(connection, seed.Substring(0, clientRows)))
                    command.ExecuteNonQuery();
                CreateClientTables(connection);
                using (SqliteCommand command = Command(connection, seed.Substring(clientRows)))
                    command.ExecuteNonQuery();
            }
        }

        SqliteConnection Open()
        {
            var connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        static SqliteCommand Command(SqliteConnection connection, string sql, params (string Name, object Value)[] parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters)
                command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
            return command;
        }

        static string Now => DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);

        public LoginResult Login(LoginRequest request)
        {
            lock (writeLock)
                using (SqliteConnection connection = Open())
                {
                    using (SqliteCommand command = Command(connection,
                        "SELECT ID_USER, DS_PASSWORD, DS_USER_DESCRIPTION, DS_CULTURE, FL_BLOCKED, FL_DELETE_USER_DATA, FL_PASSWORD_CHANGE_REQUIRED FROM SEC_USER WHERE DS_USER = @user",
                        ("@user", request.Username)))
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return new LoginResult { ErrorMessages = new[] { "Unknown user." } };

                        long idUser = reader.GetInt64(0);
                        bool blocked = reader.GetInt64(4) == 1;
                        var result = new LoginResult
                        {
                            IsPasswordCorrect = reader.GetString(1) == request.Password,
                            IsUserBlocked = blocked,
                            IsDeleteUserDataNow = blocked && reader.GetInt64(5) == 1,
                            IsPasswordChangeRequired = reader.GetInt64(6) == 1
                        };
                        if (blocked)
                            result.ErrorMessages = new[] { "The user is blocked." };
                        else if (!result.IsPasswordCorrect)
                            result.ErrorMessages = new[] { "Wrong password." };
                        else if (result.IsPasswordChangeRequired)
                            result.ErrorMessages = new[] { "The password must be changed." };
                        else
                        {
                            result.IsLoginSucceeded = true;
                            result.IdUser = idUser;
                            result.DsUserDescription = reader.IsDBNull(2) ? null : reader.GetString(2);
                            result.Culture = reader.IsDBNull(3) ? null : reader.GetString(3);
                            result.Token = Guid.NewGuid().ToString("N");
                        }
                        if (!result.IsLoginSucceeded)
                            return result;

                        reader.Close();
                        using (SqliteCommand insert = Command(connection, "INSERT INTO SEC_TOKEN (DS_TOKEN, ID_USER, DT_CREATED) VALUES (@token, @user, @now)",
                            ("@token", result.Token), ("@user", idUser), ("@now", Now)))
                            insert.ExecuteNonQuery();
                        return result;
                    }
                }
        }

        public ChangePasswordResult ChangePassword(ChangePasswordRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.NewPassword))
                return new ChangePasswordResult { ErrorMessages = new[] { "The new password is empty." } };

            lock (writeLock)
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = Command(connection,
                    "UPDATE SEC_USER SET DS_PASSWORD = @new, FL_PASSWORD_CHANGE_REQUIRED = 0 WHERE DS_USER = @user AND DS_PASSWORD = @old AND FL_BLOCKED = 0",
                    ("@new", request.NewPassword), ("@user", request.Username), ("@old", request.OldPassword)))
                {
                    if (command.ExecuteNonQuery() == 1)
                        return new ChangePasswordResult { IsChangePasswordSucceeded = true };
                    return new ChangePasswordResult { ErrorMessages = new[] { "Unknown user or wrong password." } };
                }
        }

        public void SaveLogPackage(string payload)
        {
            lock (writeLock)
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = Command(connection, "INSERT INTO LOG_PACKAGE (DT_RECEIVED, DS_PAYLOAD) VALUES (@now, @payload)", ("@now", Now), ("@payload", payload)))
                    command.ExecuteNonQuery();
        }
    }
}
