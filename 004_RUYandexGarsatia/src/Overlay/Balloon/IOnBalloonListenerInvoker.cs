/*
 * Wraps a Java object that implements the balloon listener interface, so .NET code can call it as
 * IOnBalloonListener, and it also provides n_ entry points through which Java reaches managed
 * listeners. The constructor first checks the handle against the interface, then keeps a global
 * reference to the object's concrete class, which Dispose releases. Each listener method looks up
 * its method ID against that concrete class on first call and keeps it in a per-instance field. It
 * then packs the BalloonItem, plus a View for clicks, into JValue arguments and makes a plain
 * virtual call, so Java dispatch picks the implementation.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace RU.Yandex.Garsatia.Overlay.Balloon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/balloon/OnBalloonListener", DoNotGenerateAcw=true)]
	internal class IOnBalloonListenerInvoker : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener {
		/// <summary>
		/// A global reference to the wrapped object's runtime class, not the interface. It is held
		/// for the wrapper's lifetime, used for method lookups and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper the runtime keeps or creates for handle; transfer decides
		/// whether the caller's reference is taken over.
		/// </summary>
		public static global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor. A handle whose object does not implement the
		/// interface, such as a plain View, raises InvalidCastException naming the object's actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.overlay.balloon.OnBalloonListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted before base disposal. Zeroing it makes a repeated Dispose
		/// skip the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated inside the base call, so an incompatible handle throws before the
		/// base constructor stores it.
		/// </summary>
		public IOnBalloonListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only during this call, so it
			// is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The interface class is resolved once when the type is initialised. Only Validate uses
		/// it; method IDs come from the concrete class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/overlay/balloon/OnBalloonListener");

		/// <summary>
		/// ThresholdClass returns the concrete class, but the call methods below never make
		/// nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnBalloonListenerInvoker); }
		}

		static Delegate cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetOnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Java uses this to deliver onBalloonAnimationEnd to a managed implementation. The target
		/// and the BalloonItem are wrapped with DoNotTransfer because the Java caller keeps
		/// ownership.
		/// </summary>
		static void n_OnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonAnimationEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are kept per instance, not statically, because they are looked up in each
		/// wrapped object's own class, and two wrappers may hold different classes.
		/// </summary>
		IntPtr id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// Looks up the ID on first call, then makes a virtual call on Handle with the item as the
		/// only argument.
		/// </summary>
		public unsafe void OnBalloonAnimationEnd (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonAnimationEnd", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
		}

		static Delegate cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetOnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Callback path for onBalloonAnimationStart. It unwraps the target and the item without
		/// taking over either reference.
		/// </summary>
		static void n_OnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonAnimationStart (p0);
		}
#pragma warning restore 0169

		IntPtr id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// The ID is cached in this instance after the first lookup, and later calls reuse it.
		/// </summary>
		public unsafe void OnBalloonAnimationStart (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonAnimationStart", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
		}

		static Delegate cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetOnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Callback path for onBalloonHide, shaped the same as the other single-item callbacks.
		/// </summary>
		static void n_OnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonHide (p0);
		}
#pragma warning restore 0169

		IntPtr id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// Forwards the hide notification to the wrapped Java listener through a virtual call.
		/// </summary>
		public unsafe void OnBalloonHide (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonHide", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
		}

		static Delegate cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetOnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Callback path for onBalloonShow. Java's references remain owned by the Java caller.
		/// </summary>
		static void n_OnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonShow (p0);
		}
#pragma warning restore 0169

		IntPtr id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// Forwards the show notification with the item as the only JValue argument.
		/// </summary>
		public unsafe void OnBalloonShow (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonShow", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
		}

		static Delegate cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_Handler ()
		{
			if (cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ == null)
				cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_);
			return cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;
		}

		/// <summary>
		/// The click callback carries two references: the BalloonItem and the Android View that was
		/// clicked. Both are wrapped with DoNotTransfer before the managed listener is called.
		/// </summary>
		static void n_OnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonViewClick (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;
		/// <summary>
		/// The two JValue slots must match the signature order, item first and then View, or the
		/// Java method receives mismatched arguments.
		/// </summary>
		public unsafe void OnBalloonViewClick (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0, global::Android.Views.View p1)
		{
			if (id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ == IntPtr.Zero)
				id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBalloonViewClick", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_, __args);
		}
	}
}
