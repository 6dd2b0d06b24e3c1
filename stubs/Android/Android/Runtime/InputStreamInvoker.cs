// Stand-in for the Android platform (Mono.Android): a java.io.InputStream seen as a Stream. No Java side
// exists here, so no stream comes from a handle.
using System;
using System.IO;

namespace Android.Runtime
{
    public partial class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }
    }
}
