// Stand-in for the Android platform (Mono.Android): one argument of a JNI call. No Java side exists here, so
// the value is only kept.
using System;

namespace Android.Runtime
{
    public partial struct JValue
    {
        readonly long value;
        readonly double real;

        public JValue(bool value) { this.value = value ? 1 : 0; real = 0; }
        public JValue(sbyte value) { this.value = value; real = 0; }
        public JValue(int value) { this.value = value; real = 0; }
        public JValue(long value) { this.value = value; real = 0; }
        public JValue(float value) { this.value = 0; real = value; }
        public JValue(double value) { this.value = 0; real = value; }
        public JValue(IntPtr value) { this.value = value.ToInt64(); real = 0; }
        public JValue(IJavaObject value) { this.value = value == null ? 0 : value.Handle.ToInt64(); real = 0; }
    }
}
