// Stand-in for the Android platform (Mono.Android): android.os.Process, SystemClock and Parcelable. Killing the app's process clears the stand-in device (no further callbacks run, as on Android).
namespace Android.OS
{
    public partial class Process : Java.Lang.Object
    {
        public static int MyPid() => System.Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
                StandIn.Device.KillProcess();
        }
    }

    public sealed partial class SystemClock : Java.Lang.Object
    {
        /// <summary>Milliseconds since the machine started.</summary>
        public static long ElapsedRealtime() => System.Environment.TickCount64;
    }

    public partial interface IParcelable : Android.Runtime.IJavaObject
    {
    }
}
