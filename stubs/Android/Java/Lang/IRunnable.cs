// Stand-in for the Android platform (Mono.Android): java.lang.Runnable.
using Android.Runtime;

namespace Java.Lang
{
    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }
}
