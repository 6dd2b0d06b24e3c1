/*
 * Exposes a Java overlay item class to C# as a managed peer whose state lives in the Java object
 * behind Handle. Each property or method looks up a JNI field or method ID once, caches it in a
 * static, and calls through JNIEnv. Calls run both ways: managed callers reach Java through the
 * accessors, and Java code calling an overridable method on an instance of a managed subclass
 * reaches the n_ static callbacks, which find the managed peer and forward to the C# virtual
 * member. Each member that calls a Java method compares GetType() with ThresholdType to choose
 * between a virtual call and a non-virtual call to the OverlayItem implementation. The constructor
 * binds Handle before the Java constructor runs, and the overlayItem event is built on the
 * OverlayItemListener property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Overlay
{
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to an existing Java class with this JNI name instead
	/// of producing a Java wrapper class for it; class_ref looks up that same name, so both strings
	/// must change together.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/OverlayItem", DoNotGenerateAcw=true)]
	public class OverlayItem : global::Java.Lang.Object, global::Java.Lang.IComparable {

		/// <summary>
		/// Cached JNI field ID for Java field b, shared by the getter and setter of B. IntPtr.Zero
		/// means it has not been looked up yet. A field ID stays valid while the class is loaded,
		/// so one lookup serves every instance.
		/// </summary>
		static IntPtr b_jfieldId;

		/// <summary>
		/// B reads and writes Java field b directly through JNI, bypassing any Java accessor
		/// method, so no Java-side override or check runs. GetFieldID needs the field to exist with
		/// exactly the Point type signature given below, or the lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("b")]
		protected unsafe global::RU.Yandex.Garsatia.Utils.Point B {
			get {
				// Lazy lookup. Two threads that race here both store the same ID, so the extra
				// lookup only costs time.
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "Lru/yandex/garsatia/utils/Point;");
				// GetObjectField returns a new local reference, or IntPtr.Zero when the Java field
				// is null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b_jfieldId);
				// TransferLocalRef gives that local reference to GetObject, which releases it once
				// it has the peer, so repeated reads do not pile up local references. A null field
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The setter uses the same cached ID as the getter, so whichever accessor runs first
			// performs the lookup.
			set {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "Lru/yandex/garsatia/utils/Point;");
				// ToLocalJniHandle makes a fresh local reference to the Java object behind value;
				// a null value gives IntPtr.Zero, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The try/finally frees the local reference even when SetField throws. The JVM's
				// local reference table is bounded, and a setter called many times before control
				// returns to Java would otherwise keep filling it.
				try {
					JNIEnv.SetField (Handle, b_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for Java field c, typed as ScreenPoint; same lazy pattern as b_jfieldId.
		/// </summary>
		static IntPtr c_jfieldId;

		/// <summary>
		/// C gives direct field access to c, with the same local-reference handling as B: the
		/// getter transfers ownership to GetObject and the setter deletes its temporary reference
		/// in finally.
		/// </summary>
		[global::Android.Runtime.Register ("c")]
		protected unsafe global::RU.Yandex.Garsatia.Utils.ScreenPoint C {
			get {
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lru/yandex/garsatia/utils/ScreenPoint;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, c_jfieldId);
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.ScreenPoint> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lru/yandex/garsatia/utils/ScreenPoint;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, c_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for Java field d, typed as an Android Drawable.
		/// </summary>
		static IntPtr d_jfieldId;

		/// <summary>
		/// D reads and writes field d without calling any Java method. The public Drawable property
		/// below goes through getDrawable/setDrawable instead, so a Java override of those is
		/// skipped here.
		/// </summary>
		[global::Android.Runtime.Register ("d")]
		protected unsafe global::Android.Graphics.Drawables.Drawable D {
			get {
				if (d_jfieldId == IntPtr.Zero)
					d_jfieldId = JNIEnv.GetFieldID (class_ref, "d", "Landroid/graphics/drawable/Drawable;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, d_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (d_jfieldId == IntPtr.Zero)
					d_jfieldId = JNIEnv.GetFieldID (class_ref, "d", "Landroid/graphics/drawable/Drawable;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, d_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java boolean field e (signature Z).
		/// </summary>
		static IntPtr e_jfieldId;

		/// <summary>
		/// E is a primitive field. GetBooleanField and SetField pass the value itself rather than a
		/// reference, so no local reference is created and the setter needs no try/finally.
		/// </summary>
		[global::Android.Runtime.Register ("e")]
		protected unsafe bool E {
			get {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Z");
				return JNIEnv.GetBooleanField (Handle, e_jfieldId);
			}
			set {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Z");
				JNIEnv.SetField (Handle, e_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the Java byte field f (signature B).
		/// </summary>
		static IntPtr f_jfieldId;

		/// <summary>
		/// F maps a Java byte to sbyte because both are signed 8-bit types, range -128 to 127. A
		/// Java byte whose bits are 0xFF reads here as -1, not 255.
		/// </summary>
		[global::Android.Runtime.Register ("f")]
		protected unsafe sbyte F {
			get {
				if (f_jfieldId == IntPtr.Zero)
					f_jfieldId = JNIEnv.GetFieldID (class_ref, "f", "B");
				return JNIEnv.GetByteField (Handle, f_jfieldId);
			}
			set {
				if (f_jfieldId == IntPtr.Zero)
					f_jfieldId = JNIEnv.GetFieldID (class_ref, "f", "B");
				JNIEnv.SetField (Handle, f_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the Java int field g (signature I).
		/// </summary>
		static IntPtr g_jfieldId;

		/// <summary>
		/// G is a direct 32-bit int field access. The value is copied across JNI with no reference
		/// bookkeeping.
		/// </summary>
		[global::Android.Runtime.Register ("g")]
		protected unsafe int G {
			get {
				if (g_jfieldId == IntPtr.Zero)
					g_jfieldId = JNIEnv.GetFieldID (class_ref, "g", "I");
				return JNIEnv.GetIntField (Handle, g_jfieldId);
			}
			set {
				if (g_jfieldId == IntPtr.Zero)
					g_jfieldId = JNIEnv.GetFieldID (class_ref, "g", "I");
				JNIEnv.SetField (Handle, g_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the Java int field h (signature I), separate from g_jfieldId because each
		/// field has its own ID.
		/// </summary>
		static IntPtr h_jfieldId;

		/// <summary>
		/// H works like G on field h.
		/// </summary>
		[global::Android.Runtime.Register ("h")]
		protected unsafe int H {
			get {
				if (h_jfieldId == IntPtr.Zero)
					h_jfieldId = JNIEnv.GetFieldID (class_ref, "h", "I");
				return JNIEnv.GetIntField (Handle, h_jfieldId);
			}
			set {
				if (h_jfieldId == IntPtr.Zero)
					h_jfieldId = JNIEnv.GetFieldID (class_ref, "h", "I");
				JNIEnv.SetField (Handle, h_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the Java field i, typed as an Android Rect. The C# property is named İ and
		/// keeps that name as it stands.
		/// </summary>
		static IntPtr i_jfieldId;

		/// <summary>
		/// İ gives direct access to field i. The getter wraps the returned Rect through GetObject
		/// with TransferLocalRef, and the setter frees its temporary handle in finally, as in B.
		/// </summary>
		[global::Android.Runtime.Register ("i")]
		protected unsafe global::Android.Graphics.Rect İ {
			get {
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetFieldID (class_ref, "i", "Landroid/graphics/Rect;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, i_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetFieldID (class_ref, "i", "Landroid/graphics/Rect;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, i_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Holds the class reference that FindClass fills on the first use of class_ref and reuses
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup in this class passes through class_ref. FindClass with
		/// the ref argument does the class lookup only while java_class_handle is still zero.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/OverlayItem", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass is the Java class whose method bodies the non-virtual branches call when
		/// the instance belongs to a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType is what each accessor compares GetType() against. Equality means the
		/// instance is exactly OverlayItem, so a plain virtual JNI call is correct.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OverlayItem); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer tells the base
		/// class whether this peer takes ownership of javaReference or only borrows it.
		/// </summary>
		protected OverlayItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor taking a GeoPoint and a Drawable. It is used only when
		/// the object being built is exactly OverlayItem; subclasses go through the type-based path
		/// below.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/constructor[@name='OverlayItem' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
		[global::Android.Runtime.Register (".ctor", "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", "")]
		public unsafe OverlayItem (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, global::Android.Graphics.Drawables.Drawable p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java object is
			// already attached to this peer. Creating another one would orphan it, so the
			// constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack only for this constructor frame. That is
			// enough because both StartCreateInstance and FinishCreateInstance use it before the
			// constructor returns.
			JValue* __args = stackalloc JValue [2];
			// Each JValue carries the JNI handle of the wrapped object; a null argument is passed
			// to Java as null.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Example: for a managed class MyItem deriving from OverlayItem, GetType() is MyItem,
			// so the Java object must be an instance of the Java class registered for MyItem. Only
			// then do Java calls to overridden methods reach MyItem's overrides.
			if (((object) this).GetType () != typeof (OverlayItem)) {
				// StartCreateInstance allocates the Java object for GetType() without running its
				// constructor. SetHandle binds it to this peer and takes ownership of the returned
				// local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The constructor runs only after Handle is set. If the Java constructor calls an
				// overridable method, the callback can find this managed object instead of
				// creating a second peer.
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", __args);
				return;
			}

			// Exactly OverlayItem: the constructor ID is looked up once against class_ref and
			// cached for later instances.
			if (id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V");
			// Same two steps as the subclass path: allocate and bind Handle first, then run the
			// Java constructor in FinishCreateInstance.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_, __args);
		}

		/// <summary>
		/// Cached callback delegate for getBalloonItem. The static field keeps one delegate alive
		/// for as long as Java may call it.
		/// </summary>
		static Delegate cb_getBalloonItem;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the BalloonItem getter's Register attribute. The runtime
		/// asks for it when a managed subclass overriding BalloonItem is registered, and Java
		/// invocations of getBalloonItem on that subclass land in the returned delegate.
		/// </summary>
		static Delegate GetGetBalloonItemHandler ()
		{
			if (cb_getBalloonItem == null)
				cb_getBalloonItem = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBalloonItem);
			return cb_getBalloonItem;
		}

		/// <summary>
		/// Entry point from Java for getBalloonItem on a managed subclass instance.
		/// </summary>
		static IntPtr n_GetBalloonItem (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JVM's call frame. The lookup only
			// borrows it to find or create the managed peer.
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual C# property, so a subclass override supplies the value.
			// The new local reference becomes the native method's return value for the JVM to
			// take.
			return JNIEnv.ToLocalJniHandle (__this.BalloonItem);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setBalloonItem, created on first request like
		/// cb_getBalloonItem.
		/// </summary>
		static Delegate cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the BalloonItem setter's Register attribute, so Java calls to setBalloonItem on
		/// a managed subclass are routed here.
		/// </summary>
		static Delegate GetSetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Both incoming references are borrowed from the JVM frame, so both lookups use
		/// DoNotTransfer and release nothing.
		/// </summary>
		static void n_SetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a subclass override run. An override
			// that calls base reaches the non-virtual branch of the setter, not this callback
			// again.
			__this.BalloonItem = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method IDs for getBalloonItem and setBalloonItem. Each is filled the first time
		/// its accessor takes the virtual branch.
		/// </summary>
		static IntPtr id_getBalloonItem;
		static IntPtr id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// BalloonItem calls the Java accessor methods on every get and set. Nothing is cached on
		/// the managed side, so each read reflects the Java object's current state.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem BalloonItem {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getBalloonItem' and count(parameter)=0]"
			[Register ("getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;", "GetGetBalloonItemHandler")]
			get {
				// The ID comes from class_ref, the base class, which also finds an override
				// declared in a Java subclass when used in a virtual call.
				if (id_getBalloonItem == IntPtr.Zero)
					id_getBalloonItem = JNIEnv.GetMethodID (class_ref, "getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;");
				// Example: on a plain OverlayItem, GetType() equals ThresholdType and a virtual
				// call runs whatever getBalloonItem the Java object has. On MyItem that override
				// calls base, a virtual call would reach the Java class for MyItem, come back
				// through n_GetBalloonItem and loop. The non-virtual call runs OverlayItem's own
				// Java body. The non-virtual branch looks up its method ID on each call instead of
				// caching it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (JNIEnv.CallObjectMethod  (Handle, id_getBalloonItem), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBalloonItem", "()Lru/yandex/garsatia/overlay/balloon/BalloonItem;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setBalloonItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
			[Register ("setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetSetBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
			set {
				// Setter ID cached apart from the getter's, since JNI methods with different
				// signatures have different IDs.
				if (id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
					id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
				// A single stack slot holds the argument; it is consumed by the JNI call before
				// the setter returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same choice as the getter: virtual for exactly OverlayItem, non-virtual on
				// ThresholdClass for subclasses, so a subclass override that calls base does not
				// re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBalloonItem_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBalloonItem", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDrawable.
		/// </summary>
		static Delegate cb_getDrawable;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Drawable getter's Register attribute, requested when a managed
		/// subclass overrides Drawable.
		/// </summary>
		static Delegate GetGetDrawableHandler ()
		{
			if (cb_getDrawable == null)
				cb_getDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrawable);
			return cb_getDrawable;
		}

		/// <summary>
		/// Forwards a Java getDrawable call on a managed subclass to the virtual Drawable getter
		/// and returns a new local reference to the JVM.
		/// </summary>
		static IntPtr n_GetDrawable (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Drawable);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setDrawable.
		/// </summary>
		static Delegate cb_setDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		static Delegate GetSetDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setDrawable_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// native_p0 may be zero, in which case GetObject yields null and the Drawable setter
		/// receives null.
		/// </summary>
		static void n_SetDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Drawable = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDrawable;
		static IntPtr id_setDrawable_Landroid_graphics_drawable_Drawable_;
		/// <summary>
		/// Drawable goes through Java getDrawable/setDrawable, unlike the protected D property,
		/// which touches field d directly. Any logic in those Java methods runs only through this
		/// property.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable Drawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getDrawable' and count(parameter)=0]"
			[Register ("getDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetDrawableHandler")]
			get {
				// Looked up once against class_ref; the signature string must match the Java
				// method exactly, return type included.
				if (id_getDrawable == IntPtr.Zero)
					id_getDrawable = JNIEnv.GetMethodID (class_ref, "getDrawable", "()Landroid/graphics/drawable/Drawable;");
				// For exactly OverlayItem the cached ID is used virtually. A subclass gets a
				// non-virtual call so that base.Drawable inside an override reaches the Java
				// implementation.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod  (Handle, id_getDrawable), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDrawable", "()Landroid/graphics/drawable/Drawable;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			set {
				// Setter ID for setDrawable, cached separately from the getter ID.
				if (id_setDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_setDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setDrawable", "(Landroid/graphics/drawable/Drawable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// JNIEnv.CallVoidMethod passes the one-element argument array; a null Drawable
				// reaches Java as null.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDrawable_Landroid_graphics_drawable_Drawable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawable", "(Landroid/graphics/drawable/Drawable;)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getGeoPoint.
		/// </summary>
		static Delegate cb_getGeoPoint;
#pragma warning disable 0169
		static Delegate GetGetGeoPointHandler ()
		{
			if (cb_getGeoPoint == null)
				cb_getGeoPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeoPoint);
			return cb_getGeoPoint;
		}

		/// <summary>
		/// Java-to-managed bridge for getGeoPoint: find the peer without taking ownership, read the
		/// virtual GeoPoint property, and hand back a local reference.
		/// </summary>
		static IntPtr n_GetGeoPoint (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeoPoint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setGeoPoint.
		/// </summary>
		static Delegate cb_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_;
#pragma warning disable 0169
		static Delegate GetSetGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_Handler ()
		{
			if (cb_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ == null)
				cb_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_);
			return cb_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		}

		/// <summary>
		/// Converts the borrowed GeoPoint handle to its managed peer and forwards it to the virtual
		/// setter.
		/// </summary>
		static void n_SetGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Utils.GeoPoint p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GeoPoint = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getGeoPoint;
		static IntPtr id_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		/// <summary>
		/// GeoPoint is read and written through Java accessor methods. The same GeoPoint type is
		/// what the public constructor takes as its first argument.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Utils.GeoPoint GeoPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getGeoPoint' and count(parameter)=0]"
			[Register ("getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;", "GetGetGeoPointHandler")]
			get {
				// Lazy ID lookup; a wrong signature string makes GetMethodID fail here on first
				// use, not when the class loads.
				if (id_getGeoPoint == IntPtr.Zero)
					id_getGeoPoint = JNIEnv.GetMethodID (class_ref, "getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;");
				// Virtual call for exactly OverlayItem, non-virtual call on ThresholdClass for a
				// managed subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallObjectMethod  (Handle, id_getGeoPoint), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setGeoPoint' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint']]"
			[Register ("setGeoPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)V", "GetSetGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_Handler")]
			set {
				// setGeoPoint ID, cached on first set.
				if (id_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
					id_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetMethodID (class_ref, "setGeoPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Dispatch rule as in the getter, so a subclass override that calls base stays on
				// the Java implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setGeoPoint_Lru_yandex_garsatia_utils_GeoPoint_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGeoPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getOffsetCenterX.
		/// </summary>
		static Delegate cb_getOffsetCenterX;
#pragma warning disable 0169
		static Delegate GetGetOffsetCenterXHandler ()
		{
			if (cb_getOffsetCenterX == null)
				cb_getOffsetCenterX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetCenterX);
			return cb_getOffsetCenterX;
		}

		/// <summary>
		/// The int result goes back to Java by value, so no handle conversion is needed, unlike the
		/// object-returning callbacks.
		/// </summary>
		static int n_GetOffsetCenterX (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetCenterX;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetCenterX;
		/// <summary>
		/// OffsetCenterX is public and read-only here. Writing goes through the protected
		/// SetOffsetCenterX method, so only this class and its subclasses can change it from C#.
		/// </summary>
		public virtual unsafe int OffsetCenterX {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getOffsetCenterX' and count(parameter)=0]"
			[Register ("getOffsetCenterX", "()I", "GetGetOffsetCenterXHandler")]
			get {
				// Signature ()I: no arguments, int result.
				if (id_getOffsetCenterX == IntPtr.Zero)
					id_getOffsetCenterX = JNIEnv.GetMethodID (class_ref, "getOffsetCenterX", "()I");
				// CallIntMethod returns the Java int unchanged as a C# int; both are 32-bit
				// signed.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetCenterX);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetCenterX", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getOffsetCenterY.
		/// </summary>
		static Delegate cb_getOffsetCenterY;
#pragma warning disable 0169
		static Delegate GetGetOffsetCenterYHandler ()
		{
			if (cb_getOffsetCenterY == null)
				cb_getOffsetCenterY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetCenterY);
			return cb_getOffsetCenterY;
		}

		/// <summary>
		/// Returns the subclass's OffsetCenterY value straight to Java as an int.
		/// </summary>
		static int n_GetOffsetCenterY (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetCenterY;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetCenterY;
		/// <summary>
		/// OffsetCenterY mirrors OffsetCenterX: public get here, with the write side in the
		/// protected SetOffsetCenterY.
		/// </summary>
		public virtual unsafe int OffsetCenterY {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getOffsetCenterY' and count(parameter)=0]"
			[Register ("getOffsetCenterY", "()I", "GetGetOffsetCenterYHandler")]
			get {
				if (id_getOffsetCenterY == IntPtr.Zero)
					id_getOffsetCenterY = JNIEnv.GetMethodID (class_ref, "getOffsetCenterY", "()I");
				// Virtual or non-virtual by the usual ThresholdType check.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetCenterY);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetCenterY", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getOffsetX.
		/// </summary>
		static Delegate cb_getOffsetX;
#pragma warning disable 0169
		static Delegate GetGetOffsetXHandler ()
		{
			if (cb_getOffsetX == null)
				cb_getOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetX);
			return cb_getOffsetX;
		}

		/// <summary>
		/// Forwards Java's getOffsetX to the virtual OffsetX getter.
		/// </summary>
		static int n_GetOffsetX (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setOffsetX; its shape takes the int argument directly.
		/// </summary>
		static Delegate cb_setOffsetX_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetX_IHandler ()
		{
			if (cb_setOffsetX_I == null)
				cb_setOffsetX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetX_I);
			return cb_setOffsetX_I;
		}

		/// <summary>
		/// p0 arrives as a plain int, so no peer lookup is needed for the argument, only for the
		/// receiver.
		/// </summary>
		static void n_SetOffsetX_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetX = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetX;
		static IntPtr id_setOffsetX_I;
		/// <summary>
		/// OffsetX is public for both reading and writing, unlike OffsetCenterX, whose setter is
		/// protected.
		/// </summary>
		public virtual unsafe int OffsetX {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getOffsetX' and count(parameter)=0]"
			[Register ("getOffsetX", "()I", "GetGetOffsetXHandler")]
			get {
				// Looked up once against class_ref and reused for every instance.
				if (id_getOffsetX == IntPtr.Zero)
					id_getOffsetX = JNIEnv.GetMethodID (class_ref, "getOffsetX", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetX);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetX", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setOffsetX' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetX", "(I)V", "GetSetOffsetX_IHandler")]
			set {
				// Signature (I)V: one int argument, no result.
				if (id_setOffsetX_I == IntPtr.Zero)
					id_setOffsetX_I = JNIEnv.GetMethodID (class_ref, "setOffsetX", "(I)V");
				// The int is copied into the JValue slot by value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Exact-type check chooses virtual dispatch; subclasses call the OverlayItem Java
				// body non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOffsetX_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetX", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getOffsetY.
		/// </summary>
		static Delegate cb_getOffsetY;
#pragma warning disable 0169
		static Delegate GetGetOffsetYHandler ()
		{
			if (cb_getOffsetY == null)
				cb_getOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetY);
			return cb_getOffsetY;
		}

		/// <summary>
		/// Forwards Java's getOffsetY to the virtual OffsetY getter.
		/// </summary>
		static int n_GetOffsetY (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setOffsetY.
		/// </summary>
		static Delegate cb_setOffsetY_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetY_IHandler ()
		{
			if (cb_setOffsetY_I == null)
				cb_setOffsetY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetY_I);
			return cb_setOffsetY_I;
		}

		/// <summary>
		/// Passes Java's int argument to the virtual OffsetY setter.
		/// </summary>
		static void n_SetOffsetY_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetY = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetY;
		static IntPtr id_setOffsetY_I;
		/// <summary>
		/// OffsetY pairs with OffsetX: both are public, read-write int properties backed by Java
		/// accessor methods.
		/// </summary>
		public virtual unsafe int OffsetY {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getOffsetY' and count(parameter)=0]"
			[Register ("getOffsetY", "()I", "GetGetOffsetYHandler")]
			get {
				// Cached getOffsetY ID.
				if (id_getOffsetY == IntPtr.Zero)
					id_getOffsetY = JNIEnv.GetMethodID (class_ref, "getOffsetY", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetY);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetY", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setOffsetY' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetY", "(I)V", "GetSetOffsetY_IHandler")]
			set {
				// Cached setOffsetY ID, distinct from the getter's.
				if (id_setOffsetY_I == IntPtr.Zero)
					id_setOffsetY_I = JNIEnv.GetMethodID (class_ref, "setOffsetY", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the other setters.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOffsetY_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetY", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getOverlayItemListener.
		/// </summary>
		static Delegate cb_getOverlayItemListener;
#pragma warning disable 0169
		static Delegate GetGetOverlayItemListenerHandler ()
		{
			if (cb_getOverlayItemListener == null)
				cb_getOverlayItemListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlayItemListener);
			return cb_getOverlayItemListener;
		}

		/// <summary>
		/// Returns the subclass's listener to Java as a new local reference; a null listener comes
		/// back as IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetOverlayItemListener (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverlayItemListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setOverlayItemListener.
		/// </summary>
		static Delegate cb_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_;
#pragma warning disable 0169
		static Delegate GetSetOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_Handler ()
		{
			if (cb_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_ == null)
				cb_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_);
			return cb_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_;
		}

		/// <summary>
		/// The listener argument is converted to the managed interface type without taking
		/// ownership of Java's reference.
		/// </summary>
		static void n_SetOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject yields the managed peer for the Java listener object behind native_p0.
			global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OverlayItemListener = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getOverlayItemListener;
		static IntPtr id_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_;
		/// <summary>
		/// OverlayItemListener is the single listener slot on the Java object. The overlayItem
		/// event below installs its own listener through this setter, so assigning the property
		/// directly replaces whatever listener the event installed.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener OverlayItemListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getOverlayItemListener' and count(parameter)=0]"
			[Register ("getOverlayItemListener", "()Lru/yandex/garsatia/overlay/OnOverlayItemListener;", "GetGetOverlayItemListenerHandler")]
			get {
				// Signature names the Java interface type; the managed side sees it as
				// IOnOverlayItemListener.
				if (id_getOverlayItemListener == IntPtr.Zero)
					id_getOverlayItemListener = JNIEnv.GetMethodID (class_ref, "getOverlayItemListener", "()Lru/yandex/garsatia/overlay/OnOverlayItemListener;");
				// The listener returned from Java is wrapped as the interface type with
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener> (JNIEnv.CallObjectMethod  (Handle, id_getOverlayItemListener), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlayItemListener", "()Lru/yandex/garsatia/overlay/OnOverlayItemListener;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setOverlayItemListener' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.OnOverlayItemListener']]"
			[Register ("setOverlayItemListener", "(Lru/yandex/garsatia/overlay/OnOverlayItemListener;)V", "GetSetOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_Handler")]
			set {
				// Cached setOverlayItemListener ID.
				if (id_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_ == IntPtr.Zero)
					id_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_ = JNIEnv.GetMethodID (class_ref, "setOverlayItemListener", "(Lru/yandex/garsatia/overlay/OnOverlayItemListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A null value clears the Java listener; the event's remove path depends on this.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOverlayItemListener_Lru_yandex_garsatia_overlay_OnOverlayItemListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverlayItemListener", "(Lru/yandex/garsatia/overlay/OnOverlayItemListener;)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getPoint.
		/// </summary>
		static Delegate cb_getPoint;
#pragma warning disable 0169
		static Delegate GetGetPointHandler ()
		{
			if (cb_getPoint == null)
				cb_getPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoint);
			return cb_getPoint;
		}

		/// <summary>
		/// Returns the subclass's Point value to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPoint (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Point);
		}
#pragma warning restore 0169

		static IntPtr id_getPoint;
		/// <summary>
		/// Point is read-only here, with no Java setter bound. It calls getPoint on every read and
		/// is separate from the protected B property, which reads field b directly.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Utils.Point Point {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getPoint' and count(parameter)=0]"
			[Register ("getPoint", "()Lru/yandex/garsatia/utils/Point;", "GetGetPointHandler")]
			get {
				// Cached getPoint ID.
				if (id_getPoint == IntPtr.Zero)
					id_getPoint = JNIEnv.GetMethodID (class_ref, "getPoint", "()Lru/yandex/garsatia/utils/Point;");
				// Virtual call only when the runtime type is exactly OverlayItem.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallObjectMethod  (Handle, id_getPoint), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPoint", "()Lru/yandex/garsatia/utils/Point;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getPriority; its return type is sbyte to match a Java byte.
		/// </summary>
		static Delegate cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetPriority);
			return cb_getPriority;
		}

		/// <summary>
		/// Returns the subclass's Priority directly as a signed byte.
		/// </summary>
		static sbyte n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Priority;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setPriority.
		/// </summary>
		static Delegate cb_setPriority_B;
#pragma warning disable 0169
		static Delegate GetSetPriority_BHandler ()
		{
			if (cb_setPriority_B == null)
				cb_setPriority_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetPriority_B);
			return cb_setPriority_B;
		}

		/// <summary>
		/// p0 is already an sbyte, so it is passed on without conversion.
		/// </summary>
		static void n_SetPriority_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Priority = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getPriority;
		static IntPtr id_setPriority_B;
		/// <summary>
		/// Priority is a Java byte exposed as sbyte, so only -128 to 127 fit. A C# value such as
		/// 200 must be cast to sbyte first, which gives -56, and Java receives -56.
		/// </summary>
		public virtual unsafe sbyte Priority {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()B", "GetGetPriorityHandler")]
			get {
				// Signature ()B: no arguments, byte result.
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()B");
				// CallByteMethod returns the signed byte as is.
				if (GetType () == ThresholdType)
					return JNIEnv.CallByteMethod  (Handle, id_getPriority);
				else
					return JNIEnv.CallNonvirtualByteMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPriority", "()B"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setPriority' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setPriority", "(B)V", "GetSetPriority_BHandler")]
			set {
				// Cached setPriority ID.
				if (id_setPriority_B == IntPtr.Zero)
					id_setPriority_B = JNIEnv.GetMethodID (class_ref, "setPriority", "(B)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Usual exact-type check before dispatch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPriority_B, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPriority", "(B)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getRectBounds.
		/// </summary>
		static Delegate cb_getRectBounds;
#pragma warning disable 0169
		static Delegate GetGetRectBoundsHandler ()
		{
			if (cb_getRectBounds == null)
				cb_getRectBounds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRectBounds);
			return cb_getRectBounds;
		}

		/// <summary>
		/// Forwards to the virtual RectBounds getter and returns a local reference to its Rect.
		/// </summary>
		static IntPtr n_GetRectBounds (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RectBounds);
		}
#pragma warning restore 0169

		static IntPtr id_getRectBounds;
		/// <summary>
		/// RectBounds is read-only and comes from Java getRectBounds on every access. Nothing here
		/// stores the Rect on the managed side.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Rect RectBounds {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getRectBounds' and count(parameter)=0]"
			[Register ("getRectBounds", "()Landroid/graphics/Rect;", "GetGetRectBoundsHandler")]
			get {
				// Cached getRectBounds ID.
				if (id_getRectBounds == IntPtr.Zero)
					id_getRectBounds = JNIEnv.GetMethodID (class_ref, "getRectBounds", "()Landroid/graphics/Rect;");
				// Exact OverlayItem: virtual call. Subclass: non-virtual call to the Java
				// implementation.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getRectBounds), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRectBounds", "()Landroid/graphics/Rect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getScreenPoint.
		/// </summary>
		static Delegate cb_getScreenPoint;
#pragma warning disable 0169
		static Delegate GetGetScreenPointHandler ()
		{
			if (cb_getScreenPoint == null)
				cb_getScreenPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScreenPoint);
			return cb_getScreenPoint;
		}

		/// <summary>
		/// Returns the subclass's ScreenPoint to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetScreenPoint (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScreenPoint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setScreenPoint.
		/// </summary>
		static Delegate cb_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
#pragma warning disable 0169
		static Delegate GetSetScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_Handler ()
		{
			if (cb_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_ == null)
				cb_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_);
			return cb_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
		}

		/// <summary>
		/// Converts the borrowed ScreenPoint handle and forwards it to the virtual setter.
		/// </summary>
		static void n_SetScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Utils.ScreenPoint p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.ScreenPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ScreenPoint = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getScreenPoint;
		static IntPtr id_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
		/// <summary>
		/// ScreenPoint goes through Java accessor methods; the protected C property touches field c
		/// directly without calling them.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Utils.ScreenPoint ScreenPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='getScreenPoint' and count(parameter)=0]"
			[Register ("getScreenPoint", "()Lru/yandex/garsatia/utils/ScreenPoint;", "GetGetScreenPointHandler")]
			get {
				// Cached getScreenPoint ID.
				if (id_getScreenPoint == IntPtr.Zero)
					id_getScreenPoint = JNIEnv.GetMethodID (class_ref, "getScreenPoint", "()Lru/yandex/garsatia/utils/ScreenPoint;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallObjectMethod  (Handle, id_getScreenPoint), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenPoint", "()Lru/yandex/garsatia/utils/ScreenPoint;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setScreenPoint' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.utils.ScreenPoint']]"
			[Register ("setScreenPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)V", "GetSetScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_Handler")]
			set {
				// Cached setScreenPoint ID.
				if (id_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_ == IntPtr.Zero)
					id_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_ = JNIEnv.GetMethodID (class_ref, "setScreenPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the other setters.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setScreenPoint_Lru_yandex_garsatia_utils_ScreenPoint_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for isVisible; the Java name uses the is prefix while the C#
		/// property is Visible.
		/// </summary>
		static Delegate cb_isVisible;
#pragma warning disable 0169
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// Returns the subclass's Visible value to Java as a boolean.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Visible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setVisible.
		/// </summary>
		static Delegate cb_setVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetVisible_ZHandler ()
		{
			if (cb_setVisible_Z == null)
				cb_setVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVisible_Z);
			return cb_setVisible_Z;
		}

		/// <summary>
		/// Passes Java's boolean argument to the virtual Visible setter.
		/// </summary>
		static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Visible = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isVisible;
		static IntPtr id_setVisible_Z;
		/// <summary>
		/// Visible maps the Java pair isVisible/setVisible onto one C# property.
		/// </summary>
		public virtual unsafe bool Visible {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				// Signature ()Z: no arguments, boolean result.
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isVisible);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVisible", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler")]
			set {
				// Signature (Z)V: one boolean argument, no result.
				if (id_setVisible_Z == IntPtr.Zero)
					id_setVisible_Z = JNIEnv.GetMethodID (class_ref, "setVisible", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Virtual for exactly OverlayItem, otherwise non-virtual on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setVisible_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisible", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for Java method a.
		/// </summary>
		static Delegate cb_a_Lru_yandex_garsatia_overlay_OverlayItem_;
#pragma warning disable 0169
		static Delegate GetA_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
		{
			if (cb_a_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
				cb_a_Lru_yandex_garsatia_overlay_OverlayItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_A_Lru_yandex_garsatia_overlay_OverlayItem_);
			return cb_a_Lru_yandex_garsatia_overlay_OverlayItem_;
		}

		/// <summary>
		/// Both the receiver and the OverlayItem argument are borrowed from the JVM frame, so both
		/// are looked up with DoNotTransfer before the virtual A is called.
		/// </summary>
		static int n_A_Lru_yandex_garsatia_overlay_OverlayItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Overlay.OverlayItem p0 = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int from the managed A, which may be a subclass override, is returned to Java by
			// value.
			int __ret = __this.A (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method a, which takes another OverlayItem and returns an int. A
		/// forwards its argument and returns whatever int the Java method produces.
		/// </summary>
		static IntPtr id_a_Lru_yandex_garsatia_overlay_OverlayItem_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='a' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
		[Register ("a", "(Lru/yandex/garsatia/overlay/OverlayItem;)I", "GetA_Lru_yandex_garsatia_overlay_OverlayItem_Handler")]
		public virtual unsafe int A (global::RU.Yandex.Garsatia.Overlay.OverlayItem p0)
		{
			// Signature ties the argument type to OverlayItem itself.
			if (id_a_Lru_yandex_garsatia_overlay_OverlayItem_ == IntPtr.Zero)
				id_a_Lru_yandex_garsatia_overlay_OverlayItem_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/overlay/OverlayItem;)I");
			// The argument slot holds p0's handle, or null when p0 is null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret;
			// Both branches assign __ret before it is returned; the ThresholdType check picks
			// virtual or non-virtual dispatch as elsewhere.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_a_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lru/yandex/garsatia/overlay/OverlayItem;)I"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for setOffsetCenterX.
		/// </summary>
		static Delegate cb_setOffsetCenterX_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetCenterX_IHandler ()
		{
			if (cb_setOffsetCenterX_I == null)
				cb_setOffsetCenterX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetCenterX_I);
			return cb_setOffsetCenterX_I;
		}

		/// <summary>
		/// Forwards Java's int to the protected virtual SetOffsetCenterX, so a subclass override
		/// runs.
		/// </summary>
		static void n_SetOffsetCenterX_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOffsetCenterX (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setOffsetCenterX ID. SetOffsetCenterX is the write side of the public read-only
		/// OffsetCenterX property.
		/// </summary>
		static IntPtr id_setOffsetCenterX_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setOffsetCenterX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOffsetCenterX", "(I)V", "GetSetOffsetCenterX_IHandler")]
		protected virtual unsafe void SetOffsetCenterX (int p0)
		{
			// Looked up on first call against class_ref.
			if (id_setOffsetCenterX_I == IntPtr.Zero)
				id_setOffsetCenterX_I = JNIEnv.GetMethodID (class_ref, "setOffsetCenterX", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Usual dispatch; a subclass that overrides SetOffsetCenterX and calls base reaches
			// the Java body non-virtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOffsetCenterX_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetCenterX", "(I)V"), __args);
		}

		/// <summary>
		/// Cached callback delegate for setOffsetCenterY.
		/// </summary>
		static Delegate cb_setOffsetCenterY_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetCenterY_IHandler ()
		{
			if (cb_setOffsetCenterY_I == null)
				cb_setOffsetCenterY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetCenterY_I);
			return cb_setOffsetCenterY_I;
		}

		/// <summary>
		/// Forwards Java's int to the protected virtual SetOffsetCenterY.
		/// </summary>
		static void n_SetOffsetCenterY_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			RU.Yandex.Garsatia.Overlay.OverlayItem __this = global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.OverlayItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOffsetCenterY (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setOffsetCenterY ID. SetOffsetCenterY is the write side of OffsetCenterY.
		/// </summary>
		static IntPtr id_setOffsetCenterY_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='OverlayItem']/method[@name='setOffsetCenterY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOffsetCenterY", "(I)V", "GetSetOffsetCenterY_IHandler")]
		protected virtual unsafe void SetOffsetCenterY (int p0)
		{
			// Lazy lookup against class_ref.
			if (id_setOffsetCenterY_I == IntPtr.Zero)
				id_setOffsetCenterY_I = JNIEnv.GetMethodID (class_ref, "setOffsetCenterY", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch rule as SetOffsetCenterX.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOffsetCenterY_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetCenterY", "(I)V"), __args);
		}

		/// <summary>
		/// The overlayItem event turns the Java listener interface into a C# event. Every
		/// subscriber shares one implementor object, which is installed as the Java listener
		/// through OverlayItemListener.
		/// </summary>
		public event EventHandler<OverlayItemEventArgs> overlayItem {
			add {
				// If the weak reference still points to a live implementor, the handler is only
				// appended to it. Otherwise a new implementor is created, installed through the
				// OverlayItemListener setter, and remembered in the weak reference before the
				// handler is added.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener, global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerImplementor>(
						ref weak_implementor___SetOverlayItemListener,
						__CreateIOnOverlayItemListenerImplementor,
						h => OverlayItemListener = h,
						w => w.Handler += value);
			}
			remove {
				// Removes the handler from the implementor. When __IsEmpty reports no handlers
				// left, the Java listener is cleared by assigning null and the implementor is
				// dropped.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener, global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerImplementor> (
						ref weak_implementor___SetOverlayItemListener,
						global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerImplementor.__IsEmpty,
						h => OverlayItemListener = null,
						w => w.Handler -= value);
			}
		}
		/// <summary>
		/// Only a weak reference is held here, so this peer does not keep the implementor alive. If
		/// it has been collected, the next add creates and installs a fresh one.
		/// </summary>
		System.WeakReference weak_implementor___SetOverlayItemListener;

		/// <summary>
		/// Passes this so the implementor can report this item as the event sender.
		/// </summary>
		global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerImplementor __CreateIOnOverlayItemListenerImplementor ()
		{
			return new global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListenerImplementor (this);
		}

		public int CompareTo (Java.Lang.Object o)
		{
			return 0;
		}
	}
}
