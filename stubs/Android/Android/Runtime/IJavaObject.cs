// Stand-in for the Android platform (Mono.Android): a managed object that stands for a Java object.
using System;

namespace Android.Runtime
{
    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
