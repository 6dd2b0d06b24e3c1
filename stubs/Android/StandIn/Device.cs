// Stand-in for the Android platform: the device itself. It keeps the activity stack and the open dialogs,
// the data folder of the app, the granted permissions and what the device's user gives: the GPS fix, a barcode,
// a photo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Locations;

namespace StandIn
{
    public static class Device
    {
        static readonly List<Activity> activities = new List<Activity>();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly Dictionary<Activity, (Activity Caller, int RequestCode, Action<int, Result, Intent> Deliver)> callers = new Dictionary<Activity, (Activity, int, Action<int, Result, Intent>)>();
        static readonly HashSet<string> granted = new HashSet<string>();

        static string dataDirectory;

        /// <summary>
        /// The app's private data folder; ZENVIRO_DATA sets it, else a folder under the user's data. As on
        /// Android, the process's own folders (Environment.SpecialFolder: Personal, ApplicationData,
        /// LocalApplicationData) lie in its files folder.
        /// </summary>
        public static string DataDirectory
        {
            get
            {
                if (dataDirectory == null)
                    DataDirectory = Environment.GetEnvironmentVariable("ZENVIRO_DATA")
                        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zenviro-device");
                return dataDirectory;
            }
            set
            {
                dataDirectory = value;
                // (.NET answers no folder for one that does not exist.)
                string files = Path.Combine(value, "files");
                Environment.SetEnvironmentVariable("HOME", files);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(files, ".config")).FullName);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(files, ".local", "share")).FullName);
            }
        }

        /// <summary>The assembly of the app (its version is the package version).</summary>
        public static Assembly ApplicationAssembly { get; set; }

        public static IReadOnlyList<Activity> Activities { get { lock (activities) return activities.ToList(); } }
        public static Activity CurrentActivity { get { lock (activities) return activities.LastOrDefault(); } }
        public static IReadOnlyList<Dialog> Dialogs { get { lock (dialogs) return dialogs.ToList(); } }
        /// <summary>The open context menu; PerformIdentifierAction selects one of its items.</summary>
        public static Android.Views.IContextMenu ContextMenu { get; private set; }
        /// <summary>Every intent started, in order (a screen not in the build shows here).</summary>
        public static List<Intent> StartedIntents { get; } = new List<Intent>();

        public static Location Location { get; private set; }
        public static bool LocationEnabled { get; set; } = true;

        /// <summary>The device's user gives a GPS fix: listeners receive it.</summary>
        public static void SetLocation(double latitude, double longitude, float accuracy = 10)
        {
            var location = new Location(LocationManager.GpsProvider)
            {
                Latitude = latitude,
                Longitude = longitude,
                Accuracy = accuracy,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            };
            Location = location;
            LocationManager.Deliver(location);
            Android.Gms.Location.FusedLocationProvider.Deliver(location);
        }

        static string barcode;

        /// <summary>The device's user scans a barcode: the next scan answers with it.</summary>
        public static void SetBarcode(string code) { lock (granted) barcode = code; }

        /// <summary>The barcode given for the next scan, once; null (a user who cancelled) when none is given.</summary>
        internal static string TakeBarcode() { lock (granted) { string code = barcode; barcode = null; return code; } }

        static bool photo;

        /// <summary>The device's user will take a photo: the next camera capture answers with one (a blank picture).</summary>
        public static void SetPhoto() { lock (granted) photo = true; }

        /// <summary>
        /// The camera app the capture intent opens: with a photo given, it writes the picture where the intent
        /// asks (EXTRA_OUTPUT) and answers Ok; else its user backs out.
        /// </summary>
        static Result Capture(Intent intent)
        {
            var output = intent.Extra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
            lock (granted)
            {
                if (!photo || output == null)
                    return Result.Canceled;
                photo = false;
            }
            string path = output.ToString().StartsWith("file://") ? output.ToString().Substring("file://".Length) : output.ToString();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream file = File.Create(path))
                Android.Graphics.Bitmap.CreateBitmap(1600, 1200, Android.Graphics.Bitmap.Config.Argb8888).Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 90, file);
            return Result.Ok;
        }

        /// <summary>
        /// Permissions are granted when asked, as by a user who accepts; the precise location brings the
        /// approximate one with it, as on Android.
        /// </summary>
        public static bool Grant(string permission)
        {
            lock (granted)
            {
                granted.Add(permission);
                if (permission == Android.Manifest.Permission.AccessFineLocation)
                    granted.Add(Android.Manifest.Permission.AccessCoarseLocation);
                return true;
            }
        }
        public static bool IsGranted(string permission) { lock (granted) return granted.Contains(permission); }

        internal static void StartActivity(Context from, Intent intent, int? requestCode)
            => StartActivity(from, intent, requestCode, requestCode.HasValue && from is Activity activity ? activity.OnActivityResult : (Action<int, Result, Intent>)null);

        /// <summary>Starts the screen; with a request code, its result goes to deliver (the caller's OnActivityResult).</summary>
        internal static void StartActivity(Context from, Intent intent, int? requestCode, Action<int, Result, Intent> deliver)
        {
            lock (StartedIntents)
                StartedIntents.Add(intent);
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
            {
                // Another app's screen (camera, dialer, settings...): its user backs out of it, but for a
                // photo the device's user takes.
                Result answer = intent.Action == Android.Provider.MediaStore.ActionImageCapture ? Capture(intent) : Result.Canceled;
                if (requestCode.HasValue && deliver != null && from is Activity asking)
                    Android.OS.Looper.Post(() => { if (!asking.IsFinishing) deliver(requestCode.Value, answer, null); });
                return;
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activity covered;
            lock (activities)
            {
                if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                    activities.Clear();
                covered = activities.LastOrDefault();
                activities.Add(activity);
                if (requestCode.HasValue && deliver != null && from is Activity caller)
                    callers[activity] = (caller, requestCode.Value, deliver);
            }
            if (covered != null)
                Pause(covered);
            activity.State = Activity.LifecycleState.Created;
            activity.OnCreate(null);
            if (activity.IsFinishing)
                return;
            activity.OnStart();
            activity.State = Activity.LifecycleState.Started;
            activity.OnResume();
            activity.State = Activity.LifecycleState.Resumed;
            activity.CreateOptionsMenu();
            if (covered != null && !covered.IsFinishing)
                Stop(covered);
        }

        static void Pause(Activity activity)
        {
            if (activity.State != Activity.LifecycleState.Resumed)
                return;
            activity.OnPause();
            activity.State = Activity.LifecycleState.Started;
        }

        static void Stop(Activity activity)
        {
            Pause(activity);
            if (activity.State != Activity.LifecycleState.Started)
                return;
            activity.OnStop();
            activity.State = Activity.LifecycleState.Created;
        }

        /// <summary>The app's task goes to the background: the screen on top stops.</summary>
        internal static bool MoveTaskToBack(Activity activity)
        {
            Activity top = CurrentActivity;
            if (top == null)
                return false;
            Stop(top);
            return true;
        }

        /// <summary>An activity comes back to the front: restarted if it was stopped, then resumed.</summary>
        static void Resume(Activity activity)
        {
            if (activity.State == Activity.LifecycleState.Created)
            {
                activity.OnRestart();
                activity.OnStart();
                activity.State = Activity.LifecycleState.Started;
            }
            if (activity.State != Activity.LifecycleState.Started)
                return;
            activity.OnResume();
            activity.State = Activity.LifecycleState.Resumed;
            activity.CreateOptionsMenu();
        }

        /// <summary>As on Android, the finishing screen goes (and the one below comes back) after the finishing code has returned.</summary>
        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            Android.OS.Looper.Post(() => Close(activity));
        }

        static void Close(Activity activity)
        {
            if (activity.IsDestroyed)
                return;
            (Activity Caller, int RequestCode, Action<int, Result, Intent> Deliver) caller;
            bool hasCaller;
            Activity revealed = null;
            lock (activities)
            {
                if (activities.LastOrDefault() == activity)
                    revealed = activities.Count > 1 ? activities[activities.Count - 2] : null;
                activities.Remove(activity);
                hasCaller = callers.Remove(activity, out caller);
            }
            // As on Android: the finishing screen pauses, the one below comes back (its result arrives
            // just before it resumes), then the finishing screen stops and is destroyed.
            Pause(activity);
            if (revealed != null && revealed.State == Activity.LifecycleState.Created && !revealed.IsFinishing)
            {
                revealed.OnRestart();
                revealed.OnStart();
                revealed.State = Activity.LifecycleState.Started;
            }
            if (hasCaller && !caller.Caller.IsFinishing)
                caller.Deliver(caller.RequestCode, (Result)activity.ResultCodeValue, activity.ResultData);
            if (revealed != null && !revealed.IsFinishing && CurrentActivity == revealed)
                Resume(revealed);
            Stop(activity);
            activity.OnDestroy();
            activity.State = Activity.LifecycleState.Destroyed;
            activity.IsDestroyed = true;
        }

        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly Dictionary<Service, Notification> foreground = new Dictionary<Service, Notification>();

        /// <summary>The running services.</summary>
        public static IReadOnlyList<Service> Services { get { lock (services) return services.Values.ToList(); } }
        /// <summary>The notifications of the services in the foreground.</summary>
        public static IReadOnlyList<Notification> Notifications { get { lock (services) return foreground.Values.ToList(); } }

        internal static ComponentName StartService(Intent intent)
        {
            if (intent.Component == null || !typeof(Service).IsAssignableFrom(intent.Component))
                return null;
            Service service;
            bool created;
            lock (services)
            {
                created = !services.TryGetValue(intent.Component, out service);
                if (created)
                    services[intent.Component] = service = (Service)Activator.CreateInstance(intent.Component);
            }
            if (created)
                service.OnCreate();
            service.OnStartCommand(intent, 0, 1);
            return new ComponentName(intent.Component);
        }

        internal static bool StopService(Type type)
        {
            Service service;
            lock (services)
            {
                if (type == null || !services.Remove(type, out service))
                    return false;
                foreground.Remove(service);
            }
            service.OnDestroy();
            return true;
        }

        internal static bool StopService(Service service) => StopService(service.GetType());

        internal static void Foreground(Service service, Notification notification)
        {
            lock (services)
            {
                if (notification == null)
                    foreground.Remove(service);
                else
                    foreground[service] = notification;
            }
        }

        /// <summary>The app's process ends: its screens, dialogs and services are gone, without callbacks.</summary>
        internal static void KillProcess()
        {
            lock (activities)
            {
                foreach (Activity activity in activities)
                    activity.IsFinishing = activity.IsDestroyed = true;
                activities.Clear();
                callers.Clear();
            }
            lock (dialogs)
                dialogs.Clear();
            ContextMenu = null;
            lock (services)
            {
                services.Clear();
                foreground.Clear();
            }
        }

        /// <summary>The open context menu's header.</summary>
        public static string ContextMenuTitle { get; private set; }

        internal static void ContextMenuShown(Android.Views.IContextMenu menu, string title) { ContextMenu = menu; ContextMenuTitle = title; }
        internal static void ContextMenuClosed(Android.Views.IContextMenu menu) { if (ContextMenu == menu) ContextMenu = null; }

        internal static void DialogShown(Dialog dialog) { lock (dialogs) dialogs.Add(dialog); }
        internal static void DialogDismissed(Dialog dialog) { lock (dialogs) dialogs.Remove(dialog); }
    }
}
