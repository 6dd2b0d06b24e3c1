/*
 * Wraps a Java object implementing ru/yandex/garsatia/MapViewInterface so managed code can call it
 * through IMapViewInterface. The constructor checks the handle against the Java interface class,
 * which is found once in a static field. It also keeps a global reference to the object's concrete
 * class, against which the two members look up their method IDs on first use before calling
 * through JNI. The static n_ methods carry calls the other way: their delegates, cached by the
 * Get...Handler methods, let Java reach the managed implementation for an incoming handle.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Graphics;

namespace RU.Yandex.Garsatia {
	/// <summary>
	/// Lets a Java object that implements ru.yandex.garsatia.MapViewInterface be used through
	/// IMapViewInterface.
	/// </summary>
	[Register ("ru/yandex/garsatia/MapViewInterface", DoNotGenerateAcw = true)]
	internal class IMapViewInterfaceInvoker : global::Java.Lang.Object, IMapViewInterface {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface;
		/// method IDs are resolved against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;
		static Delegate cb_getMapController;
		IntPtr id_getMapController;
		static Delegate cb_notifyRepaint;
		IntPtr id_notifyRepaint;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IMapViewInterfaceInvoker); }
		}

		public static IMapViewInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMapViewInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object of the wrong type raises
		/// InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.MapViewInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroed so that a repeated Dispose does not delete the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMapViewInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lives only for the current JNI
			// frame, so it is promoted to a global one and the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetGetMapControllerHandler ()
		{
			if (cb_getMapController == null)
				cb_getMapController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapController);
			return cb_getMapController;
		}

		static IntPtr n_GetMapController (IntPtr jnienv, IntPtr native__this)
		{
			IMapViewInterface __this = global::Java.Lang.Object.GetObject<IMapViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapController);
		}

		public MapController MapController {
			get {
				// The ID is looked up on first use and cached per instance; TransferLocalRef hands
				// the call's local result over to the returned wrapper.
				if (id_getMapController == IntPtr.Zero)
					id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");
				return global::Java.Lang.Object.GetObject<MapController> (JNIEnv.CallObjectMethod (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetNotifyRepaintHandler ()
		{
			if (cb_notifyRepaint == null)
				cb_notifyRepaint = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyRepaint);
			return cb_notifyRepaint;
		}

		static void n_NotifyRepaint (IntPtr jnienv, IntPtr native__this)
		{
			IMapViewInterface __this = global::Java.Lang.Object.GetObject<IMapViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyRepaint ();
		}

		public void NotifyRepaint ()
		{
			if (id_notifyRepaint == IntPtr.Zero)
				id_notifyRepaint = JNIEnv.GetMethodID (class_ref, "notifyRepaint", "()V");
			JNIEnv.CallVoidMethod (Handle, id_notifyRepaint);
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/MapViewInterface");
	}
}
