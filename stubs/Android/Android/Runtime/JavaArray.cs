// Stand-in for the Android platform (Mono.Android): Java array marshalling. No Java side exists here, so no
// array comes from a handle and none goes to one.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public sealed partial class JavaArray<T> : Java.Lang.Object
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            return IntPtr.Zero;
        }
    }
}
