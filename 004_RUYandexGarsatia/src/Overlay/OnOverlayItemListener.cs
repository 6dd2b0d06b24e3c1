/*
 * Binds a Java click-listener interface whose only method receives an OverlayItem, together with
 * an invoker for Java objects that implement it. A managed OnClick on the invoker resolves the
 * onClick method ID lazily against the object's runtime class and calls it through JNI with one
 * argument. A Java onClick on a managed listener reaches the static n_OnClick callback, which
 * wraps the handles and calls OnClick on the managed object. The invoker pins its object's class
 * with a global reference that Dispose releases.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='OnOverlayItemListener']"
	[Register ("ru/yandex/garsatia/overlay/OnOverlayItemListener", "", "RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerInvoker")]
	public partial interface IOnOverlayItemListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='OnOverlayItemListener']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
		[Register ("onClick", "(Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetOnClick_Lru_yandex_garsatia_overlay_OverlayItem_Handler:RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerInvoker, RU.YANDEX.GARSATIA")]
		void OnClick (global::RU.Yandex.Garsatia.Overlay.OverlayItem p0);

	}

	/// <summary>
	/// Only wraps Java objects that already exist; no Java counterpart class is made for it.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/OnOverlayItemListener", DoNotGenerateAcw=true)]
	internal class IOnOverlayItemListenerInvoker : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener {

		/// <summary>
		/// Resolved when the type is initialized; Validate checks handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/overlay/OnOverlayItemListener");

		/// <summary>
		/// Global class reference used as ThresholdClass and for resolving onClick.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnOverlayItemListenerInvoker); }
		}

		/// <summary>
		/// Gives back the managed wrapper for a raw handle, honoring the ownership transfer
		/// requested.
		/// </summary>
		public static global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the object's actual Java class, when the handle does
		/// not implement the listener interface. The check runs before the base constructor sees
		/// the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.overlay.OnOverlayItemListener"));
			return handle;
		}

		/// <summary>
		/// Resets class_ref to zero so repeated disposal does not release the reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Swaps the local class reference for a global one, so it outlives the current JNI frame,
		/// and frees the local one immediately.
		/// </summary>
		public IOnOverlayItemListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created lazily and then shared by all registrations.
		/// </summary>
		static Delegate cb_onClick_Lru_yandex_garsatia_overlay_OverlayItem_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IOnOverlayItemListener.OnClick; the runtime fetches
		/// the callback through it.
		/// </summary>
		static Delegate GetOnClick_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
		{
			if (cb_onClick_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
				cb_onClick_Lru_yandex_garsatia_overlay_OverlayItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Lru_yandex_garsatia_overlay_OverlayItem_);
			return cb_onClick_Lru_yandex_garsatia_overlay_OverlayItem_;
		}

		/// <summary>
		/// Java side calls land here. DoNotTransfer leaves ownership of the receiver and item
		/// references with the caller.
		/// </summary>
		static void n_OnClick_Lru_yandex_garsatia_overlay_OverlayItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.OverlayItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.OverlayItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, filled on the first OnClick call.
		/// </summary>
		IntPtr id_onClick_Lru_yandex_garsatia_overlay_OverlayItem_;
		public unsafe void OnClick (global::RU.Yandex.Garsatia.Overlay.OverlayItem p0)
		{
			if (id_onClick_Lru_yandex_garsatia_overlay_OverlayItem_ == IntPtr.Zero)
				id_onClick_Lru_yandex_garsatia_overlay_OverlayItem_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lru/yandex/garsatia/overlay/OverlayItem;)V");
			// One JValue slot holds the OverlayItem argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onClick_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
		}

	}

}
