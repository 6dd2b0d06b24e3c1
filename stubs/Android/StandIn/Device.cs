// Stand-in for the Android platform: the device itself. It keeps the activity stack and the open dialogs,
// the data folder of the app, the granted permissions and the GPS fix that the device's user gives.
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
        static readonly Dictionary<Activity, (Activity Caller, int RequestCode)> callers = new Dictionary<Activity, (Activity, int)>();
        static readonly HashSet<string> granted = new HashSet<string>();

        /// <summary>The app's private data folder; ZENVIRO_DATA sets it, else a folder under the user's data.</summary>
        public static string DataDirectory { get; set; } = Environment.GetEnvironmentVariable("ZENVIRO_DATA")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zenviro-device");

        /// <summary>The assembly of the app (its version is the package version).</summary>
        public static Assembly ApplicationAssembly { get; set; }

        public static IReadOnlyList<Activity> Activities { get { lock (activities) return activities.ToList(); } }
        public static Activity CurrentActivity { get { lock (activities) return activities.LastOrDefault(); } }
        public static IReadOnlyList<Dialog> Dialogs { get { lock (dialogs) return dialogs.ToList(); } }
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

        /// <summary>Permissions are granted when asked, as by a user who accepts.</summary>
        public static bool Grant(string permission) { lock (granted) return granted.Add(permission) || true; }
        public static bool IsGranted(string permission) { lock (granted) return granted.Contains(permission); }

        internal static void StartActivity(Context from, Intent intent, int? requestCode)
        {
            lock (StartedIntents)
                StartedIntents.Add(intent);
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
                return;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            lock (activities)
            {
                if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                    activities.Clear();
                activities.Add(activity);
                if (requestCode.HasValue && from is Activity caller)
                    callers[activity] = (caller, requestCode.Value);
            }
            activity.OnCreate(null);
            if (activity.IsFinishing)
                return;
            activity.OnStart();
            activity.OnResume();
            activity.CreateOptionsMenu();
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            (Activity Caller, int RequestCode) caller;
            bool hasCaller;
            lock (activities)
            {
                activities.Remove(activity);
                hasCaller = callers.Remove(activity, out caller);
            }
            activity.OnPause();
            activity.OnStop();
            activity.OnDestroy();
            activity.IsDestroyed = true;
            if (hasCaller && !caller.Caller.IsFinishing)
                caller.Caller.OnActivityResult(caller.RequestCode, (Result)activity.ResultCodeValue, activity.ResultData);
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

        internal static void DialogShown(Dialog dialog) { lock (dialogs) dialogs.Add(dialog); }
        internal static void DialogDismissed(Dialog dialog) { lock (dialogs) dialogs.Remove(dialog); }
    }
}
