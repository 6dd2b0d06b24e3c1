// Stand-in for the Android platform (Mono.Android): the application object; the first one created is the
// process's application context.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public Application() { Context ??= this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Context ??= this; }

        public static Context Context { get; private set; }

        public virtual void OnCreate() { }
    }
}
