// Stand-in for the Android platform (Mono.Android): an exception that nothing caught on the UI thread is
// raised here first; a handler that marks it handled keeps the app running.
using System;

namespace Android.Runtime
{
    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Whether a handler took the exception.</summary>
        internal static bool Raise(Exception exception)
        {
            var e = new RaiseThrowableEventArgs(exception);
            UnhandledExceptionRaiser?.Invoke(null, e);
            return e.Handled;
        }
    }

    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) { Exception = exception; }

        public Exception Exception { get; }
        public bool Handled { get; set; }
    }
}
