// Stand-in for the Android platform (Mono.Android): the JNI entry points the bindings call. No Java side exists
// here: every call does nothing and answers null, zero or false; class, field and method ids are IntPtr.Zero.
using System;
using System.Text;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        // Classes and ids.
        public static IntPtr FindClass(string classname) { return IntPtr.Zero; }
        /// <summary>
        /// Returns the cached handle unchanged and never fills it; Mono.Android looks the class up
        /// and stores it when the cache is empty.
        /// </summary>
        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle) { return cachedJniClassHandle; }
        public static IntPtr GetObjectClass(IntPtr jobject) { return IntPtr.Zero; }
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) { return false; }
        public static string GetClassNameFromInstance(IntPtr jobject) { return null; }
        public static string GetJniName(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            // The Java name the type is registered under, else the JNI form of its managed name.
            RegisterAttribute register = (RegisterAttribute)Attribute.GetCustomAttribute(type, typeof(RegisterAttribute), false);
            return register != null ? register.Name : type.FullName.Replace('.', '/');
        }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) { return IntPtr.Zero; }
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) { return IntPtr.Zero; }

        // References.
        public static IntPtr NewGlobalRef(IntPtr jobject) { return IntPtr.Zero; }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr ToLocalJniHandle(IJavaObject value) { return IntPtr.Zero; }

        // Object creation: StartCreateInstance allocates, FinishCreateInstance runs the Java constructor.
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) { return IntPtr.Zero; }
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { return IntPtr.Zero; }
        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { return IntPtr.Zero; }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }

        // Instance calls: Call<Type>Method (object, method, arguments).
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return false; }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }

        // Non-virtual calls: CallNonvirtual<Type>Method (object, class, method, arguments).
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
        public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }

        // Static calls: CallStatic<Type>Method (class, method, arguments).
        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }

        // Fields.
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) { return false; }
        public static sbyte GetByteField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static double GetDoubleField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) { return 0; }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, sbyte val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, double val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { }

        // Strings and arrays.
        public static IntPtr NewString(string text) { return IntPtr.Zero; }
        public static string GetString(IntPtr value, JniHandleOwnership transfer) { return null; }
        public static IntPtr NewArray(byte[] array) { return IntPtr.Zero; }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
        public static void CopyArray(byte[] src, IntPtr dest) { }
        public static void CopyArray(IntPtr src, byte[] dest) { }
    }
}
