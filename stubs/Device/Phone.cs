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
        const string Usage = "commands: screen | type <id> <text> | click <id> | item <id> <n> | long <id> [<n>] | swipe <id> <n> left|right | menu <id> | back | gps <lat> <lon> | scan <code> | photo | wait <seconds> | quit\n"
            + "  <id>:<k> is the k-th (from 0) of the views that share the id; in a dialog, <id> may also be positive, negative or neutral (its buttons),\n"
            + "  `item dialog <n>` picks from its list and `item menu <n>` from the open context menu";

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
                Settle(looper);
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    string command = line.Trim();
                    if (command.Length == 0 || command.StartsWith("#"))
                        continue;
                    if (command == "quit")
                        break;
                    if (command.StartsWith("click ") || command.StartsWith("item ") || command.StartsWith("menu ") || command.StartsWith("long ") || command.StartsWith("swipe "))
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
                    Settle(looper);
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

        /// <summary>
        /// Waits, as a person waits for the screen to settle, until the work the command set off has ended:
        /// the looper has stayed idle for a while (nothing queued or running, no `async void` handler still
        /// awaiting); a minute at most.
        /// </summary>
        static void Settle(Looper looper)
        {
            DateTime limit = DateTime.UtcNow.AddMinutes(1);
            for (int quiet = 0; quiet < 6 && DateTime.UtcNow < limit; Thread.Sleep(50))
                quiet = looper.IsIdle ? quiet + 1 : 0;
        }

        static Assembly AppAssembly() => Assembly.Load("ZenviRo.Droid");

        static void Start(TextWriter output)
        {
            if (Environment.GetEnvironmentVariable("ZENVIRO_TRACE") != null)
                AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => output.WriteLine("unhandled: " + e.Exception);
            Assembly app = AppAssembly();
            StandIn.Device.ApplicationAssembly = app;
            Directory.CreateDirectory(StandIn.Device.DataDirectory);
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

        /// <summary>
        /// The view with the id name in the top dialog, else in the current activity; `name:k` is the k-th
        /// (from 0) of the visible views that share the id.
        /// </summary>
        static View Find(string name) => TryFind(name) ?? throw new ArgumentException($"no view '{name}' on the screen");

        static View TryFind(string name)
        {
            int colon = name.LastIndexOf(':');
            int index = colon > 0 && int.TryParse(name.Substring(colon + 1), out int k) ? k : 0;
            if (colon > 0 && index.ToString() == name.Substring(colon + 1))
                name = name.Substring(0, colon);
            View root = TopDialog?.ContentView ?? StandIn.Device.CurrentActivity?.ContentView;
            return root == null ? null : Visible(root).Where(v => string.Equals(NameOf(v), name, StringComparison.OrdinalIgnoreCase)).Skip(index).FirstOrDefault();
        }

        /// <summary>The views that show, in layout order (the ones `screen` prints).</summary>
        static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (View child in Visible(group.GetChildAt(i)))
                        yield return child;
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
                    Type(parts[1], parts.Length > 2 ? parts[2] : string.Empty);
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
                    else if (parts[1] == "menu")
                    {
                        IMenu context = StandIn.Device.ContextMenu ?? throw new ArgumentException("no context menu is open");
                        IMenuItem chosen = Items(context).ElementAt(position);
                        context.PerformIdentifierAction(chosen.ItemId, 0);
                    }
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
                case "long":
                    View pressed = Find(parts[1]);
                    if (parts.Length > 2 && pressed is AdapterView adapterView)
                        adapterView.PerformItemLongClick(int.Parse(parts[2]));
                    else if (parts.Length > 2)
                        ((ViewGroup)pressed).GetChildAt(int.Parse(parts[2])).PerformLongClick();
                    else
                        pressed.PerformLongClick();
                    break;
                case "swipe":
                    string[] swipe = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    ((Android.Support.V7.Widget.RecyclerView)Find(swipe[1])).Swipe(int.Parse(swipe[2]), swipe.Length > 3 && swipe[3] == "right");
                    break;
                case "wait":
                    // Real time passes: the app's timers read the machine's clock.
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture)));
                    break;
                case "menu":
                    IMenuItem item = activity?.OptionsMenu?.FindItem(activity.Resources.GetIdentifier(parts[1], "id", activity.PackageName)) is IMenuItem shown && shown.IsVisible
                        ? shown : throw new ArgumentException($"no menu item '{parts[1]}' on the screen");
                    if (!item.IsEnabled)
                        throw new ArgumentException($"menu item '{parts[1]}' is disabled");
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

        /// <summary>
        /// A person's typing: the view takes the focus, gets the text, and the focus moves on. A date picker
        /// takes yyyy-MM-dd, a time picker HH:mm; an id that no view has may be a menu item's search view.
        /// </summary>
        static void Type(string name, string text)
        {
            View view = TryFind(name);
            Activity activity = StandIn.Device.CurrentActivity;
            if (view == null && activity?.OptionsMenu?.FindItem(activity.Resources.GetIdentifier(name, "id", activity.PackageName)) is IMenuItem item && item.IsVisible
                && Android.Support.V4.View.MenuItemCompat.GetActionView(item) is Android.Support.V7.Widget.SearchView search)
            {
                search.SetQuery(text, false);
                return;
            }
            view ??= Find(name);
            if (!view.Enabled)
                throw new ArgumentException($"'{name}' is disabled");
            switch (view)
            {
                case DatePicker date:
                    date.DateTime = DateTime.ParseExact(text, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case TimePicker time:
                    DateTime at = DateTime.ParseExact(text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    time.Hour = at.Hour;
                    time.Minute = at.Minute;
                    break;
                case View field:
                    field.RequestFocus();
                    ((TextView)field).Text = text;
                    field.ClearFocus();
                    break;
            }
        }

        static IEnumerable<IMenuItem> Items(IMenu menu) => Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible);

        static void Screen(TextWriter output)
        {
            Activity activity = StandIn.Device.CurrentActivity;
            output.WriteLine($"activity: {activity?.GetType().Name ?? "(none)"}");
            if (activity?.ContentView != null)
                Print(activity.ContentView, output, "  ", new Dictionary<string, int>());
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
                        Print(alert.ListView, output, "  ", new Dictionary<string, int>());
                }
                if (dialog.ContentView != null)
                    Print(dialog.ContentView, output, "  ", new Dictionary<string, int>());
            }
            if (StandIn.Device.ContextMenu is IContextMenu contextMenu)
            {
                output.WriteLine($"context menu: {StandIn.Device.ContextMenuTitle}");
                int n = 0;
                foreach (IMenuItem item in Items(contextMenu))
                    output.WriteLine($"  {n++}: {item.Title}");
            }
            foreach (Notification notification in StandIn.Device.Notifications)
                output.WriteLine($"notification: {notification.ContentTitle}: {notification.ContentText}");
            if (Toast.LastShown != null)
                output.WriteLine($"toast: {Toast.LastShown.Text}");
        }

        /// <summary>Prints the visible views; the second and later views of an id show as `name:k`, as `type` and `click` take them.</summary>
        static void Print(View view, TextWriter output, string indent, Dictionary<string, int> seen)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string name = NameOf(view);
            if (name != null)
            {
                seen.TryGetValue(name.ToLowerInvariant(), out int k);
                seen[name.ToLowerInvariant()] = k + 1;
                if (k > 0)
                    name += ":" + k;
            }
            string state = view switch
            {
                ZenviRo.Droid.ControlLibrary.TriStateCheckBox box => $" \"{box.Text}\" checked={(box.State == -1 ? "unanswered" : box.State == 1 ? "yes" : "no")}",
                CompoundButton check => $" \"{check.Text}\" checked={check.Checked.ToString().ToLowerInvariant()}",
                TextView text => $" \"{text.Text}\"" + (string.IsNullOrEmpty(text.Text) && text.Hint != null ? $" (hint \"{text.Hint}\")" : string.Empty),
                DatePicker date => $" {date.DateTime:yyyy-MM-dd}",
                TimePicker time => $" {time.Hour:00}:{time.Minute:00}",
                _ => string.Empty
            };
            if (name != null || state.Length > 0)
                output.WriteLine($"{indent}{name ?? "-"} {view.GetType().Name}{state}{(view.Enabled ? string.Empty : " disabled")}");
            if (view is AdapterView list)
                output.WriteLine($"{indent}  {list.Count} items" + (view is Spinner spinner ? $", item {spinner.SelectedItemPosition} selected" : string.Empty));
            if (view is Android.Gms.Maps.MapView map)
                foreach (Android.Gms.Maps.Model.Marker marker in map.Map.Markers.Where(m => m.Visible))
                    output.WriteLine(FormattableString.Invariant($"{indent}  marker \"{marker.Title}\" {marker.Position.Latitude},{marker.Position.Longitude}"));
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Print(group.GetChildAt(i), output, indent + "  ", seen);
        }
    }
}
