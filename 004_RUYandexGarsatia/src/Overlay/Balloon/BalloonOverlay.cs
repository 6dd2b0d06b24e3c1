/*
 * Exposes a Java map overlay class to .NET: each member forwards across JNI to the Java object
 * named in the Register attribute, and the n_ methods let Java call back into managed overrides.
 * Class, field and method IDs are looked up on first use and cached in static fields, where
 * IntPtr.Zero or null means not fetched yet. The public constructor needs a MapController and
 * binds the new managed object to a freshly created Java peer. After that, the BalloonItem
 * property reads and writes through the Java getter and setter.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace RU.Yandex.Garsatia.Overlay.Balloon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonOverlay']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/balloon/BalloonOverlay", DoNotGenerateAcw=true)]
	public class BalloonOverlay : global::RU.Yandex.Garsatia.Overlay.Overlay {

		/// <summary>
		/// Cached JNI ID of the static int field a. Both accessors of A fill it on first use, so
		/// whichever runs first pays for the lookup.
		/// </summary>
		static IntPtr a_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonOverlay']/field[@name='a' and count(parameter)=0]"
		[Register ("a")]
		public static int A {
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "I");
				// The field is read from the class rather than from Handle, so the value is shared
				// by every instance and no constructed object is needed.
				return JNIEnv.GetStaticIntField (class_ref, a_jfieldId);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "I");
				JNIEnv.SetStaticField (class_ref, a_jfieldId, value);
			}
		}

		/// <summary>
		/// FindClass fills this through its ref argument, so the class is resolved once and reused
		/// by every member below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/balloon/BalloonOverlay", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the property bodies tell an exact BalloonOverlay
		/// from a managed subclass, which decides between virtual and nonvirtual JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BalloonOverlay); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected BalloonOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonOverlay']/constructor[@name='BalloonOverlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
		[Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
		public unsafe BalloonOverlay (global::RU.Yandex.Garsatia.MapController p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a peer is already bound, so a second Java object is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java object is created from the subclass's own type so
			// that Java dispatch can reach its overrides, and the cached constructor ID is
			// skipped.
			if (GetType () != typeof (BalloonOverlay)) {
				// Allocation and the constructor call are split so that Handle is set before the
				// Java constructor runs, and callbacks made during that constructor can find this
				// object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
				return;
			}

			if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
		}

		static Delegate cb_getBalloonItem;
#pragma warning disable 0169
		static Delegate GetGetBalloonItemHandler ()
		{
			if (cb_getBalloonItem == null)
				cb_getBalloonItem = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBalloonItem);
			return cb_getBalloonItem;
		}

		/// <summary>
		/// Java calls this for getBalloonItem. It finds the managed wrapper without taking over the
		/// caller's reference, then hands back a new local reference for Java to receive.
		/// </summary>
		static IntPtr n_GetBalloonItem (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BalloonItem);
		}
#pragma warning restore 0169

		static Delegate cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetSetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Java calls this for setBalloonItem. Both wrappers are looked up with DoNotTransfer
		/// because the references still belong to the Java caller.
		/// </summary>
		static void n_SetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BalloonItem = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBalloonItem;
		static IntPtr id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem BalloonItem {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonOverlay']/method[@name='getBalloonItem' and count(parameter)=0]"
			[Register ("getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;", "GetGetBalloonItemHandler")]
			get {
				if (id_getBalloonItem == IntPtr.Zero)
					id_getBalloonItem = JNIEnv.GetMethodID (class_ref, "getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;");
				// For an exact BalloonOverlay this is a normal virtual call. For a subclass, a
				// nonvirtual call is pinned to the Java implementation, so a managed override that
				// calls base does not loop back into itself. The subclass path looks up the method
				// ID on every call instead of caching it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (JNIEnv.CallObjectMethod  (Handle, id_getBalloonItem), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonOverlay']/method[@name='setBalloonItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
			[Register ("setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetSetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
			set {
				if (id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
					id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same virtual versus nonvirtual split as in the getter. The stackalloc
				// argument array lives only for this call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
			}
		}
	}
}
