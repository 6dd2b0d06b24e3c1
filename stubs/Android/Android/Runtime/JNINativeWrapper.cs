// Stand-in for the Android platform (Mono.Android): wraps a callback that Java would call. No Java side
// exists here, so the callback is handed back as it is.
using System;

namespace Android.Runtime
{
    public static partial class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            return dlg;
        }
    }
}
