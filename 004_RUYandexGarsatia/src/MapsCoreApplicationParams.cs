/*
 * MapsCoreApplicationParams is the managed side of a Java subclass of CoreApplicationParams, and
 * it overrides four inherited string properties by reading them from the Java object. Each getter
 * converts the returned Java string to a managed string. Each static n_ callback does the reverse
 * when Java asks a managed subclass for a value. The class handle, method IDs and delegates are
 * kept in static fields shared by every instance and filled on first use.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace RU.Yandex.Garsatia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/MapsCoreApplicationParams", DoNotGenerateAcw=true)]
	public class MapsCoreApplicationParams : global::RU.Yandex.Core.CoreApplicationParams {
		/// <summary>
		/// Holds the class handle for this Java class; it is separate from the base class's own
		/// cache, so ThresholdClass resolves to this level.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/MapsCoreApplicationParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// This reports this class's Java class as the threshold, and the property getters use it
		/// to reach this level's implementation nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass differs from this type, which sends its property reads down the
		/// nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MapsCoreApplicationParams); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance instead of creating a new one.
		/// </summary>
		protected MapsCoreApplicationParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']/constructor[@name='MapsCoreApplicationParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MapsCoreApplicationParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// With no arguments, a subclass is created from its own Java class by signature
				// string alone, so that its Java-side overrides call back into managed code.
				if (GetType () != typeof (MapsCoreApplicationParams)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and reused by all later
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs after the handle is set, which lets construction-time
				// callbacks resolve this proxy.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// This field keeps the delegate that the runtime binds to Java's getAppAuthAuthority when
		/// a subclass overrides it.
		/// </summary>
		static Delegate cb_getAppAuthAuthority;
#pragma warning disable 0169
		static Delegate GetGetAppAuthAuthorityHandler ()
		{
			if (cb_getAppAuthAuthority == null)
				cb_getAppAuthAuthority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppAuthAuthority);
			return cb_getAppAuthAuthority;
		}

		/// <summary>
		/// Java calls in here: the override's managed string is read virtually and turned into a
		/// new Java string by NewString, and that string is returned as the local reference.
		/// </summary>
		static IntPtr n_GetAppAuthAuthority (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapsCoreApplicationParams __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapsCoreApplicationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppAuthAuthority);
		}
#pragma warning restore 0169

		static IntPtr id_getAppAuthAuthority;
		public override unsafe string AppAuthAuthority {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']/method[@name='getAppAuthAuthority' and count(parameter)=0]"
			[Register ("getAppAuthAuthority", "()Ljava/lang/String;", "GetGetAppAuthAuthorityHandler")]
			get {
				// The ID is cached for the exact-type path; the else branch resolves its ID on
				// ThresholdClass on each call.
				if (id_getAppAuthAuthority == IntPtr.Zero)
					id_getAppAuthAuthority = JNIEnv.GetMethodID (class_ref, "getAppAuthAuthority", "()Ljava/lang/String;");

				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, releases the local reference afterwards. A subclass uses a
				// nonvirtual call so a Java override does not bounce back into the managed
				// override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppAuthAuthority), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppAuthAuthority", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

			}
		}

		static Delegate cb_getAppBetaName;
#pragma warning disable 0169
		/// <summary>
		/// This is created lazily on the first request and reused afterwards, like the other
		/// handler getters.
		/// </summary>
		static Delegate GetGetAppBetaNameHandler ()
		{
			if (cb_getAppBetaName == null)
				cb_getAppBetaName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppBetaName);
			return cb_getAppBetaName;
		}

		/// <summary>
		/// This follows the same Java-to-managed path as n_GetAppAuthAuthority, here for
		/// AppBetaName.
		/// </summary>
		static IntPtr n_GetAppBetaName (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapsCoreApplicationParams __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapsCoreApplicationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppBetaName);
		}
#pragma warning restore 0169

		static IntPtr id_getAppBetaName;
		public override unsafe string AppBetaName {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']/method[@name='getAppBetaName' and count(parameter)=0]"
			[Register ("getAppBetaName", "()Ljava/lang/String;", "GetGetAppBetaNameHandler")]
			get {
				if (id_getAppBetaName == IntPtr.Zero)
					id_getAppBetaName = JNIEnv.GetMethodID (class_ref, "getAppBetaName", "()Ljava/lang/String;");

				// This uses the same two-branch dispatch as AppAuthAuthority: a virtual call for
				// the exact type and a nonvirtual call for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppBetaName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppBetaName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

			}
		}

		static Delegate cb_getAppDeviceIdAuthority;
#pragma warning disable 0169
		static Delegate GetGetAppDeviceIdAuthorityHandler ()
		{
			if (cb_getAppDeviceIdAuthority == null)
				cb_getAppDeviceIdAuthority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppDeviceIdAuthority);
			return cb_getAppDeviceIdAuthority;
		}

		/// <summary>
		/// Java's request for getAppDeviceIdAuthority resolves the managed object, reads the
		/// virtual property and returns a new Java string.
		/// </summary>
		static IntPtr n_GetAppDeviceIdAuthority (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapsCoreApplicationParams __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapsCoreApplicationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppDeviceIdAuthority);
		}
#pragma warning restore 0169

		static IntPtr id_getAppDeviceIdAuthority;
		public override unsafe string AppDeviceIdAuthority {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']/method[@name='getAppDeviceIdAuthority' and count(parameter)=0]"
			[Register ("getAppDeviceIdAuthority", "()Ljava/lang/String;", "GetGetAppDeviceIdAuthorityHandler")]
			get {
				if (id_getAppDeviceIdAuthority == IntPtr.Zero)
					id_getAppDeviceIdAuthority = JNIEnv.GetMethodID (class_ref, "getAppDeviceIdAuthority", "()Ljava/lang/String;");

				// The returned local reference is converted and released by GetString in both
				// branches.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppDeviceIdAuthority), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppDeviceIdAuthority", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

			}
		}

		static Delegate cb_getNativeLibraryName;
#pragma warning disable 0169
		static Delegate GetGetNativeLibraryNameHandler ()
		{
			if (cb_getNativeLibraryName == null)
				cb_getNativeLibraryName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNativeLibraryName);
			return cb_getNativeLibraryName;
		}

		/// <summary>
		/// This callback serves getNativeLibraryName from Java through the managed
		/// NativeLibraryName, including any override.
		/// </summary>
		static IntPtr n_GetNativeLibraryName (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapsCoreApplicationParams __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapsCoreApplicationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NativeLibraryName);
		}
#pragma warning restore 0169

		static IntPtr id_getNativeLibraryName;
		public override unsafe string NativeLibraryName {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapsCoreApplicationParams']/method[@name='getNativeLibraryName' and count(parameter)=0]"
			[Register ("getNativeLibraryName", "()Ljava/lang/String;", "GetGetNativeLibraryNameHandler")]
			get {
				// The method ID is resolved on first read and kept in the static field.
				if (id_getNativeLibraryName == IntPtr.Zero)
					id_getNativeLibraryName = JNIEnv.GetMethodID (class_ref, "getNativeLibraryName", "()Ljava/lang/String;");

				// As with the other getters, only the exact type uses the cached ID with a virtual
				// call; subclasses take the nonvirtual path on ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNativeLibraryName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNativeLibraryName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

			}
		}

	}
}
