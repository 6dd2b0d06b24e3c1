/*
 * Connects a Java download-callback interface to .NET through JNI, in both directions. Each
 * method's Register attribute names a static handler getter in the invoker class. That getter
 * builds a delegate that Java calls through an n_ method, which finds the managed implementation
 * and dispatches to it. In the other direction, the invoker wraps a Java object handle and
 * forwards each managed call to Java, using a method ID cached per instance. A global reference to
 * the object's class is created in the constructor, used for those lookups and released in
 * Dispose.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Net
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.net']/interface[@name='DownloadHandler']"
	[Register("ru/yandex/garsatia/net/DownloadHandler", "", "RU.Yandex.Garsatia.Net.IDownloadHandlerInvoker")]
	public partial interface IDownloadHandler : IJavaObject
	{

		/// <summary>
		/// The third Register argument has the form "getter:type, assembly". The JNI signature
		/// means one int in and a DownloadJob reference out.
		/// </summary>
		[Register("onCreateDownloadJob", "(I)Lru/yandex/garsatia/net/DownloadJob;", "GetOnCreateDownloadJob_IHandler:RU.Yandex.Garsatia.Net.IDownloadHandlerInvoker, RU.Yandex.Garsatia")]
		DownloadJob OnCreateDownloadJob(int p0);

		/// <summary>
		/// The signature takes a DownloadJob and a boolean and returns a boolean.
		/// </summary>
		[Register("onFinishDownload", "(Lru/yandex/garsatia/net/DownloadJob;Z)Z", "GetOnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_ZHandler:RU.Yandex.Garsatia.Net.IDownloadHandlerInvoker, RU.Yandex.Garsatia")]
		bool OnFinishDownload(DownloadJob p0, bool p1);

		/// <summary>
		/// The signature takes an int and returns void.
		/// </summary>
		[Register("onStartDownload", "(I)V", "GetOnStartDownload_IHandler:RU.Yandex.Garsatia.Net.IDownloadHandlerInvoker, RU.Yandex.Garsatia")]
		void OnStartDownload(int p0);

	}

	/// <summary>
	/// A managed wrapper around ru.yandex.garsatia.net.DownloadHandler that is connected to the native instance.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/net/DownloadHandler", DoNotGenerateAcw=true)]
	internal class IDownloadHandlerInvoker : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Net.IDownloadHandler {
		/// <summary>
		/// Resolved once for the type and used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/net/DownloadHandler");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, against which method IDs are
		/// looked up.
		/// </summary>
		IntPtr class_ref;

		public static new IDownloadHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose Java object does not implement the interface before the base
			// constructor takes them, so a wrong cast fails with both type names.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.net.DownloadHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion means a second Dispose call does not delete the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override System.Type ThresholdType {
			get { return typeof (IDownloadHandlerInvoker); }
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		public IDownloadHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid beyond the
			// current JNI frame, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);

		}

		static Delegate cb_onCreateDownloadJob_I;
		static Delegate GetOnCreateDownloadJob_IHandler ()
		{
			// Created lazily once; the static field keeps the delegate reachable and reused across
			// registrations.
			if (cb_onCreateDownloadJob_I == null)
				cb_onCreateDownloadJob_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnCreateDownloadJob_I);
			return cb_onCreateDownloadJob_I;
		}

		static IntPtr n_OnCreateDownloadJob_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer: Java keeps ownership of the this reference; only the managed peer is
			// looked up.
			global::RU.Yandex.Garsatia.Net.IDownloadHandler __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.IDownloadHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a local JNI reference, the form a native method returns
			// to Java.
			return JNIEnv.ToLocalJniHandle (__this.OnCreateDownloadJob (p0));
		}

		IntPtr id_onCreateDownloadJob_I;
		public unsafe global::RU.Yandex.Garsatia.Net.DownloadJob OnCreateDownloadJob (int p0)
		{
			// IntPtr.Zero means the ID is not yet resolved; after the first call the lookup is
			// skipped.
			if (id_onCreateDownloadJob_I == IntPtr.Zero)
				id_onCreateDownloadJob_I = JNIEnv.GetMethodID (class_ref, "onCreateDownloadJob", "(I)Lru/yandex/garsatia/net/DownloadJob;");
			// The array length must match the parameter count in the JNI signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// its release.
			return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.DownloadJob> (JNIEnv.CallObjectMethod  (Handle, id_onCreateDownloadJob_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		static Delegate GetOnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_ZHandler ()
		{
			if (cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z == null)
				cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_OnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z);
			return cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		}

		static bool n_OnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::RU.Yandex.Garsatia.Net.IDownloadHandler __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.IDownloadHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The job is wrapped without taking ownership, since Java still holds the argument
			// reference.
			global::RU.Yandex.Garsatia.Net.DownloadJob p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.DownloadJob> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnFinishDownload (p0, p1);
		}

		IntPtr id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		public unsafe bool OnFinishDownload (global::RU.Yandex.Garsatia.Net.DownloadJob p0, bool p1)
		{
			if (id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z == IntPtr.Zero)
				id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z = JNIEnv.GetMethodID (class_ref, "onFinishDownload", "(Lru/yandex/garsatia/net/DownloadJob;Z)Z");
			// Two slots, job then flag, in the same order as the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallBooleanMethod  (Handle, id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z, __args);
		}

		static Delegate cb_onStartDownload_I;
		static Delegate GetOnStartDownload_IHandler ()
		{
			if (cb_onStartDownload_I == null)
				cb_onStartDownload_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnStartDownload_I);
			return cb_onStartDownload_I;
		}

		static void n_OnStartDownload_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// As in the other callbacks, the peer is looked up without transferring ownership; the
			// void call returns nothing to Java.
			global::RU.Yandex.Garsatia.Net.IDownloadHandler __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.IDownloadHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartDownload (p0);
		}

		IntPtr id_onStartDownload_I;
		public unsafe void OnStartDownload (int p0)
		{
			if (id_onStartDownload_I == IntPtr.Zero)
				id_onStartDownload_I = JNIEnv.GetMethodID (class_ref, "onStartDownload", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onStartDownload_I, __args);
		}

	}

}
