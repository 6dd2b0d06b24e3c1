// Stand-in for the Android platform (Mono.Android): java.util.Map marshalling. No Java side exists here, so
// no map comes from a handle and none goes to one.
using System;
using System.Collections;

namespace Android.Runtime
{
    public partial class JavaDictionary : Java.Lang.Object
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            return IntPtr.Zero;
        }
    }
}
