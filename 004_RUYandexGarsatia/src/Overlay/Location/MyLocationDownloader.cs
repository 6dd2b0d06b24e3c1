/*
 * Wraps a Java class that is declared to implement IGeoCodeListener and IDownloadHandler, so .NET
 * code can create it from a MyLocationOverlay and call its methods over JNI. Each Java method has
 * three parts: a cached method ID with a public virtual wrapper, a static n_ entry point that Java
 * calls, and a Get…Handler that lazily builds the delegate named in the method's Register
 * attribute. A wrapper makes a virtual JNI call when the object's runtime type is exactly
 * MyLocationDownloader. Otherwise it makes a non-virtual call against ThresholdClass, so calling
 * the base implementation from a managed subclass does not bounce back into the override.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Location
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/location/MyLocationDownloader", DoNotGenerateAcw=true)]
	public class MyLocationDownloader : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Map.IGeoCodeListener, global::RU.Yandex.Garsatia.Net.IDownloadHandler {

		/// <summary>
		/// Cache for the class lookup. FindClass fills it through the ref on the first access to
		/// class_ref, and later accesses reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/location/MyLocationDownloader", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this wrapper and managed
		/// subclasses. The wrappers compare GetType() with ThresholdType to choose virtual or
		/// non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MyLocationDownloader); }
		}

		/// <summary>
		/// Wraps an existing Java reference under the given ownership, without creating a new Java
		/// object.
		/// </summary>
		protected MyLocationDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lru_yandex_garsatia_overlay_location_MyLocationOverlay_;
		[Register (".ctor", "(Lru/yandex/garsatia/overlay/location/MyLocationOverlay;)V", "")]
		public unsafe MyLocationDownloader (global::RU.Yandex.Garsatia.Overlay.Location.MyLocationOverlay p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already present, the constructor returns here, so a second Java
			// object is not created for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass needs its own Java type instantiated rather than this class.
				// StartCreateInstance is given GetType() with the same constructor signature and
				// arguments.
				if (GetType () != typeof (MyLocationDownloader)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/overlay/location/MyLocationOverlay;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/overlay/location/MyLocationOverlay;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up once on class_ref and cached
				// statically for later instances.
				if (id_ctor_Lru_yandex_garsatia_overlay_location_MyLocationOverlay_ == IntPtr.Zero)
					id_ctor_Lru_yandex_garsatia_overlay_location_MyLocationOverlay_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/overlay/location/MyLocationOverlay;)V");
				// The new object is allocated and bound to this instance with SetHandle.
				// FinishCreateInstance then runs the Java constructor with the same arguments.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_overlay_location_MyLocationOverlay_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_overlay_location_MyLocationOverlay_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET entry of the no-argument A. GetAHandler creates it
		/// on first use.
		/// </summary>
		static Delegate cb_a;
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_A);
			return cb_a;
		}

		/// <summary>
		/// Java calls this. It resolves the managed peer without taking the reference and calls the
		/// virtual A, so a managed override receives the call.
		/// </summary>
		static void n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A ();
		}

		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler")]
		public virtual unsafe void A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()V");
			// Example: for a subclass Foo, GetType() is Foo and differs from ThresholdType. The
			// call takes the non-virtual branch and runs the Java implementation directly instead
			// of dispatching back to Foo's override, which could recurse endlessly. The
			// non-virtual branch looks up the method ID on each call rather than using id_a.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_a);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()V"));
		}

		static Delegate cb_a_Lru_yandex_garsatia_utils_GeoPoint_;
		static Delegate GetA_Lru_yandex_garsatia_utils_GeoPoint_Handler ()
		{
			if (cb_a_Lru_yandex_garsatia_utils_GeoPoint_ == null)
				cb_a_Lru_yandex_garsatia_utils_GeoPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lru_yandex_garsatia_utils_GeoPoint_);
			return cb_a_Lru_yandex_garsatia_utils_GeoPoint_;
		}

		/// <summary>
		/// Java calls this. It wraps both the peer and the GeoPoint argument without transferring
		/// ownership, then calls the virtual A(GeoPoint).
		/// </summary>
		static void n_A_Lru_yandex_garsatia_utils_GeoPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Utils.GeoPoint p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}

		static IntPtr id_a_Lru_yandex_garsatia_utils_GeoPoint_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='a' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint']]"
		[Register ("a", "(Lru/yandex/garsatia/utils/GeoPoint;)V", "GetA_Lru_yandex_garsatia_utils_GeoPoint_Handler")]
		public virtual unsafe void A (global::RU.Yandex.Garsatia.Utils.GeoPoint p0)
		{
			if (id_a_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
				id_a_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/utils/GeoPoint;)V");
			// One argument slot for the GeoPoint, in the order given by the JNI signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch rule as A(): virtual only for the exact type, non-virtual against
			// ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_a_Lru_yandex_garsatia_utils_GeoPoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lru/yandex/garsatia/utils/GeoPoint;)V"), __args);
		}

		static Delegate cb_onCreateDownloadJob_I;
		static Delegate GetOnCreateDownloadJob_IHandler ()
		{
			if (cb_onCreateDownloadJob_I == null)
				cb_onCreateDownloadJob_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_OnCreateDownloadJob_I);
			return cb_onCreateDownloadJob_I;
		}

		/// <summary>
		/// Calls the managed OnCreateDownloadJob, then turns the returned object into a local JNI
		/// reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_OnCreateDownloadJob_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnCreateDownloadJob (p0));
		}

		static IntPtr id_onCreateDownloadJob_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='onCreateDownloadJob' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCreateDownloadJob", "(I)Lru/yandex/garsatia/net/DownloadJob;", "GetOnCreateDownloadJob_IHandler")]
		public virtual unsafe global::RU.Yandex.Garsatia.Net.DownloadJob OnCreateDownloadJob (int p0)
		{
			if (id_onCreateDownloadJob_I == IntPtr.Zero)
				id_onCreateDownloadJob_I = JNIEnv.GetMethodID (class_ref, "onCreateDownloadJob", "(I)Lru/yandex/garsatia/net/DownloadJob;");
			// The int argument is packed into the single JValue slot, as "(I)" in the signature
			// requires.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference is wrapped with TransferLocalRef, so the resulting
			// DownloadJob wrapper takes ownership of it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.DownloadJob> (JNIEnv.CallObjectMethod  (Handle, id_onCreateDownloadJob_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.DownloadJob> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreateDownloadJob", "(I)Lru/yandex/garsatia/net/DownloadJob;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		static Delegate GetOnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_ZHandler ()
		{
			if (cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z == null)
				cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_OnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z);
			return cb_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		}

		/// <summary>
		/// Java calls this. It wraps the DownloadJob without taking ownership, passes the boolean
		/// through unchanged, and returns the managed result to Java.
		/// </summary>
		static bool n_OnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Net.DownloadJob p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Net.DownloadJob> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnFinishDownload (p0, p1);
		}

		static IntPtr id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='onFinishDownload' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.net.DownloadJob'] and parameter[2][@type='boolean']]"
		[Register ("onFinishDownload", "(Lru/yandex/garsatia/net/DownloadJob;Z)Z", "GetOnFinishDownload_Lru_yandex_garsatia_net_DownloadJob_ZHandler")]
		public virtual unsafe bool OnFinishDownload (global::RU.Yandex.Garsatia.Net.DownloadJob p0, bool p1)
		{
			if (id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z == IntPtr.Zero)
				id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z = JNIEnv.GetMethodID (class_ref, "onFinishDownload", "(Lru/yandex/garsatia/net/DownloadJob;Z)Z");
			// Two slots, with the DownloadJob first and the boolean second, matching
			// "(…DownloadJob;Z)Z". Swapping them would pass arguments of the wrong type.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __rm;
			// The boolean result is taken from whichever branch runs: a virtual call for the exact
			// type, or a non-virtual call for subclasses.
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_onFinishDownload_Lru_yandex_garsatia_net_DownloadJob_Z, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishDownload", "(Lru/yandex/garsatia/net/DownloadJob;Z)Z"), __args);
			return __rm;
		}

		static Delegate cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
		static Delegate GetOnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_Handler ()
		{
			if (cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ == null)
				cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_);
			return cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
		}

		/// <summary>
		/// Java calls this. It wraps the peer and the GeoCode argument without taking either
		/// reference, and returns the boolean from the managed OnFinishGeoCode.
		/// </summary>
		static bool n_OnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.GeoCode p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.GeoCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnFinishGeoCode (p0);
		}

		static IntPtr id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='onFinishGeoCode' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.GeoCode']]"
		[Register ("onFinishGeoCode", "(Lru/yandex/garsatia/map/GeoCode;)Z", "GetOnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_Handler")]
		public virtual unsafe bool OnFinishGeoCode (global::RU.Yandex.Garsatia.Map.GeoCode p0)
		{
			if (id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ == IntPtr.Zero)
				id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ = JNIEnv.GetMethodID (class_ref, "onFinishGeoCode", "(Lru/yandex/garsatia/map/GeoCode;)Z");
			// A single JValue carries the GeoCode argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __rm;
			// The usual exact-type check picks virtual or non-virtual dispatch. The non-virtual
			// path resolves its method ID on every call.
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishGeoCode", "(Lru/yandex/garsatia/map/GeoCode;)Z"), __args);
			return __rm;
		}

		static Delegate cb_onStartDownload_I;
		static Delegate GetOnStartDownload_IHandler ()
		{
			if (cb_onStartDownload_I == null)
				cb_onStartDownload_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnStartDownload_I);
			return cb_onStartDownload_I;
		}

		/// <summary>
		/// Java calls this. It resolves the managed peer and forwards the int to the virtual
		/// OnStartDownload.
		/// </summary>
		static void n_OnStartDownload_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartDownload (p0);
		}

		static IntPtr id_onStartDownload_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationDownloader']/method[@name='onStartDownload' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onStartDownload", "(I)V", "GetOnStartDownload_IHandler")]
		public virtual unsafe void OnStartDownload (int p0)
		{
			if (id_onStartDownload_I == IntPtr.Zero)
				id_onStartDownload_I = JNIEnv.GetMethodID (class_ref, "onStartDownload", "(I)V");
			// The int argument fills the only slot of the "(I)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A subclass calling this base method gets the non-virtual call against
			// ThresholdClass, so Java does not re-enter the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onStartDownload_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartDownload", "(I)V"), __args);
		}

	}
}
