// Stand-in for the Android platform (Mono.Android): what the generated bindings use of java.lang.Object. No
// Java side exists here, so no handle has a Java object behind it and no peer is found for one.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject
    {
        // The Java class and managed type where a binding's own members stop and a managed subclass starts.
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero)
                Handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            // IntPtr.Zero is Java's null; every JNI call here answers it.
            return null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }
    }
}
