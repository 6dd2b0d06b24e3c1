// Stand-in for the Android platform (Mono.Android): the interface of Java-bound objects.
using System;

namespace Android.Runtime
{
    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}

namespace Java.Lang
{
    public partial class Object : Android.Runtime.IJavaObject
    {
    }
}
