/*
 * Wraps a Java map overlay class so managed code can construct it, call its Java methods through
 * JNI, and override them in managed subclasses. Every member follows one pattern. A static JNI
 * method id is looked up on first use and cached. The call is then virtual when the object is
 * exactly MyLocationOverlay, and non-virtual into this class's Java body when it belongs to a
 * managed subclass. For subclasses, the static n_ callbacks carry calls from Java back into the
 * managed virtual members, reached through delegates that the Get...Handler methods named in each
 * Register attribute build lazily. Listener registration is also offered as the MyLocation event,
 * whose subscribers share one listener implementor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Overlay.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationOverlay']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/location/MyLocationOverlay", DoNotGenerateAcw=true)]
	public class MyLocationOverlay : global::RU.Yandex.Garsatia.Overlay.Overlay, global::RU.Yandex.Garsatia.Map.IOnMapListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener {

		/// <summary>
		/// Starts as IntPtr.Zero and is passed by ref to FindClass, which stores the class
		/// reference on the first call so that later reads of class_ref reuse it instead of
		/// searching again.
		/// </summary>
		static IntPtr java_class_handle;
		/// <summary>
		/// Every method-id lookup below runs against this reference, so each cached id belongs to
		/// this exact Java class even when the instance is a managed subclass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/location/MyLocationOverlay", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own implementation the non-virtual branch of each member
		/// calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value. Equality means a plain
		/// MyLocationOverlay, and an ordinary virtual JNI call is used. Any other type means a
		/// managed subclass, and the member calls this class's Java body non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MyLocationOverlay); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists rather than create a new
		/// one. The transfer value decides whether this wrapper takes over the given reference or
		/// only borrows it.
		/// </summary>
		protected MyLocationOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI id of the Java constructor that takes a MapController. It is looked up only on the
		/// exact-type construction path and then reused for every later instance.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		/// <summary>
		/// Each cb_ delegate starts null and is built once by its Get...Handler method, so every
		/// registration of a managed override reuses the same delegate object.
		/// </summary>
		static Delegate cb_isEnabled;
		static Delegate cb_setEnabled_Z;
		/// <summary>
		/// A value of zero means the id has not been looked up yet. The accessors of Enabled fill
		/// these in on their first use.
		/// </summary>
		static IntPtr id_isEnabled;
		static IntPtr id_setEnabled_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationOverlay']/constructor[@name='MyLocationOverlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
		[Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
		public unsafe MyLocationOverlay (global::RU.Yandex.Garsatia.MapController p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so the
			// constructor returns without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// One-slot argument block on the stack. p0 is stored as its Java object reference and
			// lives only for the duration of this constructor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java object is created from the peer class that belongs
			// to GetType(), so calls made on the Java side reach the managed overrides. The
			// signature string picks the MapController constructor in that class.
			if (GetType () != typeof (MyLocationOverlay)) {
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// SetHandle, which takes ownership of it, so it is not released separately here.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args), JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split in two. The handle is therefore
				// already set when the Java constructor runs, and any callback it makes into a
				// managed override can find this peer.
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
				return;
			}

			// Exact-type path: the constructor is resolved against class_ref once and cached in
			// the static field for every later construction.
			if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
		}

		/// <summary>
		/// Named in the Register attribute on the Enabled getter. The runtime asks for this
		/// delegate when a managed subclass overrides Enabled and routes Java isEnabled calls
		/// through n_IsEnabled.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			// CreateDelegate wraps n_IsEnabled so that an exception thrown in managed code is
			// handled at the boundary instead of unwinding through the Java frames that called in.
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Runs when Java calls isEnabled on an instance of a managed subclass. The bool returned
		/// here goes back to the Java caller as its result.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this. GetObject finds the
			// managed peer, so reading Enabled runs the subclass override.
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}

		static Delegate GetSetEnabled_ZHandler ()
		{
			// Built on first request and reused, like every other cb_ field in this class.
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Setter entry point from Java: setEnabled on a subclass instance becomes an assignment to
		/// the managed virtual property, which runs any override of it.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = p0;
		}

		/// <summary>
		/// Maps the Java isEnabled/setEnabled pair onto one property. Each accessor has its own
		/// Register attribute, handler and cached id, so a subclass can override either side of it.
		/// </summary>
		public virtual unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				// The non-virtual branch calls this class's Java isEnabled directly, so a managed
				// override that reads base.Enabled does not loop back into itself through the Java
				// override. That branch looks up the id on every call rather than caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
			}
			// The setter carries its own registration, so a subclass can override only the write
			// side and Java setEnabled calls still reach it.
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				// The boolean is packed into a one-slot JValue block on the stack before the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the getter: a virtual call for the exact type, a
				// non-virtual call into this class for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate and method id for getMyLocationItem, both filled in lazily on first use.
		/// </summary>
		static Delegate cb_getMyLocationItem;
		static IntPtr id_getMyLocationItem;

		static Delegate GetGetMyLocationItemHandler ()
		{
			if (cb_getMyLocationItem == null)
				cb_getMyLocationItem = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyLocationItem);
			return cb_getMyLocationItem;
		}

		/// <summary>
		/// Called from Java when a managed subclass handles getMyLocationItem. The managed result
		/// must be turned back into a JNI reference before it is returned.
		/// </summary>
		static IntPtr n_GetMyLocationItem (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference to the Java object behind the managed
			// item, which the Java caller receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.MyLocationItem);
		}

		/// <summary>
		/// Only a getter is registered, so there is no managed setter for a subclass to override.
		/// </summary>
		public virtual global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem MyLocationItem {
			[Register ("getMyLocationItem", "()Lru/yandex/garsatia/overlay/location/MyLocationItem;", "GetGetMyLocationItemHandler")]
			get {
				if (id_getMyLocationItem == IntPtr.Zero)
					id_getMyLocationItem = JNIEnv.GetMethodID (class_ref, "getMyLocationItem", "()Lru/yandex/garsatia/overlay/location/MyLocationItem;");
				// GetObject with TransferLocalRef takes over the local reference that
				// CallObjectMethod returned and releases it. It then returns either the existing
				// managed peer or a new MyLocationItem wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem> (JNIEnv.CallObjectMethod (Handle, id_getMyLocationItem), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMyLocationItem", "()Lru/yandex/garsatia/overlay/location/MyLocationItem;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// State for the boolean overload of the Java method a. Each of the three overloads of a
		/// keeps a separate id and delegate because JNI tells them apart only by signature.
		/// </summary>
		static Delegate cb_a_Z;
		static IntPtr id_a_Z;

		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_A_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// Java arguments reach the managed A(bool) overload unchanged; a primitive boolean needs
		/// no wrapping.
		/// </summary>
		static void n_A_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}

		/// <summary>
		/// The (Z)V signature binds this member to the overload of a that takes one boolean and
		/// returns nothing.
		/// </summary>
		[Register ("a", "(Z)V", "GetA_ZHandler")]
		public virtual unsafe void A (bool p0)
		{
			if (id_a_Z == IntPtr.Zero)
				id_a_Z = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_a_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), __args);
		}

		static Delegate cb_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static IntPtr id_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;

		static Delegate GetA_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// The BalloonItem reference is wrapped without taking ownership, because it still belongs
		/// to the Java caller, before the matching managed A overload is called.
		/// </summary>
		static void n_A_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}

		/// <summary>
		/// Resolved through the signature with a BalloonItem argument, so it never collides with
		/// the boolean overload even though both are named a on the Java side.
		/// </summary>
		[Register ("a", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetA_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void A (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The dispatch choice is the same as in every member: a virtual call when GetType()
			// equals ThresholdType, otherwise a non-virtual call into this class's Java body.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_a_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		static Delegate cb_a_Lru_yandex_garsatia_utils_GeoPoint_IZ;
		static IntPtr id_a_Lru_yandex_garsatia_utils_GeoPoint_IZ;

		static Delegate GetA_Lru_yandex_garsatia_utils_GeoPoint_IZHandler ()
		{
			if (cb_a_Lru_yandex_garsatia_utils_GeoPoint_IZ == null)
				cb_a_Lru_yandex_garsatia_utils_GeoPoint_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, bool>) n_A_Lru_yandex_garsatia_utils_GeoPoint_IZ);
			return cb_a_Lru_yandex_garsatia_utils_GeoPoint_IZ;
		}

		/// <summary>
		/// Three arguments arrive from Java. The object reference is wrapped as a GeoPoint, and the
		/// int and boolean are passed through as they are.
		/// </summary>
		static void n_A_Lru_yandex_garsatia_utils_GeoPoint_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Utils.GeoPoint p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1, p2);
		}

		[Register ("a", "(Lru/yandex/garsatia/utils/GeoPoint;IZ)V", "GetA_Lru_yandex_garsatia_utils_GeoPoint_IZHandler")]
		public virtual unsafe void A (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, int p1, bool p2)
		{
			if (id_a_Lru_yandex_garsatia_utils_GeoPoint_IZ == IntPtr.Zero)
				id_a_Lru_yandex_garsatia_utils_GeoPoint_IZ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/utils/GeoPoint;IZ)V");
			// Three slots filled in parameter order. The order has to match the (GeoPoint, int,
			// boolean) signature, because JNI reads each slot by the type the signature gives for
			// that position.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_a_Lru_yandex_garsatia_utils_GeoPoint_IZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lru/yandex/garsatia/utils/GeoPoint;IZ)V"), __args);
		}

		static Delegate cb_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;
		static IntPtr id_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;

		static Delegate GetAddMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_Handler ()
		{
			if (cb_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ == null)
				cb_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_);
			return cb_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;
		}

		/// <summary>
		/// The listener argument is wrapped through the interface type, so a listener written in
		/// managed code and one written only in Java both reach AddMyLocationListener as an
		/// IOnMyLocationListener.
		/// </summary>
		static void n_AddMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddMyLocationListener (p0);
		}

		/// <summary>
		/// Forwards the listener's Java reference to addMyLocationListener. The add accessor of the
		/// MyLocation event also registers its shared implementor through this method.
		/// </summary>
		[Register ("addMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V", "GetAddMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_Handler")]
		public virtual unsafe void AddMyLocationListener (global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener p0)
		{
			if (id_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ == IntPtr.Zero)
				id_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ = JNIEnv.GetMethodID (class_ref, "addMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V"), __args);
		}

		/// <summary>
		/// Id and delegate for the Java method b, which takes one boolean.
		/// </summary>
		static Delegate cb_b_Z;
		static IntPtr id_b_Z;

		static Delegate GetB_ZHandler ()
		{
			if (cb_b_Z == null)
				cb_b_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_B_Z);
			return cb_b_Z;
		}

		static void n_B_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}

		/// <summary>
		/// The (Z)V signature matches the boolean overload pattern of a, but it names the separate
		/// Java method b.
		/// </summary>
		[Register ("b", "(Z)V", "GetB_ZHandler")]
		public virtual unsafe void B (bool p0)
		{
			if (id_b_Z == IntPtr.Zero)
				id_b_Z = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_b_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), __args);
		}

		static Delegate cb_c;
		static IntPtr id_c;

		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_C);
			return cb_c;
		}

		/// <summary>
		/// Returns the managed result of C to Java as a new local reference, using the same
		/// conversion as n_GetMyLocationItem.
		/// </summary>
		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.C ());
		}

		/// <summary>
		/// The signature ()Landroid/content/Context; means C takes no arguments and returns a Java
		/// object, which is wrapped as an Android Context.
		/// </summary>
		[Register ("c", "()Landroid/content/Context;", "GetCHandler")]
		public virtual global::Android.Content.Context C ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Landroid/content/Context;");
			// Both branches wrap the returned local reference with TransferLocalRef, so the caller
			// gets a managed Context and no local reference is left behind.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_c), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_e;
		static IntPtr id_e;

		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_E);
			return cb_e;
		}

		/// <summary>
		/// Callbacks with no arguments and no result only need to find the managed peer and call
		/// the virtual method.
		/// </summary>
		static void n_E (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.E ();
		}

		/// <summary>
		/// With no arguments and no result, no JValue block is built; the call passes only the
		/// handle and the method id.
		/// </summary>
		[Register ("e", "()V", "GetEHandler")]
		public virtual void E ()
		{
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetMethodID (class_ref, "e", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_e);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()V"));
		}

		static Delegate cb_f;
		static IntPtr id_f;

		static Delegate GetFHandler ()
		{
			if (cb_f == null)
				cb_f = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_F);
			return cb_f;
		}

		/// <summary>
		/// The bool from the managed F goes straight back to Java as the JNI boolean result.
		/// </summary>
		static bool n_F (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F ();
		}

		/// <summary>
		/// Primitive results such as this boolean are returned directly, without the GetObject
		/// wrapping that object results need.
		/// </summary>
		[Register ("f", "()Z", "GetFHandler")]
		public virtual bool F ()
		{
			if (id_f == IntPtr.Zero)
				id_f = JNIEnv.GetMethodID (class_ref, "f", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_f);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Z"));
		}

		static Delegate cb_findMe;
		static IntPtr id_findMe;

		static Delegate GetFindMeHandler ()
		{
			if (cb_findMe == null)
				cb_findMe = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FindMe);
			return cb_findMe;
		}

		static void n_FindMe (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FindMe ();
		}

		/// <summary>
		/// Calls the Java findMe with no arguments. A managed override of FindMe takes effect only
		/// for instances of that subclass, through n_FindMe.
		/// </summary>
		[Register ("findMe", "()V", "GetFindMeHandler")]
		public virtual void FindMe ()
		{
			if (id_findMe == IntPtr.Zero)
				id_findMe = JNIEnv.GetMethodID (class_ref, "findMe", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_findMe);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findMe", "()V"));
		}

		static Delegate cb_g;
		static IntPtr id_g;

		static Delegate GetGHandler ()
		{
			if (cb_g == null)
				cb_g = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_G);
			return cb_g;
		}

		static bool n_G (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.G ();
		}

		/// <summary>
		/// Same shape as F: no arguments, a boolean result returned directly from the JNI call.
		/// </summary>
		[Register ("g", "()Z", "GetGHandler")]
		public virtual bool G ()
		{
			if (id_g == IntPtr.Zero)
				id_g = JNIEnv.GetMethodID (class_ref, "g", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_g);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "g", "()Z"));
		}

		static Delegate cb_j;
		static IntPtr id_j;

		static Delegate GetJHandler ()
		{
			if (cb_j == null)
				cb_j = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_J);
			return cb_j;
		}

		static IntPtr n_J (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.J ());
		}

		/// <summary>
		/// The signature declares a MyLocationDownloader result. The returned local reference is
		/// taken over and wrapped, just as MyLocationItem wraps its result.
		/// </summary>
		[Register ("j", "()Lru/yandex/garsatia/overlay/location/MyLocationDownloader;", "GetJHandler")]
		public virtual global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader J ()
		{
			if (id_j == IntPtr.Zero)
				id_j = JNIEnv.GetMethodID (class_ref, "j", "()Lru/yandex/garsatia/overlay/location/MyLocationDownloader;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (JNIEnv.CallObjectMethod (Handle, id_j), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationDownloader> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()Lru/yandex/garsatia/overlay/location/MyLocationDownloader;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_k;
		static IntPtr id_k;

		static Delegate GetKHandler ()
		{
			if (cb_k == null)
				cb_k = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_K);
			return cb_k;
		}

		static IntPtr n_K (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.K ());
		}

		/// <summary>
		/// Wraps the object returned by the Java method k as an Android.OS.Handler, taking
		/// ownership of the local reference in the same way as C.
		/// </summary>
		[Register ("k", "()Landroid/os/Handler;", "GetKHandler")]
		public virtual global::Android.OS.Handler K ()
		{
			if (id_k == IntPtr.Zero)
				id_k = JNIEnv.GetMethodID (class_ref, "k", "()Landroid/os/Handler;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod (Handle, id_k), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()Landroid/os/Handler;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_l;
		static IntPtr id_l;

		static Delegate GetLHandler ()
		{
			if (cb_l == null)
				cb_l = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_L);
			return cb_l;
		}

		static void n_L (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.L ();
		}

		/// <summary>
		/// No arguments and no result; the Java method l is called on this instance.
		/// </summary>
		[Register ("l", "()V", "GetLHandler")]
		public virtual void L ()
		{
			if (id_l == IntPtr.Zero)
				id_l = JNIEnv.GetMethodID (class_ref, "l", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_l);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()V"));
		}

		static Delegate cb_m;
		static IntPtr id_m;

		static Delegate GetMHandler ()
		{
			if (cb_m == null)
				cb_m = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_M);
			return cb_m;
		}

		static void n_M (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.M ();
		}

		/// <summary>
		/// Same pattern as L, bound to the Java method m.
		/// </summary>
		[Register ("m", "()V", "GetMHandler")]
		public virtual void M ()
		{
			if (id_m == IntPtr.Zero)
				id_m = JNIEnv.GetMethodID (class_ref, "m", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_m);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()V"));
		}

		/// <summary>
		/// These fields back one of the IOnBalloonListener members. When the balloon code on the
		/// Java side calls these methods on a managed subclass, the calls arrive through the
		/// matching n_ handlers.
		/// </summary>
		static Delegate cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static IntPtr id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;

		static Delegate GetOnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		static void n_OnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonAnimationEnd (p0);
		}

		/// <summary>
		/// Part of IOnBalloonListener. It forwards the BalloonItem reference to the Java
		/// onBalloonAnimationEnd of this instance.
		/// </summary>
		[Register ("onBalloonAnimationEnd", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void OnBalloonAnimationEnd (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonAnimationEnd", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBalloonAnimationEnd", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		static Delegate cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static IntPtr id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;

		static Delegate GetOnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		static void n_OnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonAnimationStart (p0);
		}

		/// <summary>
		/// Counterpart of OnBalloonAnimationEnd for the start of the animation, with the same
		/// single BalloonItem argument and the same dispatch.
		/// </summary>
		[Register ("onBalloonAnimationStart", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void OnBalloonAnimationStart (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonAnimationStart", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBalloonAnimationStart", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		static Delegate cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static IntPtr id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;

		static Delegate GetOnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		static void n_OnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonHide (p0);
		}

		/// <summary>
		/// Forwards to the Java onBalloonHide, with the BalloonItem marshalled by its Java
		/// reference.
		/// </summary>
		[Register ("onBalloonHide", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void OnBalloonHide (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonHide", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBalloonHide", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		static Delegate cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static IntPtr id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;

		static Delegate GetOnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		static void n_OnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonShow (p0);
		}

		/// <summary>
		/// Forwards to the Java onBalloonShow, in the same way as the hide callback.
		/// </summary>
		[Register ("onBalloonShow", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void OnBalloonShow (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "onBalloonShow", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBalloonShow", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		static Delegate cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;
		static IntPtr id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;

		static Delegate GetOnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_Handler ()
		{
			if (cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ == null)
				cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_);
			return cb_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_;
		}

		/// <summary>
		/// Both incoming references, the balloon item and the clicked View, are wrapped without
		/// taking ownership, since the Java caller keeps them.
		/// </summary>
		static void n_OnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnBalloonViewClick (p0, p1);
		}

		[Register ("onBalloonViewClick", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;Landroid/view/View;)V", "GetOnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_Handler")]
		public virtual unsafe void OnBalloonViewClick (global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0, global::Android.Views.View p1)
		{
			if (id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ == IntPtr.Zero)
				id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBalloonViewClick", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;Landroid/view/View;)V");
			// Two slots: the BalloonItem first, then the View, matching the order in the JNI
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBalloonViewClick", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;Landroid/view/View;)V"), __args);
		}

		static Delegate cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;
		static IntPtr id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;

		static Delegate GetOnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_Handler ()
		{
			if (cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ == null)
				cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_);
			return cb_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_;
		}

		static void n_OnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.MapEvent p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.MapEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMapActionEvent (p0);
		}

		/// <summary>
		/// Implements IOnMapListener by passing the MapEvent's Java reference to this instance's
		/// Java onMapActionEvent.
		/// </summary>
		[Register ("onMapActionEvent", "(Lru/yandex/garsatia/map/MapEvent;)V", "GetOnMapActionEvent_Lru_yandex_garsatia_map_MapEvent_Handler")]
		public virtual unsafe void OnMapActionEvent (global::RU.Yandex.Garsatia.Map.MapEvent p0)
		{
			if (id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ == IntPtr.Zero)
				id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_ = JNIEnv.GetMethodID (class_ref, "onMapActionEvent", "(Lru/yandex/garsatia/map/MapEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onMapActionEvent_Lru_yandex_garsatia_map_MapEvent_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMapActionEvent", "(Lru/yandex/garsatia/map/MapEvent;)V"), __args);
		}

		static Delegate cb_refreshPermission;
		static IntPtr id_refreshPermission;

		static Delegate GetRefreshPermissionHandler ()
		{
			if (cb_refreshPermission == null)
				cb_refreshPermission = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshPermission);
			return cb_refreshPermission;
		}

		static void n_RefreshPermission (IntPtr jnienv, IntPtr native__this)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshPermission ();
		}

		/// <summary>
		/// A no-argument call to the Java refreshPermission. A managed override receives Java calls
		/// through n_RefreshPermission.
		/// </summary>
		[Register ("refreshPermission", "()V", "GetRefreshPermissionHandler")]
		public virtual void RefreshPermission ()
		{
			if (id_refreshPermission == IntPtr.Zero)
				id_refreshPermission = JNIEnv.GetMethodID (class_ref, "refreshPermission", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_refreshPermission);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "refreshPermission", "()V"));
		}

		static Delegate cb_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;
		static IntPtr id_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;

		static Delegate GetRemoveMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_Handler ()
		{
			if (cb_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ == null)
				cb_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_);
			return cb_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_;
		}

		static void n_RemoveMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMyLocationListener (p0);
		}

		/// <summary>
		/// Counterpart of AddMyLocationListener. The remove accessor of the MyLocation event calls
		/// it once the shared implementor has no handlers left.
		/// </summary>
		[Register ("removeMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V", "GetRemoveMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_Handler")]
		public virtual unsafe void RemoveMyLocationListener (global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener p0)
		{
			if (id_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ == IntPtr.Zero)
				id_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_ = JNIEnv.GetMethodID (class_ref, "removeMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeMyLocationListener_Lru_yandex_garsatia_overlay_location_OnMyLocationListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeMyLocationListener", "(Lru/yandex/garsatia/overlay/location/OnMyLocationListener;)V"), __args);
		}

		static Delegate cb_setAutoScroll_Z;
		static IntPtr id_setAutoScroll_Z;

		static Delegate GetSetAutoScroll_ZHandler ()
		{
			if (cb_setAutoScroll_Z == null)
				cb_setAutoScroll_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoScroll_Z);
			return cb_setAutoScroll_Z;
		}

		static void n_SetAutoScroll_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MyLocationOverlay __this = global::Java.Lang.Object.GetObject<MyLocationOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoScroll (p0);
		}

		/// <summary>
		/// Passes one boolean to the Java setAutoScroll. There is no paired getter, so the value
		/// can be written here but not read back.
		/// </summary>
		[Register ("setAutoScroll", "(Z)V", "GetSetAutoScroll_ZHandler")]
		public virtual unsafe void SetAutoScroll (bool p0)
		{
			if (id_setAutoScroll_Z == IntPtr.Zero)
				id_setAutoScroll_Z = JNIEnv.GetMethodID (class_ref, "setAutoScroll", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAutoScroll_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoScroll", "(Z)V"), __args);
		}

		/// <summary>
		/// Weak reference to the listener implementor shared by every MyLocation subscriber.
		/// Because it is weak, the overlay's managed side does not keep the implementor alive by
		/// itself.
		/// </summary>
		WeakReference weak_implementor_AddMyLocationListener;

		public event EventHandler<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationEventArgs> MyLocation {
			// EventHelper reuses the live implementor, or builds one with
			// __CreateIOnMyLocationListenerImplementor and registers it once through
			// AddMyLocationListener, and then appends value to its Handler. Two subscriptions
			// therefore share one Java listener registration.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener, global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerImplementor> (
						ref weak_implementor_AddMyLocationListener,
						__CreateIOnMyLocationListenerImplementor,
						AddMyLocationListener,
						__h => __h.Handler += value);
			}
			// Removes value from the implementor's Handler. When __IsEmpty reports that no
			// handlers remain, the implementor is unregistered through RemoveMyLocationListener
			// and the weak reference is cleared.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListener, global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerImplementor> (
						ref weak_implementor_AddMyLocationListener,
						global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerImplementor.__IsEmpty,
						__v => RemoveMyLocationListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls only when no live implementor exists. It builds the
		/// implementor around this overlay.
		/// </summary>
		global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerImplementor __CreateIOnMyLocationListenerImplementor ()
		{
			return new global::RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerImplementor (this);
		}
	}
}
