// Stand-in for the Android platform (Mono.Android): the main looper is the thread that prepared it (the
// device's UI thread).
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        Thread thread;

        public static Looper MainLooper { get; private set; }

        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { thread = Thread.CurrentThread };
        }

        public bool IsCurrentThread => thread == Thread.CurrentThread;
    }
}
