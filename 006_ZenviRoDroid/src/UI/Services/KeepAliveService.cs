/*
 * Keeps the app in the foreground with an ongoing notification after a start request whose action
 * is StartForegroundService, and leaves the foreground and stops itself on StopForegroundService
 * or when the app's task is removed. Binding is not supported.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;

using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.Services
{
    [Service]
    public class KeepAliveService : Service
    {
        public const string StartForegroundService = "StartForegroundService";
        public const string StopForegroundService = "StopForegroundService";

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Any other action does nothing apart from the return below.
            if (intent.Action.Equals(StartForegroundService))
            {
                var notification = new NotificationCompat.Builder(this)
                        .SetContentTitle("Field Sales App")
                        .SetContentText("Application is running.")
                        .SetSmallIcon(Resource.Drawable.logo)
                        .SetOngoing(true)
                        .Build();

                // The notification id 1 ties this ongoing notification to the service.
                StartForeground(1, notification);
            }
            else if (intent.Action.Equals(StopForegroundService))
            {
                StopForeground(true);
                StopSelf();
            }

            // If the system kills the service, it is not restarted.
            return StartCommandResult.NotSticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            // Returning null means clients cannot bind.
            return null;
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            // Removing the app from the recent tasks drops the notification and stops the service.
            StopForeground(true);
            StopSelf();
            base.OnTaskRemoved(rootIntent);
        }
    }
}
