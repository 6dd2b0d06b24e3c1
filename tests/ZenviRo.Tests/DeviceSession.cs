using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using ZenviRo.Device;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Tests
{
    /// <summary>
    /// Runs the app on the stand-in device as `stubs/Device` does: the commands are typed at the device's
    /// console and its answers come back as text. Each session is a fresh start of the app's process over the
    /// device's data folder.
    /// </summary>
    sealed class DeviceSession
    {
        public DeviceSession(string serverUrl)
        {
            DataDirectory = Path.Combine(Path.GetTempPath(), "zenviro-device-" + Guid.NewGuid().ToString("N"));
            ServerUrl = serverUrl;
        }

        public string DataDirectory { get; }

        public string ServerUrl { get; set; }

        /// <summary>Runs the steps: a text (or texts) is a console command, an action runs between two commands.</summary>
        public string Run(params object[] steps)
        {
            // What a new process would not have: screens and dialogs left open, open databases, caches and
            // the session's token, the product filter's last choice.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            DbUtils.SfaDb.CloseConnection();
            DbUtils.PhotoDb.CloseConnection();
            AppCache.ClearAllCachedObjects();
            Global.Parameters.LoggedInToken = null;
            Global.OnGoingActivityDate = null;
            Global.ClearVisitInfo();
            typeof(ZenviRo.Droid.Views.ProductFilterView).GetProperty(nameof(ZenviRo.Droid.Views.ProductFilterView.ChkOnlyExistingState)).SetValue(null, ZenviRo.Droid.Views.ProductFilterView.CheckBoxState.None);
            // ...nor the handlers that the last run's app and screens added to the library's static events.
            foreach (Type type in new[] { typeof(DataTransferService), typeof(GlobalEvents), typeof(AppCache) })
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                    field.SetValue(null, null);

            StandIn.Device.DataDirectory = DataDirectory;
            Phone.ServerUrl = ServerUrl;
            var output = new StringWriter();
            Phone.Run(new Script(steps), output);
            return output.ToString();
        }

        /// <summary>A device whose user has logged in once and received the data, back on the home screen.</summary>
        public static DeviceSession Received(BackEndServer backEnd, string user, string password)
        {
            var device = new DeviceSession(backEnd.Url);
            device.Run($"type txtUsername {user}", $"type txtPassword {password}", "click btnLogin", "click rdbGetData", "click btnSync", "back");
            return device;
        }

        /// <summary>The first value that the query answers from the device's business database.</summary>
        public static object Local(string sql)
        {
            using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand(sql))
                return command.ExecuteScalar();
        }

        /// <summary>The console's input: the commands, with the actions run when the device reads past them.</summary>
        sealed class Script : TextReader
        {
            readonly Queue<object> steps;

            public Script(object[] steps) =>
                this.steps = new Queue<object>(steps.SelectMany(s => s is string[] commands ? commands : new[] { s }).Append("quit"));

            public override string ReadLine()
            {
                while (steps.Count > 0)
                {
                    object step = steps.Dequeue();
                    if (step is Action action)
                        action();
                    else
                        return (string)step;
                }
                return null;
            }
        }
    }
}
