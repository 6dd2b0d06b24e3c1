// Stand-in for the Android platform (Mono.Android): the root of the Java-bound types. No Java side exists
// here, so the handle is only a number that identifies the instance.
using System;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        static long lastHandle;

        public Object()
        {
            Handle = new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle == IntPtr.Zero ? new IntPtr(Interlocked.Increment(ref lastHandle)) : handle;
        }

        public IntPtr Handle { get; protected set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
