/*
 * Declares the .NET form of the Java OnMapListener interface, plus an invoker that wraps a Java
 * object implementing it. A .NET call to OnMapActionEvent caches the Java method ID on first use
 * and calls it through JNI as a void method. A call from Java enters through
 * n_OnMapActionEvent..., which maps the raw handles to .NET wrappers and calls the interface
 * method. The invoker holds a global reference to the object's class, which Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Map {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='OnMapListener']"
	[Register ("ru/yandex/garsatia/map/OnMapListener", "", "RU.Yandex.Garsatia.Map.IOnMapListenerInvoker")]
	public partial interface IOnMapListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='OnMapListener']/method[@name='onMapActionEvent' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.MapEvent']]"
		void OnMapActionEvent (MapEvent p0);

	}

	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/OnMapListener", DoNotGenerateAcw=true)]
	internal class IOnMapListenerInvoker : global::Java.Lang.Object, IOnMapListener {

		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/map/OnMapListener");

		IntPtr class_ref;

		public static IOnMapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnMapListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a handle that is not an
		/// OnMapListener throws InvalidCastException, naming both classes.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.map.OnMapListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Reset to zero after deletion, so repeated Dispose calls do not free the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnMapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local to the current JNI frame. Promoting
			// it to a global reference keeps it valid for later GetMethodID calls, and the local
			// copy is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnMapListenerInvoker); }
		}

		static Delegate cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily and cached statically. The Action shape (env, this, event) matches the
		/// void Java method, so the Java side gets no return value.
		/// </summary>
		static Delegate GetOnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_Handler ()
		{
			if (cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ == null)
				cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_);
			return cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;
		}

		static void n_OnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer keeps ownership of both handles with the Java caller.
			IOnMapListener __this = global::Java.Lang.Object.GetObject<IOnMapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.MapEvent p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.MapEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMapActionEvent (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;
		public unsafe void OnMapActionEvent (global::RU.Yandex.Garsatia.Map.MapEvent p0)
		{
			// Looked up once per invoker while the field is still zero. The "(...MapEvent;)V"
			// signature marks a void return, hence CallVoidMethod below.
			if (id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ == IntPtr.Zero)
				id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ = JNIEnv.GetMethodID (class_ref, "onMapActionEvent", "(Lru/yandex/garsatia/map/MapEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_, __args);
		}

	}
}
