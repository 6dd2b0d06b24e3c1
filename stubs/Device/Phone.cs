// The stand-in device's console: it starts the app as Android would (the application object, then the
// activity marked MainLauncher) on one UI thread, and takes the device user's commands from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Device
{
    public static class Phone
    {
        const string Usage = "commands: screen | type <id> <text> | click <id> | item <id> <n> | menu <id> | back | gps <lat> <lon> | scan <code> | photo | quit\n"
            + "  in a dialog, <id> may also be positive, negative or neutral (its buttons) and `item dialog <n>` picks from its list";

        /// <summary>`dotnet run --project stubs/Device [--data folder] [--server url]`</summary>
        public static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data")
                    StandIn.Device.DataDirectory = Path.GetFullPath(args[i + 1]);
                else if (args[i] == "--server")
                    ServerUrl = args[i + 1];
            }
            Run(Console.In, Console.Out);
            return 0;
        }

        /// <summary>The back end the app is pointed at when it starts (its web-service URL setting).</summary>
        public static string ServerUrl { get; set; }

        /// <summary>Starts the app and runs the commands read from input until quit or the end of input.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            Looper.PrepareMainLooper();
            Looper looper = Looper.MainLooper;
            var reader = new Thread(() =>
            {
                // Work the start set off (loading, awaits, posts) settles before the first command.
                Thread.Sleep(300);
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    string command = line.Trim();
                    if (command.Length == 0 || command.StartsWith("#"))
                        continue;
                    if (command == "quit")
                        break;
                    if (command.StartsWith("click ") || command.StartsWith("item ") || command.StartsWith("menu "))
                        Pace();
                    using (var done = new ManualResetEventSlim())
                    {
                        new Handler().Post(() =>
                        {
                            try { Execute(command, output); }
                            catch (Exception e) { output.WriteLine("error: " + e.GetBaseException().Message); if (Environment.GetEnvironmentVariable("ZENVIRO_TRACE") != null) output.WriteLine(e); }
                            finally { done.Set(); }
                        });
                        done.Wait();
                    }
                    // Work the command started (awaits, posts) settles before the next one.
                    Thread.Sleep(300);
                }
                new Handler().Post(looper.Quit);
            }) { IsBackground = true };

            new Handler().Post(() =>
            {
                try { Start(output); }
                catch (Exception e) { output.WriteLine("error: " + e.GetBaseException().Message); if (Environment.GetEnvironmentVariable("ZENVIRO_TRACE") != null) output.WriteLine(e); }
                reader.Start();
            });
            Looper.Loop();
            // The session ends as the app's process does: its screens, dialogs and services are gone.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        static Assembly AppAssembly() => Assembly.Load("ZenviRo.Droid");

        static void Start(TextWriter output)
        {
            if (Environment.GetEnvironmentVariable("ZENVIRO_TRACE") != null)
                AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => output.WriteLine("unhandled: " + e.Exception);
            Assembly app = AppAssembly();
            StandIn.Device.ApplicationAssembly = app;
            Type[] types = app.GetTypes();

            Type applicationType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract);
            Application application = applicationType == null
                ? new Application()
                : (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            if (ServerUrl != null)
                ZenviRo.Droid.Library.Global.Parameters.WebServiceUrl = ServerUrl;
            application.OnCreate();

            Type launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null)
            {
                output.WriteLine("no activity marked MainLauncher is in the build yet");
                return;
            }
            application.StartActivity(new Intent(application, launcher));
            output.WriteLine("started " + launcher.Name);
        }

        /// <summary>The dialogs over the current screen: a dialog of a screen that another one now covers is behind it.</summary>
        static IEnumerable<Dialog> VisibleDialogs => StandIn.Device.Dialogs.Where(d => !(d.Context is Activity owner) || owner == StandIn.Device.CurrentActivity);

        static Dialog TopDialog => VisibleDialogs.LastOrDefault();

        static string NameOf(View view)
        {
            if (view.Id <= 0)
                return null;
            try { return view.Context.Resources.GetResourceEntryName(view.Id); }
            catch (Android.Content.Res.Resources.NotFoundException) { return null; }
        }

        /// <summary>The view with the id name in the top dialog, else in the current activity.</summary>
        static View Find(string name)
        {
            View root = TopDialog?.ContentView ?? StandIn.Device.CurrentActivity?.ContentView;
            View found = root == null ? null : Descendants(root).FirstOrDefault(v => string.Equals(NameOf(v), name, StringComparison.OrdinalIgnoreCase));
            return found ?? throw new ArgumentException($"no view '{name}' on the screen");
        }

        static IEnumerable<View> Descendants(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (View child in Descendants(group.GetChildAt(i)))
                        yield return child;
        }

        static DateTime lastTouch;

        /// <summary>
        /// A person taps at most about twice a second: the app takes quicker taps for a double click
        /// and ignores them, so each tap waits until the previous one is that old.
        /// </summary>
        static void Pace()
        {
            TimeSpan wait = lastTouch.AddMilliseconds(600) - DateTime.UtcNow;
            if (wait > TimeSpan.Zero)
                System.Threading.Thread.Sleep(wait);
            lastTouch = DateTime.UtcNow;
        }

        static void Execute(string command, TextWriter output)
        {
            string[] parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            Activity activity = StandIn.Device.CurrentActivity;
            switch (parts[0])
            {
                case "screen":
                    Screen(output);
                    break;
                case "type":
                    ((TextView)Find(parts[1])).Text = parts.Length > 2 ? parts[2] : string.Empty;
                    break;
                case "click":
                    View button = TopDialog is AlertDialog alert && Enum.TryParse(parts[1], true, out DialogButtonType which)
                        ? alert.GetButton((int)which)
                        : Find(parts[1]);
                    button.PerformClick();
                    break;
                case "item":
                    int position = int.Parse(parts[2]);
                    if (parts[1] == "dialog")
                        ((AlertDialog)TopDialog).ListView.PerformItemClick(position);
                    else if (Find(parts[1]) is Spinner spinner)
                        spinner.SetSelection(position);
                    else if (Find(parts[1]) is AdapterView list)
                    {
                        // A row (or its layout) that handles its own taps gets the tap; else the list's item click.
                        if (!Descendants(list.GetChildAt(position)).OfType<ViewGroup>().Any(v => v.PerformClick()))
                            list.PerformItemClick(position);
                    }
                    else if (Find(parts[1]) is Android.Support.Design.Widget.TabLayout tabs)
                        tabs.GetTabAt(position).Select();
                    else
                        ((ViewGroup)Find(parts[1])).GetChildAt(position).PerformClick();
                    break;
                case "menu":
                    IMenuItem item = activity?.OptionsMenu?.FindItem(activity.Resources.GetIdentifier(parts[1], "id", activity.PackageName))
                        ?? throw new ArgumentException($"no menu item '{parts[1]}'");
                    activity.OnMenuItemSelected(0, item);
                    break;
                case "back":
                    if (TopDialog != null && TopDialog.Cancelable)
                        TopDialog.Cancel();
                    else
                        activity?.OnBackPressed();
                    break;
                case "gps":
                    string[] coordinates = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    StandIn.Device.SetLocation(double.Parse(coordinates[1], System.Globalization.CultureInfo.InvariantCulture), double.Parse(coordinates[2], System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "scan":
                    StandIn.Device.SetBarcode(parts[1]);
                    break;
                case "photo":
                    StandIn.Device.SetPhoto();
                    break;
                default:
                    output.WriteLine(Usage);
                    break;
            }
        }

        static void Screen(TextWriter output)
        {
            Activity activity = StandIn.Device.CurrentActivity;
            output.WriteLine($"activity: {activity?.GetType().Name ?? "(none)"}");
            if (activity?.ContentView != null)
                Print(activity.ContentView, output, "  ");
            if (activity?.OptionsMenu != null)
                for (int i = 0; i < activity.OptionsMenu.Size(); i++)
                {
                    IMenuItem item = activity.OptionsMenu.GetItem(i);
                    if (item.IsVisible)
                        output.WriteLine($"  menu {activity.Resources.GetResourceEntryName(item.ItemId)}: {item.Title}");
                }
            foreach (Dialog dialog in VisibleDialogs)
            {
                output.WriteLine($"dialog: {dialog.Title}");
                if (dialog is AlertDialog alert)
                {
                    if (alert.Message != null)
                        output.WriteLine($"  message: {alert.Message}");
                    foreach (DialogButtonType which in Enum.GetValues(typeof(DialogButtonType)))
                        if (alert.GetButton((int)which) is Button button)
                            output.WriteLine($"  {which.ToString().ToLowerInvariant()}: {button.Text}");
                    if (alert.ListView != null)
                        Print(alert.ListView, output, "  ");
                }
                if (dialog.ContentView != null)
                    Print(dialog.ContentView, output, "  ");
            }
            if (Toast.LastShown != null)
                output.WriteLine($"toast: {Toast.LastShown.Text}");
        }

        static void Print(View view, TextWriter output, string indent)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string name = NameOf(view);
            string state = view switch
            {
                CompoundButton check => $" \"{check.Text}\" checked={check.Checked.ToString().ToLowerInvariant()}",
                TextView text => $" \"{text.Text}\"" + (string.IsNullOrEmpty(text.Text) && text.Hint != null ? $" (hint \"{text.Hint}\")" : string.Empty),
                _ => string.Empty
            };
            if (name != null || state.Length > 0)
                output.WriteLine($"{indent}{name ?? "-"} {view.GetType().Name}{state}{(view.Enabled ? string.Empty : " disabled")}");
            if (view is AdapterView list)
                output.WriteLine($"{indent}  {list.Count} items");
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Print(group.GetChildAt(i), output, indent + "  ");
        }
    }
}
