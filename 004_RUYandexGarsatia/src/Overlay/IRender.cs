/*
 * Binds a Java overlay-drawing interface whose single method takes a Canvas and an OverlayItem,
 * and supplies an invoker that lets an existing Java object implementing it be called as a managed
 * IRender. Calls run both ways. A managed Draw on the invoker looks up the Java method ID once per
 * instance and calls it through JNI. A Java call into a managed implementation enters at the
 * static n_Draw callback, which the handler getter named in the Register attribute exposes. That
 * callback wraps the raw handles and forwards to Draw. Each invoker holds a global reference to
 * its object's runtime class from construction until Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='IRender']"
	[Register ("ru/yandex/garsatia/overlay/IRender", "", "RU.Yandex.Garsatia.Overlay.IRenderInvoker")]
	public partial interface IRender : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='IRender']/method[@name='draw' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
		[Register ("draw", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetDraw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_Handler:RU.Yandex.Garsatia.Overlay.IRenderInvoker, RU.YANDEX.GARSATIA")]
		void Draw (global::Android.Graphics.Canvas p0, global::RU.Yandex.Garsatia.Overlay.OverlayItem p1);

	}

	/// <summary>
	/// Wraps an already existing Java object, so no Java-side wrapper class is produced for this
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/IRender", DoNotGenerateAcw=true)]
	internal class IRenderInvoker : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Overlay.IRender {

		/// <summary>
		/// Looked up once when the type is initialized and used only by Validate to check that
		/// incoming handles implement the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/overlay/IRender");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which may be a concrete
		/// implementation; method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reported to the Java.Lang.Object base as the class this wrapper binds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRenderInvoker); }
		}

		/// <summary>
		/// Returns the managed wrapper for the handle; transfer states whether ownership of the
		/// passed reference moves to the wrapper.
		/// </summary>
		public static global::RU.Yandex.Garsatia.Overlay.IRender GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IRender> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong type throws
		/// InvalidCastException before the base type takes ownership of it. For example, a
		/// java.lang.String handle yields a message naming java.lang.String and the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.overlay.IRender"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete keeps a second Dispose from deleting the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global one and the local one is freed at once.
		/// </summary>
		public IRenderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached on first request so every registration reuses one delegate.
		/// </summary>
		static Delegate cb_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this getter, by the name given in the Register attribute on
		/// IRender.Draw, when binding the Java draw method to managed code.
		/// </summary>
		static Delegate GetDraw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
				cb_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_);
			return cb_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_;
		}

		/// <summary>
		/// Entry point for Java calls. The receiver and both arguments are wrapped with
		/// DoNotTransfer because the Java caller still owns those references.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::RU.Yandex.Garsatia.Overlay.IRender __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IRender> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.OverlayItem p1 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.OverlayItem> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Draw call, then reused for every later call on this instance.
		/// </summary>
		IntPtr id_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_;
		public unsafe void Draw (global::Android.Graphics.Canvas p0, global::RU.Yandex.Garsatia.Overlay.OverlayItem p1)
		{
			if (id_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_ == IntPtr.Zero)
				id_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_ = JNIEnv.GetMethodID (class_ref, "draw", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/OverlayItem;)V");
			// Argument order must match the JNI signature: Canvas first, OverlayItem second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_draw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
		}

	}

}
