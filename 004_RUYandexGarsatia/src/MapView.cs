using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia {
	/// <summary>
	/// The map view that layouts place. It holds the map surface and the screen buttons, and hands
	/// out the MapController that drives the map.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/MapView", DoNotGenerateAcw=true)]
	public class MapView : global::Android.Views.View {

		/// <summary>
		/// Filled by FindClass on first use and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/MapView", ref java_class_handle);
			}
		}

		/// <summary>
		/// For a managed subclass, calls go nonvirtually to this Java class. A managed override
		/// that reaches Java is then not dispatched back to itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MapView); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java view that already exists.
		/// </summary>
		protected MapView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/constructor[@name='MapView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MapView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists and this wrapper is being bound to
			// it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass needs a Java object of its own generated type, made from the
				// constructor signature. Only MapView itself uses the cached constructor id below.
				if (GetType () != typeof (MapView)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// The constructor id is looked up once and kept in the static field.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/constructor[@name='MapView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MapView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both arguments live on the stack only for this call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (MapView)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		static Delegate cb_getMapController;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached. The Register attribute on MapController names this method, so
		/// Java calls to getMapController on a subclass reach n_GetMapController.
		/// </summary>
		static Delegate GetGetMapControllerHandler ()
		{
			if (cb_getMapController == null)
				cb_getMapController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapController);
			return cb_getMapController;
		}

		/// <summary>
		/// The reference belongs to the Java caller, so the wrapper takes no ownership of it.
		/// </summary>
		static IntPtr n_GetMapController (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.MapView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to the managed controller's Java object.
			return JNIEnv.ToLocalJniHandle (__this.MapController);
		}
#pragma warning restore 0169

		static IntPtr id_getMapController;
		/// <summary>
		/// Read from Java on every access.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.MapController MapController {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/method[@name='getMapController' and count(parameter)=0]"
			[Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler")]
			get {
				if (id_getMapController == IntPtr.Zero)
					id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");
				// Only MapView itself makes the ordinary virtual call with the cached id.
				// Subclasses look up the id on ThresholdClass on every call and call nonvirtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallObjectMethod (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapController", "()Lru/yandex/garsatia/MapController;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_showFindMeButton_Z;
#pragma warning disable 0169
		/// <summary>
		/// Same scheme as GetGetMapControllerHandler: one delegate, cached, named by the Register
		/// attribute below.
		/// </summary>
		static Delegate GetShowFindMeButton_ZHandler ()
		{
			if (cb_showFindMeButton_Z == null)
				cb_showFindMeButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowFindMeButton_Z);
			return cb_showFindMeButton_Z;
		}

		static void n_ShowFindMeButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Java's boolean arrives as a bool and is passed on unchanged.
			global::RU.Yandex.Garsatia.MapView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowFindMeButton (p0);
		}
#pragma warning restore 0169

		static IntPtr id_showFindMeButton_Z;
		/// <summary>
		/// Shows or hides the button that centres the map on the device's position.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/method[@name='showFindMeButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showFindMeButton", "(Z)V", "GetShowFindMeButton_ZHandler")]
		public virtual unsafe void ShowFindMeButton (bool p0)
		{
			if (id_showFindMeButton_Z == IntPtr.Zero)
				id_showFindMeButton_Z = JNIEnv.GetMethodID (class_ref, "showFindMeButton", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch as MapController: virtual for MapView itself, nonvirtual on
			// ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showFindMeButton_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showFindMeButton", "(Z)V"), __args);
		}

		static Delegate cb_showJamsButton_Z;
#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other handlers.
		/// </summary>
		static Delegate GetShowJamsButton_ZHandler ()
		{
			if (cb_showJamsButton_Z == null)
				cb_showJamsButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowJamsButton_Z);
			return cb_showJamsButton_Z;
		}

		static void n_ShowJamsButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::RU.Yandex.Garsatia.MapView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowJamsButton (p0);
		}
#pragma warning restore 0169

		static IntPtr id_showJamsButton_Z;
		/// <summary>
		/// Shows or hides the button that switches the traffic jams layer.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/method[@name='showJamsButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showJamsButton", "(Z)V", "GetShowJamsButton_ZHandler")]
		public virtual unsafe void ShowJamsButton (bool p0)
		{
			if (id_showJamsButton_Z == IntPtr.Zero)
				id_showJamsButton_Z = JNIEnv.GetMethodID (class_ref, "showJamsButton", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same virtual or nonvirtual dispatch as the other calls.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showJamsButton_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showJamsButton", "(Z)V"), __args);
		}

		static Delegate cb_showScaleView_Z;
#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other handlers.
		/// </summary>
		static Delegate GetShowScaleView_ZHandler ()
		{
			if (cb_showScaleView_Z == null)
				cb_showScaleView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowScaleView_Z);
			return cb_showScaleView_Z;
		}

		static void n_ShowScaleView_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::RU.Yandex.Garsatia.MapView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowScaleView (p0);
		}
#pragma warning restore 0169

		static IntPtr id_showScaleView_Z;
		/// <summary>
		/// Shows or hides the scale bar.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/method[@name='showScaleView' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showScaleView", "(Z)V", "GetShowScaleView_ZHandler")]
		public virtual unsafe void ShowScaleView (bool p0)
		{
			if (id_showScaleView_Z == IntPtr.Zero)
				id_showScaleView_Z = JNIEnv.GetMethodID (class_ref, "showScaleView", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same virtual or nonvirtual dispatch as the other calls.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showScaleView_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showScaleView", "(Z)V"), __args);
		}

		static Delegate cb_showZoomButtons_Z;
#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other handlers.
		/// </summary>
		static Delegate GetShowZoomButtons_ZHandler ()
		{
			if (cb_showZoomButtons_Z == null)
				cb_showZoomButtons_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowZoomButtons_Z);
			return cb_showZoomButtons_Z;
		}

		static void n_ShowZoomButtons_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::RU.Yandex.Garsatia.MapView __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowZoomButtons (p0);
		}
#pragma warning restore 0169

		static IntPtr id_showZoomButtons_Z;
		/// <summary>
		/// Shows or hides the zoom in and zoom out buttons.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapView']/method[@name='showZoomButtons' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showZoomButtons", "(Z)V", "GetShowZoomButtons_ZHandler")]
		public virtual unsafe void ShowZoomButtons (bool p0)
		{
			if (id_showZoomButtons_Z == IntPtr.Zero)
				id_showZoomButtons_Z = JNIEnv.GetMethodID (class_ref, "showZoomButtons", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same virtual or nonvirtual dispatch as the other calls.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showZoomButtons_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showZoomButtons", "(Z)V"), __args);
		}
	}
}
