// Stand-in for the Android platform (Mono.Android): java.lang.CharSequence marshalling. No Java side exists
// here, so no handle is made.
using System;

namespace Android.Runtime
{
    public static partial class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value)
        {
            return IntPtr.Zero;
        }
    }
}
