/*
 * MapStaticView is the managed side of a Java view that implements IMapViewInterface, and each
 * member forwards over JNI to the Java method of the same Java name. The constructors create the
 * Java peer, and MapController and NotifyRepaint call into it. The static n_ methods carry calls
 * from Java back into the virtual managed members, so a managed subclass can override them. The
 * class handle, method IDs and callback delegates sit in static fields shared by all instances and
 * are filled on first use.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;
using Java.Lang;

namespace RU.Yandex.Garsatia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/MapStaticView", DoNotGenerateAcw=true)]
	public class MapStaticView : global::Android.Views.View, global::RU.Yandex.Garsatia.IMapViewInterface {
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/field[@name='MSG_NONE']"
		[global::Android.Runtime.Register ("MSG_NONE")]
		public const int MsgNone = (int) -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/field[@name='MSG_QUIT']"
		[global::Android.Runtime.Register ("MSG_QUIT")]
		public const int MsgQuıt = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/field[@name='MSG_REPAINT']"
		[global::Android.Runtime.Register ("MSG_REPAINT")]
		public const int MsgRepaınt = (int) 0;
		/// <summary>
		/// Holds the class handle that JNIEnv.FindClass fills in on first use; every method-ID
		/// lookup in this class goes through class_ref and so through this field.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass searches only while the ref field is still zero; after that it returns
				// the cached handle.
				return JNIEnv.FindClass ("ru/yandex/garsatia/MapStaticView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's level: a managed subclass has a
		/// GetType() unequal to ThresholdType, and the call paths below use that test to choose
		/// nonvirtual calls on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MapStaticView); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer decides
		/// whether this proxy takes over the given JNI reference.
		/// </summary>
		protected MapStaticView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/constructor[@name='MapStaticView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='ru.yandex.garsatia.MapView']]"
		[Register (".ctor", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", "")]
		public unsafe MapStaticView (global::Android.Content.Context p0, global::RU.Yandex.Garsatia.MapView p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this point means the Java object already exists, so none is
			// created here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument slots follow the JNI signature order (Context, MapView) and live on
				// the stack only for this call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A managed subclass must get an instance of its own Java counterpart class, found
				// through GetType(), or Java-side overrides would never reach it.
				if (GetType () != typeof (MapStaticView)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has tied the new object to
					// this proxy, so callbacks made during construction can resolve it.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args);
					return;
				}

				// The constructor ID is looked up once and kept; a repeat lookup returns the same
				// ID.
				if (id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V");
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// proxy, which then owns it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/constructor[@name='MapStaticView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='ru.yandex.garsatia.MapView']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", "")]
		public unsafe MapStaticView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, global::RU.Yandex.Garsatia.MapView p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three slots follow the signature order Context, AttributeSet, MapView;
				// otherwise this constructor follows the two-argument one step for step.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// This is the same subclass test as in the two-argument constructor, using the
				// three-argument Java signature.
				if (GetType () != typeof (MapStaticView)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args);
			} finally {
			}
		}

		/// <summary>
		/// This field keeps the callback delegate so the same one is handed out every time Java's
		/// getMapController is bound to managed code.
		/// </summary>
		static Delegate cb_getMapController;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on MapController names this method, and the runtime calls it to
		/// get the native callback for a managed override.
		/// </summary>
		static Delegate GetGetMapControllerHandler ()
		{
			if (cb_getMapController == null)
				cb_getMapController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapController);
			return cb_getMapController;
		}

		/// <summary>
		/// Java calls in here: the managed object is looked up without taking ownership of
		/// native__this, MapController is read virtually so an override applies, and the result
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetMapController (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapStaticView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapStaticView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapController);
		}
#pragma warning restore 0169

		static IntPtr id_getMapController;
		public virtual unsafe global::RU.Yandex.Garsatia.MapController MapController {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/method[@name='getMapController' and count(parameter)=0]"
			[Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler")]
			get {
				// The ID is cached for the exact-type path only; the subclass branch below looks
				// its ID up on ThresholdClass on every call.
				if (id_getMapController == IntPtr.Zero)
					id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");

				// For the exact type a virtual Java call is used. A subclass calls nonvirtually on
				// ThresholdClass, so the Java implementation runs instead of a Java override that
				// would call the managed override again and loop.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallObjectMethod  (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapController", "()Lru/yandex/garsatia/MapController;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_notifyRepaint;
#pragma warning disable 0169
		static Delegate GetNotifyRepaintHandler ()
		{
			if (cb_notifyRepaint == null)
				cb_notifyRepaint = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyRepaint);
			return cb_notifyRepaint;
		}

		/// <summary>
		/// Java's notifyRepaint lands here and is sent to the virtual NotifyRepaint, so a managed
		/// override receives it.
		/// </summary>
		static void n_NotifyRepaint (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapStaticView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapStaticView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyRepaint ();
		}
#pragma warning restore 0169

		static IntPtr id_notifyRepaint;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapStaticView']/method[@name='notifyRepaint' and count(parameter)=0]"
		[Register ("notifyRepaint", "()V", "GetNotifyRepaintHandler")]
		public virtual unsafe void NotifyRepaint ()
		{
			if (id_notifyRepaint == IntPtr.Zero)
				id_notifyRepaint = JNIEnv.GetMethodID (class_ref, "notifyRepaint", "()V");
			try {

				// The dispatch rule is the same as for MapController: virtual for the exact type,
				// and nonvirtual through ThresholdClass for subclasses to avoid re-entering a
				// managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_notifyRepaint);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyRepaint", "()V"));
			} finally {
			}
		}

	}
}
