// Stand-in for the Android platform (Mono.Android): services. StartService creates the service named by the
// intent (once) and delivers the intent to OnStartCommand; a foreground service keeps its notification on the
// stand-in device until it leaves the foreground.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }

    public abstract partial class Service : ContextWrapper
    {
        protected Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnTaskRemoved(Intent rootIntent) { }
        public virtual void OnDestroy() { }

        public void StartForeground(int id, Notification notification) => StandIn.Device.Foreground(this, notification);
        /// <summary>
        /// The removeNotification argument is ignored in this stub; on Android, false keeps the
        /// notification shown after leaving the foreground.
        /// </summary>
        public void StopForeground(bool removeNotification) => StandIn.Device.Foreground(this, null);
        public void StopSelf() => StandIn.Device.StopService(this);
    }

    public partial class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public bool Ongoing { get; internal set; }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public virtual ComponentName StartService(Intent service) => StandIn.Device.StartService(service);
        public virtual bool StopService(Intent name) => StandIn.Device.StopService(name.Component);
    }

    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Type type) { ClassName = type.FullName; }
        public string ClassName { get; }
    }

    public partial class Intent
    {
        public Intent SetAction(string action) { Action = action; return this; }
    }
}

namespace Android.Support.V4.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context) { }

            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetOngoing(bool ongoing) { notification.Ongoing = ongoing; return this; }
            public Android.App.Notification Build() => notification;
        }
    }
}
