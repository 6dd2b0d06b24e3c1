/*
 * Declares the .NET form of the Java GeoCodeListener interface, plus an invoker that wraps a Java
 * object implementing it. A .NET call to the invoker's OnFinishGeoCode looks up the Java method
 * once and calls it through JNI. A call from Java enters through n_OnFinishGeoCode..., which turns
 * the raw handles into .NET wrappers and calls the interface method. The invoker holds a global
 * reference to the wrapped object's class until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Map {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='GeoCodeListener']"
	[Register ("ru/yandex/garsatia/map/GeoCodeListener", "", "RU.Yandex.Garsatia.Map.IGeoCodeListenerInvoker")]
	public partial interface IGeoCodeListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='GeoCodeListener']/method[@name='onFinishGeoCode' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.GeoCode']]"
		bool OnFinishGeoCode (GeoCode p0);

	}

	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/GeoCodeListener", DoNotGenerateAcw=true)]
	internal class IGeoCodeListenerInvoker : global::Java.Lang.Object, IGeoCodeListener {

		/// <summary>
		/// Resolved once per type load; Validate checks every wrapped handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/map/GeoCodeListener");

		IntPtr class_ref;

		public static IGeoCodeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGeoCodeListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle of the wrong Java type throws
		/// InvalidCastException, naming both classes, before the wrapper takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.map.GeoCodeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is reset to zero after deletion, so calling Dispose again does not free
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGeoCodeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is valid only in the current JNI frame.
			// A global copy is kept for later method lookups, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IGeoCodeListenerInvoker); }
		}

		static Delegate cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and cached in the static field, so every registration reuses one
		/// delegate.
		/// </summary>
		static Delegate GetOnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_Handler ()
		{
			if (cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ == null)
				cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_);
			return cb_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
		}

		static bool n_OnFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves both handles owned by the Java caller, so the wrappers do not
			// delete them.
			IGeoCodeListener __this = global::Java.Lang.Object.GetObject<IGeoCodeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.GeoCode p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.GeoCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnFinishGeoCode (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_;
		public unsafe bool OnFinishGeoCode (global::RU.Yandex.Garsatia.Map.GeoCode p0)
		{
			// The method ID is looked up only while the cached field is zero, so each invoker does
			// the lookup once. The signature "(...GeoCode;)Z" must match the Java method, which
			// returns boolean.
			if (id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ == IntPtr.Zero)
				id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_ = JNIEnv.GetMethodID (class_ref, "onFinishGeoCode", "(Lru/yandex/garsatia/map/GeoCode;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onFinishGeoCode_Lru_yandex_garsatia_map_GeoCode_, __args);
			return __ret;
		}

	}
}
