/*
 * Exposes a Java location listener interface to .NET and carries its one callback across JNI in
 * both directions. IOnMyLocationListener declares the callback. IOnMyLocationListenerInvoker wraps
 * a Java object that implements the interface, so .NET calls to it become JNI calls; its static n_
 * method turns a call coming from Java into a managed call on the .NET implementation.
 * IOnMyLocationListenerImplementor is a Java-visible object whose callback raises an EventHandler
 * with a MyLocationEventArgs, so callers can subscribe to an event instead of implementing the
 * interface.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Location
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/interface[@name='OnMyLocationListener']"
	[Register ("ru/yandex/garsatia/overlay/location/OnMyLocationListener", "", "RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerInvoker")]
	public partial interface IOnMyLocationListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/interface[@name='OnMyLocationListener']/method[@name='onMyLocationChange' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.location.MyLocationItem']]"
		[Register ("onMyLocationChange", "(Lru/yandex/garsatia/overlay/location/MyLocationItem;)V", "GetOnMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_Handler:RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerInvoker, RU.Yandex.Garsatia")]
		void OnMyLocationChange (MyLocationItem p0);

	}

	/// <summary>
	/// Wraps a Java object that implements the interface. Its constructor checks the object's type
	/// and keeps its runtime class, and Dispose releases that class reference.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/location/OnMyLocationListener", DoNotGenerateAcw=true)]
	internal class IOnMyLocationListenerInvoker : global::Java.Lang.Object, IOnMyLocationListener {

		/// <summary>
		/// Resolved once for the type when statics initialise. It is used only by Validate, to
		/// check the interface type before a handle is wrapped.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/overlay/location/OnMyLocationListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. This invoker owns it, and
		/// Dispose must release it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnMyLocationListenerInvoker); }
		}


		public static new IOnMyLocationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnMyLocationListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor takes the handle. A
		/// Java object that does not implement the interface therefore throws InvalidCastException
		/// before anything is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.overlay.location.OnMyLocationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is cleared after deletion, so a second Dispose call skips the delete
			// instead of releasing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnMyLocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame. It is promoted to a global reference for later calls, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_;
		/// <summary>
		/// The Register attribute on the interface method names this connector. It builds the
		/// native-callable delegate on first request and then returns the cached one.
		/// </summary>
		static Delegate GetOnMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_Handler ()
		{
			if (cb_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_ == null)
				cb_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_);
			return cb_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_;
		}

		/// <summary>
		/// Java calls this. It finds the managed object for native__this and the argument without
		/// taking ownership of either reference, then calls the .NET implementation.
		/// </summary>
		static void n_OnMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMyLocationChange (p0);
		}

		/// <summary>
		/// Method ID cache held per invoker instance, not shared statically. It is looked up
		/// against class_ref on the first call.
		/// </summary>
		IntPtr id_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_;
		public unsafe void OnMyLocationChange (global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0)
		{
			if (id_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_ == IntPtr.Zero)
				id_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_ = JNIEnv.GetMethodID (class_ref, "onMyLocationChange", "(Lru/yandex/garsatia/overlay/location/MyLocationItem;)V");
			// One JValue slot on the stack, matching the single object parameter in the JNI
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_, __args);
		}

	}

	[global::Android.Runtime.Register ("mono/ru/yandex/garsatia/overlay/location/OnMyLocationListenerImplementor")]
	internal sealed class IOnMyLocationListenerImplementor : global::Java.Lang.Object, IOnMyLocationListener {
		/// <summary>
		/// Passed as the sender to every handler invocation.
		/// </summary>
		object sender;

		/// <summary>
		/// Public delegate field; several subscribers can be combined into it. When it is null, the
		/// callback does nothing.
		/// </summary>
		public EventHandler<MyLocationEventArgs> Handler;

		public IOnMyLocationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/yandex/garsatia/overlay/location/OnMyLocationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is allocated in the base initializer, and its constructor runs only
			// here, after the managed handle is in place.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnMyLocationChange (global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0)
		{
			// Reads the field once into a local, so an unsubscribe between the null check and the
			// call cannot leave a null delegate to invoke.
			var __h = Handler;
			if (__h != null)
				__h (sender, new MyLocationEventArgs (p0));
		}

		/// <summary>
		/// Returns true when no handler is attached. The value argument must not be null, because
		/// value.Handler is read directly.
		/// </summary>
		internal static bool __IsEmpty (IOnMyLocationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
