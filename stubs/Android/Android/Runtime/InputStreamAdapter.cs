// Stand-in for the Android platform (Mono.Android): a Stream handed to Java as a java.io.InputStream. No Java
// side exists here, so no handle is made.
using System;
using System.IO;

namespace Android.Runtime
{
    public partial class InputStreamAdapter : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(Stream value)
        {
            return IntPtr.Zero;
        }
    }
}
