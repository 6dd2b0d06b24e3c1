/*
 * Mirrors a Java class on the managed side through JNI, in both directions. Each public member
 * looks up a Java method ID on first use, caches it in a static field, and invokes the Java method
 * on the wrapped Handle. The call is virtual when the runtime type is exactly OverlayManager and
 * nonvirtual against ThresholdClass when a managed subclass is involved. In the other direction,
 * each static Get…Handler builds and caches a delegate named by a Register attribute. The matching
 * n_ callback receives a Java call, finds the managed peer for the handle and dispatches to the
 * virtual member, so subclass overrides run. The only shared state is the static class handle and
 * the per-method IDs and delegates, all filled lazily and never reset.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/OverlayManager", DoNotGenerateAcw=true)]
	public class OverlayManager : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference. It starts as IntPtr.Zero, is filled by JNIEnv.FindClass
		/// on the first read of class_ref, and is then reused by every method-ID lookup in this
		/// class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup below resolves against this class. The class name string here
		/// must match the one in the Register attribute on the type, or lookups fail at run time.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/OverlayManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this pair to tell a direct instance from a managed
		/// subclass. Each wrapper below compares GetType() with ThresholdType and, when they
		/// differ, calls the Java method nonvirtually through ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Must stay typeof(OverlayManager) exactly. Every wrapper's choice between a virtual and a
		/// nonvirtual call depends on this equality test.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OverlayManager); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating a new one. The runtime uses it when it
		/// surfaces a Java instance that has no managed peer yet, and transfer decides whether this
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected OverlayManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for &lt;init&gt;(MapController). It is looked up once, on the exact-type
		/// path only, and then shared by all later instances; the subclass path never reads it.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/constructor[@name='OverlayManager' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
		[Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
		public unsafe OverlayManager (global::RU.Yandex.Garsatia.MapController p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java handle, a second Java object must not
			// be created. This happens when the instance is being activated from the Java side.
			if (Handle != IntPtr.Zero)
				return;

			// One JNI argument slot on the stack. It only needs to live for this constructor call,
			// because StartCreateInstance and FinishCreateInstance consume it before the method
			// returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java peer must be the Java class generated for that
			// subclass. Creation therefore goes by the runtime Type and the signature string, not
			// by the cached base-class constructor ID.
			if (GetType () != typeof (OverlayManager)) {
				// StartCreateInstance allocates the Java object, and TransferLocalRef hands its
				// local reference to this wrapper. SetHandle has to run first because
				// FinishCreateInstance reads Handle.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object already bound to Handle. Returning
				// afterwards keeps the exact-type path below from creating a second object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
				return;
			}

			// Lazily fills the constructor ID on the first exact-type construction. Later
			// constructions skip the lookup.
			if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
			// Same two-step create-then-initialise sequence as the subclass path, but addressed
			// through class_ref and the cached ID because the runtime type is exactly
			// OverlayManager.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args),
					JniHandleOwnership.TransferLocalRef);
			// The ID and arguments must be the same ones used in StartCreateInstance so that the
			// constructor that runs matches the allocation.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getBalloon. It stays null until
		/// GetGetBalloonHandler first runs, then is reused for the life of the process.
		/// </summary>
		static Delegate cb_getBalloon;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Balloon getter names this method as its connector, and the
		/// runtime calls it when registering the native method. JNINativeWrapper.CreateDelegate
		/// wraps n_GetBalloon so managed exceptions are dealt with at the JNI boundary instead of
		/// unwinding into Java frames.
		/// </summary>
		static Delegate GetGetBalloonHandler ()
		{
			if (cb_getBalloon == null)
				cb_getBalloon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBalloon);
			return cb_getBalloon;
		}

		/// <summary>
		/// Entered from Java. It finds or creates the managed peer for native__this, reads the
		/// virtual Balloon property so a subclass override runs, and returns a fresh local
		/// reference that Java receives as the method result.
		/// </summary>
		static IntPtr n_GetBalloon (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming reference belongs to the calling Java frame.
			// Taking ownership would release a reference Java still uses.
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Balloon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBalloon on class_ref. It is set on the first exact-type call and used
		/// only on that path.
		/// </summary>
		static IntPtr id_getBalloon;
		/// <summary>
		/// Returns Java's getBalloon result as a managed BalloonOverlay wrapper. The local
		/// reference from the call goes to GetObject with TransferLocalRef, so the wrapper owns it
		/// and no reference is left behind.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay Balloon {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='getBalloon' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBalloon", "()Lru/yandex/garsatia/overlay/balloon/BalloonOverlay;", "GetGetBalloonHandler")]
			get {
				if (id_getBalloon == IntPtr.Zero)
					id_getBalloon = JNIEnv.GetMethodID (class_ref, "getBalloon", "()Lru/yandex/garsatia/overlay/balloon/BalloonOverlay;");
				// Exact-type instances make a plain virtual call. For a subclass, the method ID is
				// looked up against ThresholdClass on every call and invoked nonvirtually, which
				// runs the Java base implementation rather than re-dispatching to a Java override
				// that forwards back into managed code.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay> (JNIEnv.CallObjectMethod (Handle, id_getBalloon), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonOverlay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBalloon", "()Lru/yandex/garsatia/overlay/balloon/BalloonOverlay;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getMyLocation. It follows the same lazy fill-once
		/// pattern as cb_getBalloon.
		/// </summary>
		static Delegate cb_getMyLocation;
#pragma warning disable 0169
		static Delegate GetGetMyLocationHandler ()
		{
			if (cb_getMyLocation == null)
				cb_getMyLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyLocation);
			return cb_getMyLocation;
		}

		/// <summary>
		/// Reads the virtual MyLocation property on the managed peer and gives Java a new local
		/// reference to the result.
		/// </summary>
		static IntPtr n_GetMyLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MyLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getMyLocation, filled on the first exact-type call.
		/// </summary>
		static IntPtr id_getMyLocation;
		/// <summary>
		/// Wraps Java's getMyLocation result as MyLocationOverlay. The wrapper takes ownership of
		/// the local reference returned by the call.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Location.MyLocationOverlay MyLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='getMyLocation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMyLocation", "()Lru/yandex/garsatia/overlay/location/MyLocationOverlay;", "GetGetMyLocationHandler")]
			get {
				if (id_getMyLocation == IntPtr.Zero)
					id_getMyLocation = JNIEnv.GetMethodID (class_ref, "getMyLocation", "()Lru/yandex/garsatia/overlay/location/MyLocationOverlay;");
				// Same split as Balloon: a virtual call for the exact type, and a nonvirtual base
				// call with a freshly looked-up ID for subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationOverlay> (JNIEnv.CallObjectMethod (Handle, id_getMyLocation), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationOverlay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMyLocation", "()Lru/yandex/garsatia/overlay/location/MyLocationOverlay;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getOverlays, filled on first request.
		/// </summary>
		static Delegate cb_getOverlays;
#pragma warning disable 0169
		static Delegate GetGetOverlaysHandler ()
		{
			if (cb_getOverlays == null)
				cb_getOverlays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlays);
			return cb_getOverlays;
		}

		/// <summary>
		/// Unlike the single-object callbacks, the IList from the managed Overlays property is
		/// converted with JavaList.ToLocalJniHandle. That call yields a java.util.List handle Java
		/// can use.
		/// </summary>
		static IntPtr n_GetOverlays (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.Overlays);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getOverlays, looked up once against class_ref.
		/// </summary>
		static IntPtr id_getOverlays;
		/// <summary>
		/// Exposes Java's getOverlays as a non-generic IList created by JavaList.FromJniHandle.
		/// Items come back as object, so callers must cast them to the overlay type they expect.
		/// </summary>
		public virtual unsafe global::System.Collections.IList Overlays {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='getOverlays' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOverlays", "()Ljava/util/List;", "GetGetOverlaysHandler")]
			get {
				if (id_getOverlays == IntPtr.Zero)
					id_getOverlays = JNIEnv.GetMethodID (class_ref, "getOverlays", "()Ljava/util/List;");
				// The returned List reference is handed over with TransferLocalRef, so the
				// JavaList wrapper becomes its owner.
				if (GetType () == ThresholdType)
					return (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getOverlays), JniHandleOwnership.TransferLocalRef);
				else
					return (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlays", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of addOverlay with one Overlay argument.
		/// </summary>
		static Delegate cb_addOverlay_Lru_yandex_garsatia_overlay_Overlay_;
#pragma warning disable 0169
		static Delegate GetAddOverlay_Lru_yandex_garsatia_overlay_Overlay_Handler ()
		{
			if (cb_addOverlay_Lru_yandex_garsatia_overlay_Overlay_ == null)
				cb_addOverlay_Lru_yandex_garsatia_overlay_Overlay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddOverlay_Lru_yandex_garsatia_overlay_Overlay_);
			return cb_addOverlay_Lru_yandex_garsatia_overlay_Overlay_;
		}

		/// <summary>
		/// Java-to-managed entry for addOverlay. Both the receiver and the Overlay argument are
		/// wrapped without taking ownership, then the virtual AddOverlay runs with the wrapped
		/// argument.
		/// </summary>
		static void n_AddOverlay_Lru_yandex_garsatia_overlay_Overlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the Java caller, hence DoNotTransfer here
			// too.
			global::RU.Yandex.Garsatia.Overlay.Overlay p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Overlay> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddOverlay (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for addOverlay(Overlay), filled on first use.
		/// </summary>
		static IntPtr id_addOverlay_Lru_yandex_garsatia_overlay_Overlay_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='addOverlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.Overlay']]"
		[Register ("addOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V", "GetAddOverlay_Lru_yandex_garsatia_overlay_Overlay_Handler")]
		public virtual unsafe void AddOverlay (global::RU.Yandex.Garsatia.Overlay.Overlay p0)
		{
			if (id_addOverlay_Lru_yandex_garsatia_overlay_Overlay_ == IntPtr.Zero)
				id_addOverlay_Lru_yandex_garsatia_overlay_Overlay_ = JNIEnv.GetMethodID (class_ref, "addOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V");
			// The Overlay goes into the slot through its existing handle. This method therefore
			// has no local reference of its own to delete, unlike SortByValue.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// A virtual call for the exact type; otherwise the nonvirtual base call keeps a
			// subclass override that forwards back here from recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addOverlay_Lru_yandex_garsatia_overlay_Overlay_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of destroyed(), which takes no arguments and returns
		/// nothing.
		/// </summary>
		static Delegate cb_destroyed;
#pragma warning disable 0169
		static Delegate GetDestroyedHandler ()
		{
			if (cb_destroyed == null)
				cb_destroyed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroyed);
			return cb_destroyed;
		}

		/// <summary>
		/// Dispatches Java's destroyed() call to the virtual managed Destroyed method on the peer
		/// for native__this.
		/// </summary>
		static void n_Destroyed (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroyed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for destroyed(), filled on first use.
		/// </summary>
		static IntPtr id_destroyed;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='destroyed' and count(parameter)=0]"
		[Register ("destroyed", "()V", "GetDestroyedHandler")]
		public virtual void Destroyed ()
		{
			if (id_destroyed == IntPtr.Zero)
				id_destroyed = JNIEnv.GetMethodID (class_ref, "destroyed", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_destroyed);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroyed", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java calls of getOverlay(int).
		/// </summary>
		static Delegate cb_getOverlay_I;
#pragma warning disable 0169
		static Delegate GetGetOverlay_IHandler ()
		{
			if (cb_getOverlay_I == null)
				cb_getOverlay_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetOverlay_I);
			return cb_getOverlay_I;
		}

		/// <summary>
		/// The int crosses JNI as a plain value with no conversion. Only the returned Overlay needs
		/// turning into a local reference for Java.
		/// </summary>
		static IntPtr n_GetOverlay_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOverlay (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getOverlay(int), filled on first use.
		/// </summary>
		static IntPtr id_getOverlay_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='getOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getOverlay", "(I)Lru/yandex/garsatia/overlay/Overlay;", "GetGetOverlay_IHandler")]
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Overlay GetOverlay (int p0)
		{
			if (id_getOverlay_I == IntPtr.Zero)
				id_getOverlay_I = JNIEnv.GetMethodID (class_ref, "getOverlay", "(I)Lru/yandex/garsatia/overlay/Overlay;");
			JValue* __args = stackalloc JValue [1];
			// The int is passed through without any range check on the managed side, so an
			// out-of-range value reaches the Java method as is.
			__args [0] = new JValue (p0);

			// The Overlay reference returned by Java is owned by the wrapper that GetObject
			// creates.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Overlay> (JNIEnv.CallObjectMethod (Handle, id_getOverlay_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Overlay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlay", "(I)Lru/yandex/garsatia/overlay/Overlay;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of onDoubleTap(float, float).
		/// </summary>
		static Delegate cb_onDoubleTap_FF;
#pragma warning disable 0169
		static Delegate GetOnDoubleTap_FFHandler ()
		{
			if (cb_onDoubleTap_FF == null)
				cb_onDoubleTap_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnDoubleTap_FF);
			return cb_onDoubleTap_FF;
		}

		/// <summary>
		/// Float arguments arrive as plain values. The bool result is handed straight back to Java
		/// as the method's boolean.
		/// </summary>
		static bool n_OnDoubleTap_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnDoubleTap (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onDoubleTap(FF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onDoubleTap_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onDoubleTap' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onDoubleTap", "(FF)Z", "GetOnDoubleTap_FFHandler")]
		public virtual unsafe bool OnDoubleTap (float p0, float p1)
		{
			if (id_onDoubleTap_FF == IntPtr.Zero)
				id_onDoubleTap_FF = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "(FF)Z");
			// Two slots filled in declaration order to match the (FF) signature. Swapping them
			// would swap the values the Java method receives.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);

			// The Java boolean comes back directly as a C# bool; there is no object reference to
			// manage.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onDoubleTap_FF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDoubleTap", "(FF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of onDown(float, float).
		/// </summary>
		static Delegate cb_onDown_FF;
#pragma warning disable 0169
		static Delegate GetOnDown_FFHandler ()
		{
			if (cb_onDown_FF == null)
				cb_onDown_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnDown_FF);
			return cb_onDown_FF;
		}

		/// <summary>
		/// Forwards Java's onDown to the virtual managed OnDown and returns its bool unchanged.
		/// </summary>
		static bool n_OnDown_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnDown (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onDown(FF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onDown_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onDown' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onDown", "(FF)Z", "GetOnDown_FFHandler")]
		public virtual unsafe bool OnDown (float p0, float p1)
		{
			if (id_onDown_FF == IntPtr.Zero)
				id_onDown_FF = JNIEnv.GetMethodID (class_ref, "onDown", "(FF)Z");
			// Argument order must match (FF): p0 first, then p1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onDown_FF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDown", "(FF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of onLongPress(float, float).
		/// </summary>
		static Delegate cb_onLongPress_FF;
#pragma warning disable 0169
		static Delegate GetOnLongPress_FFHandler ()
		{
			if (cb_onLongPress_FF == null)
				cb_onLongPress_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnLongPress_FF);
			return cb_onLongPress_FF;
		}

		/// <summary>
		/// Forwards Java's onLongPress to the virtual managed OnLongPress and returns its bool
		/// unchanged.
		/// </summary>
		static bool n_OnLongPress_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnLongPress (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onLongPress(FF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onLongPress_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onLongPress' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onLongPress", "(FF)Z", "GetOnLongPress_FFHandler")]
		public virtual unsafe bool OnLongPress (float p0, float p1)
		{
			if (id_onLongPress_FF == IntPtr.Zero)
				id_onLongPress_FF = JNIEnv.GetMethodID (class_ref, "onLongPress", "(FF)Z");
			// Two float slots in declaration order, as in the other (FF) wrappers.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onLongPress_FF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLongPress", "(FF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of onScroll with four floats. The delegate type carries
		/// six parameters: env, this and the four values.
		/// </summary>
		static Delegate cb_onScroll_FFFF;
#pragma warning disable 0169
		static Delegate GetOnScroll_FFFFHandler ()
		{
			if (cb_onScroll_FFFF == null)
				cb_onScroll_FFFF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, float, bool>) n_OnScroll_FFFF);
			return cb_onScroll_FFFF;
		}

		/// <summary>
		/// Passes all four floats to the virtual OnScroll in the order Java sent them.
		/// </summary>
		static bool n_OnScroll_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnScroll (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onScroll(FFFF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onScroll_FFFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onScroll' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("onScroll", "(FFFF)Z", "GetOnScroll_FFFFHandler")]
		public virtual unsafe bool OnScroll (float p0, float p1, float p2, float p3)
		{
			if (id_onScroll_FFFF == IntPtr.Zero)
				id_onScroll_FFFF = JNIEnv.GetMethodID (class_ref, "onScroll", "(FFFF)Z");
			// Four slots in declaration order, p0 through p3, to match (FFFF). Any reordering here
			// would silently mix up the values on the Java side.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onScroll_FFFF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScroll", "(FFFF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of onSingleTapUp(float, float).
		/// </summary>
		static Delegate cb_onSingleTapUp_FF;
#pragma warning disable 0169
		static Delegate GetOnSingleTapUp_FFHandler ()
		{
			if (cb_onSingleTapUp_FF == null)
				cb_onSingleTapUp_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnSingleTapUp_FF);
			return cb_onSingleTapUp_FF;
		}

		/// <summary>
		/// Forwards Java's onSingleTapUp to the virtual managed OnSingleTapUp and returns its bool
		/// unchanged.
		/// </summary>
		static bool n_OnSingleTapUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnSingleTapUp (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onSingleTapUp(FF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onSingleTapUp_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onSingleTapUp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onSingleTapUp", "(FF)Z", "GetOnSingleTapUp_FFHandler")]
		public virtual unsafe bool OnSingleTapUp (float p0, float p1)
		{
			if (id_onSingleTapUp_FF == IntPtr.Zero)
				id_onSingleTapUp_FF = JNIEnv.GetMethodID (class_ref, "onSingleTapUp", "(FF)Z");
			// Two float slots in declaration order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onSingleTapUp_FF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSingleTapUp", "(FF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of onTouchEvent with an android.view.MotionEvent.
		/// </summary>
		static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetOnTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_onTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchEvent_Landroid_view_MotionEvent_);
			return cb_onTouchEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps both the receiver and the MotionEvent without taking ownership, because both
		/// references belong to the Java caller, then returns the managed OnTouchEvent result.
		/// </summary>
		static bool n_OnTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onTouchEvent(MotionEvent), filled on first use.
		/// </summary>
		static IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouchEvent (global::Android.Views.MotionEvent p0)
		{
			if (id_onTouchEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTouchEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouchEvent", "(Landroid/view/MotionEvent;)Z");
			// The MotionEvent is passed through its existing handle, so no local reference is
			// created that would need deleting.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			bool __ret;
			// The result is stored and returned after the branch. Both paths return the Java
			// boolean unchanged.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_onTouchEvent_Landroid_view_MotionEvent_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchEvent", "(Landroid/view/MotionEvent;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls of onTrackballEvent with a MotionEvent.
		/// </summary>
		static Delegate cb_onTrackballEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetOnTrackballEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTrackballEvent_Landroid_view_MotionEvent_ == null)
				cb_onTrackballEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTrackballEvent_Landroid_view_MotionEvent_);
			return cb_onTrackballEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Same wrapping as the touch callback: the receiver and the event are wrapped without
		/// ownership, then OnTrackballEvent's bool goes back to Java.
		/// </summary>
		static bool n_OnTrackballEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTrackballEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onTrackballEvent(MotionEvent), filled on first use.
		/// </summary>
		static IntPtr id_onTrackballEvent_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onTrackballEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onTrackballEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTrackballEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTrackballEvent (global::Android.Views.MotionEvent p0)
		{
			if (id_onTrackballEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTrackballEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTrackballEvent", "(Landroid/view/MotionEvent;)Z");
			// The event handle is passed as the single argument slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_onTrackballEvent_Landroid_view_MotionEvent_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTrackballEvent", "(Landroid/view/MotionEvent;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls of onUp(float, float).
		/// </summary>
		static Delegate cb_onUp_FF;
#pragma warning disable 0169
		static Delegate GetOnUp_FFHandler ()
		{
			if (cb_onUp_FF == null)
				cb_onUp_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnUp_FF);
			return cb_onUp_FF;
		}

		/// <summary>
		/// Forwards Java's onUp to the virtual managed OnUp and returns its bool unchanged.
		/// </summary>
		static bool n_OnUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnUp (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onUp(FF)Z, filled on first use.
		/// </summary>
		static IntPtr id_onUp_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='onUp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onUp", "(FF)Z", "GetOnUp_FFHandler")]
		public virtual unsafe bool OnUp (float p0, float p1)
		{
			if (id_onUp_FF == IntPtr.Zero)
				id_onUp_FF = JNIEnv.GetMethodID (class_ref, "onUp", "(FF)Z");
			// Two float slots in declaration order, matching (FF).
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_onUp_FF, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUp", "(FF)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of prepareDraw(), which returns a java.util.Map.
		/// </summary>
		static Delegate cb_prepareDraw;
#pragma warning disable 0169
		static Delegate GetPrepareDrawHandler ()
		{
			if (cb_prepareDraw == null)
				cb_prepareDraw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PrepareDraw);
			return cb_prepareDraw;
		}

		/// <summary>
		/// The IDictionary from the managed PrepareDraw is converted by
		/// JavaDictionary.ToLocalJniHandle into a Map handle that Java receives as the result.
		/// </summary>
		static IntPtr n_PrepareDraw (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary.ToLocalJniHandle (__this.PrepareDraw ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for prepareDraw, filled on first use.
		/// </summary>
		static IntPtr id_prepareDraw;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='prepareDraw' and count(parameter)=0]"
		[Register ("prepareDraw", "()Ljava/util/Map;", "GetPrepareDrawHandler")]
		public virtual global::System.Collections.IDictionary PrepareDraw ()
		{
			if (id_prepareDraw == IntPtr.Zero)
				id_prepareDraw = JNIEnv.GetMethodID (class_ref, "prepareDraw", "()Ljava/util/Map;");

			// JavaDictionary.FromJniHandle takes over the returned local reference through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_prepareDraw), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDraw", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of removeOverlay with one Overlay argument.
		/// </summary>
		static Delegate cb_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_;
#pragma warning disable 0169
		static Delegate GetRemoveOverlay_Lru_yandex_garsatia_overlay_Overlay_Handler ()
		{
			if (cb_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_ == null)
				cb_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveOverlay_Lru_yandex_garsatia_overlay_Overlay_);
			return cb_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_;
		}

		/// <summary>
		/// Mirror of the addOverlay callback: both references are wrapped without ownership, then
		/// the virtual RemoveOverlay runs.
		/// </summary>
		static void n_RemoveOverlay_Lru_yandex_garsatia_overlay_Overlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Overlay p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Overlay> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveOverlay (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for removeOverlay(Overlay), filled on first use.
		/// </summary>
		static IntPtr id_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='removeOverlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.Overlay']]"
		[Register ("removeOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V", "GetRemoveOverlay_Lru_yandex_garsatia_overlay_Overlay_Handler")]
		public virtual unsafe void RemoveOverlay (global::RU.Yandex.Garsatia.Overlay.Overlay p0)
		{
			if (id_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_ == IntPtr.Zero)
				id_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_ = JNIEnv.GetMethodID (class_ref, "removeOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V");
			// As in AddOverlay, the argument goes in through its existing handle, so there is
			// nothing to release afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeOverlay_Lru_yandex_garsatia_overlay_Overlay_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeOverlay", "(Lru/yandex/garsatia/overlay/Overlay;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of resume().
		/// </summary>
		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Dispatches Java's resume() to the virtual managed Resume on the peer for native__this.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for resume(), filled on first use.
		/// </summary>
		static IntPtr id_resume;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_resume);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resume", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java calls of sortByValue(Map), which takes a Map and returns a Map.
		/// </summary>
		static Delegate cb_sortByValue_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSortByValue_Ljava_util_Map_Handler ()
		{
			if (cb_sortByValue_Ljava_util_Map_ == null)
				cb_sortByValue_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SortByValue_Ljava_util_Map_);
			return cb_sortByValue_Ljava_util_Map_;
		}

		/// <summary>
		/// Converts the incoming Map into an IDictionary, calls the virtual SortByValue, and turns
		/// the managed result into a new local Map reference for Java.
		/// </summary>
		static IntPtr n_SortByValue_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.OverlayManager __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.OverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the Map reference belongs to the Java caller. The wrapper must
			// not delete it.
			global::System.Collections.IDictionary p0 = global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (__this.SortByValue (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sortByValue(Map), filled on first use.
		/// </summary>
		static IntPtr id_sortByValue_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='OverlayManager']/method[@name='sortByValue' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("sortByValue", "(Ljava/util/Map;)Ljava/util/Map;", "GetSortByValue_Ljava_util_Map_Handler")]
		public virtual unsafe global::System.Collections.IDictionary SortByValue (global::System.Collections.IDictionary p0)
		{
			if (id_sortByValue_Ljava_util_Map_ == IntPtr.Zero)
				id_sortByValue_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sortByValue", "(Ljava/util/Map;)Ljava/util/Map;");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			try {
				// The stack buffer sits inside the try, so the converted reference is released
				// even if an exception is thrown while the call is set up or made.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				global::System.Collections.IDictionary __ret;
				// The returned Map gets its own wrapper with TransferLocalRef, separate from
				// native_p0.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_sortByValue_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sortByValue", "(Ljava/util/Map;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
				// __ret holds its own reference, so deleting native_p0 in finally leaves the
				// returned dictionary intact.
				return __ret;
			} finally {
				// Runs on both normal return and exception. Releasing the argument reference keeps
				// repeated calls from a long-lived native frame from filling the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
