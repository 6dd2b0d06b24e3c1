// Stand-in for the Android platform (Mono.Android): java.util.List marshalling. No Java side exists here, so
// no list comes from a handle and none goes to one.
using System;
using System.Collections;

namespace Android.Runtime
{
    public partial class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IList items)
        {
            return IntPtr.Zero;
        }
    }
}
