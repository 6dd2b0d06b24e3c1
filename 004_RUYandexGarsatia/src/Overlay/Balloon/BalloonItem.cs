/*
 * Wraps a Java balloon item class as a managed peer: every property and method here forwards
 * through JNI to the Java object behind Handle, and every member Java may override also has a
 * static connector and an n_ callback so Java can call back into a C# override. Field and method
 * IDs are looked up on first use and cached in static IntPtr fields shared by all instances, each
 * resolved against class_ref. Each instance call picks virtual or nonvirtual JNI dispatch by
 * comparing GetType() with ThresholdType. The five balloon events share one listener implementor,
 * which is installed and cleared through the OnBalloonListener setter.
 */
namespace RU.Yandex.Garsatia.Overlay.Balloon {

	/// <summary>
	/// Maps this managed type to the existing Java class of the same name. DoNotGenerateAcw=true
	/// means no Java wrapper class is produced for this type itself, because the Java class already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/balloon/BalloonItem", DoNotGenerateAcw=true)]
	public class BalloonItem : global::RU.Yandex.Garsatia.Overlay.OverlayItem {

		/// <summary>
		/// Cached JNI field ID for Java field j. Zero means it has not been looked up yet. A JNI
		/// field ID stays valid while the class is loaded, so one lookup serves every instance.
		/// </summary>
		static global::System.IntPtr balloonTextView_jfieldId;

		/// <summary>
		/// Reads and writes Java field j, typed android.widget.TextView by the signature string, on
		/// the Java object behind Handle.
		/// </summary>
		[global::Android.Runtime.Register ("j")]
		protected global::Android.Widget.TextView BalloonTextView {
			get {
				// The lookup runs only on the first access from either accessor. A name or
				// signature that does not match the Java class fails here at runtime, not at build
				// time.
				if (balloonTextView_jfieldId == global::System.IntPtr.Zero)
					balloonTextView_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "j", "Landroid/widget/TextView;");
				// GetObjectField hands back a new local reference, or zero when the Java field
				// holds null.
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetObjectField (Handle, balloonTextView_jfieldId);
				// TransferLocalRef gives the local reference to the returned wrapper, which takes
				// over releasing it. This is why the getter never calls DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (balloonTextView_jfieldId == global::System.IntPtr.Zero)
					balloonTextView_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "j", "Landroid/widget/TextView;");
				// ToLocalJniHandle creates a local reference for value. That reference belongs to
				// this setter and must be released here.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, balloonTextView_jfieldId, native_value);
				} finally {
					// Runs even when SetField throws, so the local reference is always released.
					// Without it, a setter called many times inside one native frame, such as a
					// callback, would keep filling the JNI local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for Java field k, filled on first use by either accessor below.
		/// </summary>
		static global::System.IntPtr balloonBitmap_jfieldId;

		/// <summary>
		/// Reads and writes Java field k, typed android.graphics.Bitmap. It follows the same
		/// local-reference pattern as BalloonTextView.
		/// </summary>
		[global::Android.Runtime.Register ("k")]
		protected global::Android.Graphics.Bitmap BalloonBitmap {
			get {
				if (balloonBitmap_jfieldId == global::System.IntPtr.Zero)
					balloonBitmap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "k", "Landroid/graphics/Bitmap;");
				// The Bitmap wrapper takes ownership of this local reference through
				// TransferLocalRef.
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetObjectField (Handle, balloonBitmap_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (balloonBitmap_jfieldId == global::System.IntPtr.Zero)
					balloonBitmap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "k", "Landroid/graphics/Bitmap;");
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the handle into Java field k. The finally below releases the
					// temporary local reference whatever SetField does.
					global::Android.Runtime.JNIEnv.SetField (Handle, balloonBitmap_jfieldId, native_value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for Java field l. It is separate from balloonBitmap_jfieldId because JNI
		/// field IDs are tied to one field name.
		/// </summary>
		static global::System.IntPtr secondBitmap_jfieldId;

		/// <summary>
		/// Reads and writes Java field l, also typed Bitmap, which is a field distinct from k on
		/// the same object.
		/// </summary>
		[global::Android.Runtime.Register ("l")]
		protected global::Android.Graphics.Bitmap SecondBitmap {
			get {
				if (secondBitmap_jfieldId == global::System.IntPtr.Zero)
					secondBitmap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "l", "Landroid/graphics/Bitmap;");
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetObjectField (Handle, secondBitmap_jfieldId);
				// Wraps the returned local reference and releases it on the wrapper's behalf.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (secondBitmap_jfieldId == global::System.IntPtr.Zero)
					secondBitmap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "l", "Landroid/graphics/Bitmap;");
				// The local reference made here lives only until the finally block deletes it.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, secondBitmap_jfieldId, native_value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for Java field m, whose signature is "F" (float).
		/// </summary>
		static global::System.IntPtr floatValue_jfieldId;

		/// <summary>
		/// Reads and writes the Java float field m. Primitives travel by value through JNI, so this
		/// getter and setter create no references to release.
		/// </summary>
		[global::Android.Runtime.Register ("m")]
		protected float FloatValue {
			get {
				if (floatValue_jfieldId == global::System.IntPtr.Zero)
					floatValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "m", "F");
				// GetFloatField returns the value directly; nothing needs wrapping or deleting.
				return global::Android.Runtime.JNIEnv.GetFloatField (Handle, floatValue_jfieldId);
			}
			set {
				if (floatValue_jfieldId == global::System.IntPtr.Zero)
					floatValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "m", "F");
				// The float is copied into the Java field; the setter keeps no JNI reference.
				global::Android.Runtime.JNIEnv.SetField (Handle, floatValue_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java field named model.
		/// </summary>
		static global::System.IntPtr model_jfieldId;

		/// <summary>
		/// Reads and writes the Java field model, typed android.view.ViewGroup.
		/// </summary>
		[global::Android.Runtime.Register ("model")]
		protected global::Android.Views.ViewGroup Model {
			get {
				if (model_jfieldId == global::System.IntPtr.Zero)
					model_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "model", "Landroid/view/ViewGroup;");
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetObjectField (Handle, model_jfieldId);
				// Wraps the ViewGroup reference; a zero handle from a null field has nothing to
				// wrap.
				return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (model_jfieldId == global::System.IntPtr.Zero)
					model_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "model", "Landroid/view/ViewGroup;");
				// The reference handed to SetField is temporary and is deleted in the finally
				// block.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, model_jfieldId, native_value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java int field n ("I").
		/// </summary>
		static global::System.IntPtr intValue_jfieldId;

		/// <summary>
		/// Reads and writes the Java int field n by value.
		/// </summary>
		[global::Android.Runtime.Register ("n")]
		protected int IntValue {
			get {
				if (intValue_jfieldId == global::System.IntPtr.Zero)
					intValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "n", "I");
				// GetIntField returns the 32-bit value as stored in Java, with no conversion.
				return global::Android.Runtime.JNIEnv.GetIntField (Handle, intValue_jfieldId);
			}
			set {
				if (intValue_jfieldId == global::System.IntPtr.Zero)
					intValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "n", "I");
				// Writes value unchanged into the Java int field; no reference is involved.
				global::Android.Runtime.JNIEnv.SetField (Handle, intValue_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java int field o.
		/// </summary>
		static global::System.IntPtr secondIntValue_jfieldId;

		/// <summary>
		/// Reads and writes the Java int field o, a separate field from n.
		/// </summary>
		[global::Android.Runtime.Register ("o")]
		protected int SecondIntValue {
			get {
				if (secondIntValue_jfieldId == global::System.IntPtr.Zero)
					secondIntValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "o", "I");
				return global::Android.Runtime.JNIEnv.GetIntField (Handle, secondIntValue_jfieldId);
			}
			set {
				if (secondIntValue_jfieldId == global::System.IntPtr.Zero)
					secondIntValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "o", "I");
				// Writes the int straight into field o.
				global::Android.Runtime.JNIEnv.SetField (Handle, secondIntValue_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for Java field p. The P property further down keeps its own cache for
		/// the same field.
		/// </summary>
		static global::System.IntPtr secondFloatValue_jfieldId;

		/// <summary>
		/// Public read and write access to the Java float field p. P reads the same field, so a
		/// value set here, for example 150f, is what P then returns.
		/// </summary>
		[global::Android.Runtime.Register ("p")]
		public float SecondFloatValue {
			get {
				if (secondFloatValue_jfieldId == global::System.IntPtr.Zero)
					secondFloatValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "p", "F");
				return global::Android.Runtime.JNIEnv.GetFloatField (Handle, secondFloatValue_jfieldId);
			}
			set {
				if (secondFloatValue_jfieldId == global::System.IntPtr.Zero)
					secondFloatValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "p", "F");
				// Writes value straight into field p, which the read-only P property also exposes.
				global::Android.Runtime.JNIEnv.SetField (Handle, secondFloatValue_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for Java field q, whose signature is java.util.Map.
		/// </summary>
		static global::System.IntPtr valueMap_jfieldId;

		/// <summary>
		/// Exposes the Java map in field q as a managed IDictionary.
		/// </summary>
		[global::Android.Runtime.Register ("q")]
		public global::System.Collections.IDictionary ValueMap {
			get {
				if (valueMap_jfieldId == global::System.IntPtr.Zero)
					valueMap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "q", "Ljava/util/Map;");
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetObjectField (Handle, valueMap_jfieldId);
				// FromJniHandle wraps the java.util.Map reference as an IDictionary and takes
				// ownership of the local reference.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (valueMap_jfieldId == global::System.IntPtr.Zero)
					valueMap_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "q", "Ljava/util/Map;");
				// JavaDictionary.ToLocalJniHandle yields a local reference to a java.util.Map for
				// value, which is then stored in field q and released in the finally block.
				global::System.IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, valueMap_jfieldId, native_value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java int field r.
		/// </summary>
		static global::System.IntPtr thirdIntValue_jfieldId;

		/// <summary>
		/// Reads and writes the Java int field r by value.
		/// </summary>
		[global::Android.Runtime.Register ("r")]
		protected int ThirdIntValue {
			get {
				if (thirdIntValue_jfieldId == global::System.IntPtr.Zero)
					thirdIntValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "r", "I");
				return global::Android.Runtime.JNIEnv.GetIntField (Handle, thirdIntValue_jfieldId);
			}
			set {
				if (thirdIntValue_jfieldId == global::System.IntPtr.Zero)
					thirdIntValue_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "r", "I");
				// Writes the int into field r directly.
				global::Android.Runtime.JNIEnv.SetField (Handle, thirdIntValue_jfieldId, value);
			}
		}

		/// <summary>
		/// Cache for the Java class reference. It stays zero until class_ref first runs.
		/// </summary>
		internal static global::System.IntPtr java_class_handle;
		/// <summary>
		/// The Java class against which every field and method ID in this type is resolved.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				// Looks the class up by its JNI name on the first call and stores the handle in
				// java_class_handle. Later calls find that field set and return it without another
				// lookup.
				return global::Android.Runtime.JNIEnv.FindClass ("ru/yandex/garsatia/overlay/balloon/BalloonItem", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that nonvirtual calls target when the runtime type is a managed
		/// subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance call. When they are equal the call is virtual;
		/// when they differ the object is a managed subclass and the call becomes nonvirtual.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BalloonItem); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes ownership of javaReference or only copies it.
		/// </summary>
		protected BalloonItem (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java constructor (Context, GeoPoint). It is used only when the
		/// exact runtime type is BalloonItem.
		/// </summary>
		static global::System.IntPtr id_ctor_Landroid_content_Context_Lru_yandex_garsatia_utils_GeoPoint_;

		/// <summary>
		/// Creates a new Java BalloonItem for context and geoPoint and binds it to this managed
		/// object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lru/yandex/garsatia/utils/GeoPoint;)V", "")]
		public unsafe BalloonItem (global::Android.Content.Context context, global::RU.Yandex.Garsatia.Utils.GeoPoint geoPoint)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes Zero, so Handle is normally still zero here. It is set already
			// only when the runtime attached a Java object during construction, and returning then
			// keeps a second Java instance from being created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The argument buffer lives on this method's stack, which is enough because both
			// creation calls below finish before the constructor returns.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			// The JValue carries the JNI handle of context; geoPoint in the next slot is passed
			// the same way.
			__args [0] = new global::Android.Runtime.JValue (context);
			__args [1] = new global::Android.Runtime.JValue (geoPoint);
			// For a managed subclass the Java object must be an instance of that subclass's own
			// Java wrapper class, so the class is taken from GetType(). The constructor ID differs
			// per subclass, which is why this branch caches nothing.
			if (GetType () != typeof (BalloonItem)) {
				// Creation is split in two. StartCreateInstance allocates the object, SetHandle
				// registers this peer, and FinishCreateInstance runs the Java constructor.
				// Registering before the constructor runs lets a Java callback made during
				// construction find this managed object.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lru/yandex/garsatia/utils/GeoPoint;)V", __args),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lru/yandex/garsatia/utils/GeoPoint;)V", __args);
				return;
			}

			// The exact-type path reuses the cached constructor ID, so the lookup happens once per
			// process.
			if (id_ctor_Landroid_content_Context_Lru_yandex_garsatia_utils_GeoPoint_ == global::System.IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lru_yandex_garsatia_utils_GeoPoint_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lru/yandex/garsatia/utils/GeoPoint;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_utils_GeoPoint_, __args),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the already allocated and registered object, with the
			// same two arguments.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_utils_GeoPoint_, __args);
		}

		/// <summary>
		/// Cached native delegate for Java getOnBalloonListener. Being static, it is created once
		/// and stays reachable for as long as Java may call through it.
		/// </summary>
		static global::System.Delegate cb_getOnBalloonListener;
		/// <summary>
		/// Connector named in the Register attribute of the OnBalloonListener getter. The runtime
		/// calls it when it registers native methods for a managed subclass, and it returns the
		/// delegate that Java will invoke.
		/// </summary>
		static global::System.Delegate GetGetOnBalloonListenerHandler ()
		{
			// CreateDelegate wraps n_GetOnBalloonListener for the Java-to-managed transition,
			// including how exceptions leave the call.
			if (cb_getOnBalloonListener == null)
				cb_getOnBalloonListener = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_GetOnBalloonListener));
			return cb_getOnBalloonListener;
		}

		/// <summary>
		/// Entry point from Java when getOnBalloonListener runs on an instance whose managed
		/// subclass overrides OnBalloonListener.
		/// </summary>
		static global::System.IntPtr n_GetOnBalloonListener (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller and must not be
			// released here.
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, so the managed override supplies the value, and returns
			// a local reference to it for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnBalloonListener);
		}

		/// <summary>
		/// Cached native delegate for Java setOnBalloonListener.
		/// </summary>
		static global::System.Delegate cb_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		/// <summary>
		/// Connector for the OnBalloonListener setter. It builds its delegate once and hands it out
		/// on every later request.
		/// </summary>
		static global::System.Delegate GetSetOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_Handler ()
		{
			if (cb_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_ == null)
				cb_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_SetOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_));
			return cb_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		}

		/// <summary>
		/// Entry point from Java for setOnBalloonListener on an instance of a managed subclass.
		/// </summary>
		static void n_SetOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming listener without taking ownership, since JNI owns native_listener
			// for the length of this call.
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener listener = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a managed override sees the assignment.
			__this.OnBalloonListener = listener;
		}

		/// <summary>
		/// Method ID caches for the exact-type getter and setter calls. The subclass path looks its
		/// IDs up on every call.
		/// </summary>
		static global::System.IntPtr id_getOnBalloonListener;
		static global::System.IntPtr id_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		/// <summary>
		/// The single Java listener slot for balloon notifications. The five events below and any
		/// direct assignment all write through this one setter.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener OnBalloonListener {
			[global::Android.Runtime.Register ("getOnBalloonListener", "()Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;", "GetGetOnBalloonListenerHandler")]
			get {
				// Resolved once against class_ref; that ID is used only for the virtual call.
				if (id_getOnBalloonListener == global::System.IntPtr.Zero)
					id_getOnBalloonListener = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getOnBalloonListener", "()Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;");
				// For an exact BalloonItem the virtual call lets Java dispatch normally. For a
				// managed subclass the nonvirtual call pinned to ThresholdClass runs BalloonItem's
				// Java getter. A virtual call there, for example from base.OnBalloonListener in an
				// override, would reach the subclass's Java override, which calls back into the
				// managed override and recurses without end.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getOnBalloonListener), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getOnBalloonListener", "()Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Java setter, registered with its own connector so a managed subclass can override
			// it.
			[global::Android.Runtime.Register ("setOnBalloonListener", "(Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V", "GetSetOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_Handler")]
			set {
				// Cached on first use; like the getter, the subclass path below does its own
				// lookup each time.
				if (id_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_ == global::System.IntPtr.Zero)
					id_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setOnBalloonListener", "(Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V");
				// Single-argument buffer holding the listener's handle for the JNI call.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new global::Android.Runtime.JValue (value);

				// Uses the same virtual-versus-nonvirtual rule as the getter, for the same
				// recursion reason.
				if (GetType () == ThresholdType)
					global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setOnBalloonListener_Lru_yandex_garsatia_overlay_balloon_OnBalloonListener_, __args);
				else
					global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setOnBalloonListener", "(Lru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V"), __args);
			}
		}

		/// <summary>
		/// Cached native delegate for Java getOverlayItem.
		/// </summary>
		static global::System.Delegate cb_getOverlayItem;
		/// <summary>
		/// Connector for the OverlayItem getter. It returns the cached delegate that wraps
		/// n_GetOverlayItem.
		/// </summary>
		static global::System.Delegate GetGetOverlayItemHandler ()
		{
			if (cb_getOverlayItem == null)
				cb_getOverlayItem = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_GetOverlayItem));
			return cb_getOverlayItem;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides OverlayItem's getter. It returns a
		/// local reference to that override's result.
		/// </summary>
		static global::System.IntPtr n_GetOverlayItem (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A null result becomes a zero handle, which Java receives as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OverlayItem);
		}

		/// <summary>
		/// Cached native delegate for Java setOverlayItem.
		/// </summary>
		static global::System.Delegate cb_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
		/// <summary>
		/// Connector for the OverlayItem setter.
		/// </summary>
		static global::System.Delegate GetSetOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
		{
			if (cb_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
				cb_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_SetOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_));
			return cb_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
		}

		/// <summary>
		/// Java-side entry for setOverlayItem on a managed subclass instance.
		/// </summary>
		static void n_SetOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_item)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The incoming item is wrapped as an OverlayItem without taking ownership of
			// native_item.
			global::RU.Yandex.Garsatia.Overlay.OverlayItem item = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.OverlayItem> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs, so a subclass override receives the item.
			__this.OverlayItem = item;
		}

		/// <summary>
		/// Method ID caches used only for exact-type calls to getOverlayItem and setOverlayItem.
		/// </summary>
		static global::System.IntPtr id_getOverlayItem;
		static global::System.IntPtr id_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
		/// <summary>
		/// Gets and sets, through Java, an OverlayItem held by this object. Its declared type is
		/// this class's own base type.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Overlay.OverlayItem OverlayItem {
			[global::Android.Runtime.Register ("getOverlayItem", "()Lru/yandex/garsatia/overlay/OverlayItem;", "GetGetOverlayItemHandler")]
			get {
				if (id_getOverlayItem == global::System.IntPtr.Zero)
					id_getOverlayItem = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getOverlayItem", "()Lru/yandex/garsatia/overlay/OverlayItem;");
				// Chooses virtual or nonvirtual dispatch as described at OnBalloonListener. The
				// result's local reference is owned by the returned wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.OverlayItem> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getOverlayItem), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.OverlayItem> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getOverlayItem", "()Lru/yandex/garsatia/overlay/OverlayItem;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetSetOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler")]
			set {
				if (id_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == global::System.IntPtr.Zero)
					id_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V");
				// One argument, the item's handle, packed for the JNI call.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new global::Android.Runtime.JValue (value);

				// Exact types call virtually; managed subclasses call BalloonItem's Java setter
				// nonvirtually, so base calls do not recurse.
				if (GetType () == ThresholdType)
					global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
				else
					global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V"), __args);
			}
		}

		/// <summary>
		/// Cached native delegate for Java getText.
		/// </summary>
		static global::System.Delegate cb_getText;
		/// <summary>
		/// Connector for the TextFormatted getter.
		/// </summary>
		static global::System.Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_GetText));
			return cb_getText;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides TextFormatted's getter.
		/// </summary>
		static global::System.IntPtr n_GetText (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// CharSequence.ToLocalJniHandle turns the managed ICharSequence into a local Java
			// reference for the return value.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.TextFormatted);
		}

		/// <summary>
		/// Cached native delegate for Java setText(CharSequence).
		/// </summary>
		static global::System.Delegate cb_setText_Ljava_lang_CharSequence_;
		/// <summary>
		/// Connector for the TextFormatted setter.
		/// </summary>
		static global::System.Delegate GetSetText_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setText_Ljava_lang_CharSequence_ == null)
				cb_setText_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_SetText_Ljava_lang_CharSequence_));
			return cb_setText_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Entry point from Java for setText on a managed subclass instance.
		/// </summary>
		static void n_SetText_Ljava_lang_CharSequence_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_text)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming CharSequence reference without taking ownership.
			global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_text, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Passes the text through the virtual setter, so an override sees it.
			__this.TextFormatted = text;
		}

		/// <summary>
		/// Method ID caches for the exact-type getText and setText calls.
		/// </summary>
		static global::System.IntPtr id_getText;
		static global::System.IntPtr id_setText_Ljava_lang_CharSequence_;
		/// <summary>
		/// The balloon text as a Java CharSequence, read and written through Java getText and
		/// setText. Text below is the plain-string form of it.
		/// </summary>
		public virtual unsafe global::Java.Lang.ICharSequence TextFormatted {
			[global::Android.Runtime.Register ("getText", "()Ljava/lang/CharSequence;", "GetGetTextHandler")]
			get {
				if (id_getText == global::System.IntPtr.Zero)
					id_getText = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getText", "()Ljava/lang/CharSequence;");
				// The returned CharSequence reference is owned by its wrapper; dispatch follows
				// the ThresholdType rule.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getText), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getText", "()Ljava/lang/CharSequence;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setText", "(Ljava/lang/CharSequence;)V", "GetSetText_Ljava_lang_CharSequence_Handler")]
			set {
				if (id_setText_Ljava_lang_CharSequence_ == global::System.IntPtr.Zero)
					id_setText_Ljava_lang_CharSequence_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setText", "(Ljava/lang/CharSequence;)V");
				// The conversion runs before the try block; its local reference is released in the
				// finally even if the call throws.
				global::System.IntPtr native_value = global::Android.Runtime.CharSequence.ToLocalJniHandle (value);
				try {
					// The buffer is allocated inside the try block, after native_value exists, so
					// the handle it carries is still live during the call.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					__args [0] = new global::Android.Runtime.JValue (native_value);

					if (GetType () == ThresholdType)
						global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setText_Ljava_lang_CharSequence_, __args);
					else
						global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setText", "(Ljava/lang/CharSequence;)V"), __args);
				} finally {
					// Deletes only the temporary reference made from value. The caller's
					// ICharSequence stays usable.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// String convenience over TextFormatted. Both directions cross JNI through the
		/// TextFormatted accessors.
		/// </summary>
		public string Text {
			// Reads TextFormatted twice, which makes two JNI calls. A null CharSequence maps to a
			// null string; otherwise ToString returns a managed copy of the text.
			get { return TextFormatted == null ? null : TextFormatted.ToString (); }
			set {
				// A null string is passed on as null; any other value goes into a temporary
				// Java.Lang.String.
				global::Java.Lang.String jls = value == null ? null : new global::Java.Lang.String (value);
				TextFormatted = jls;
				// Disposing releases only this wrapper's reference after the call. Whatever the
				// Java setter stored stays reachable from Java.
				if (jls != null) jls.Dispose ();
			}
		}

		/// <summary>
		/// Cached native delegate for the Java method a with signature ()Z.
		/// </summary>
		static global::System.Delegate cb_queryState;
		/// <summary>
		/// Connector for QueryState, named in its Register attribute.
		/// </summary>
		static global::System.Delegate GetQueryStateHandler ()
		{
			if (cb_queryState == null)
				cb_queryState = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, bool> (n_QueryState));
			return cb_queryState;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides QueryState.
		/// </summary>
		static bool n_QueryState (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual QueryState so the override's result goes back to Java as a
			// jboolean.
			return __this.QueryState ();
		}

		/// <summary>
		/// Method ID cache for the ()Z overload of a.
		/// </summary>
		static global::System.IntPtr id_queryState;
		/// <summary>
		/// The Java class has several methods named a. JNI separates them by signature, so each
		/// managed method keeps its own ID: QueryState ()Z, HandleTouch (MotionEvent)Z, ApplyValue
		/// (I)V and GetView (II)View. Any change to a signature string has to keep it matching the
		/// Java overload.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()Z", "GetQueryStateHandler")]
		public virtual bool QueryState ()
		{
			if (id_queryState == global::System.IntPtr.Zero)
				id_queryState = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "a", "()Z");

			// Returns the Java boolean; the nonvirtual path rebuilds its method ID on every call.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_queryState);
			else
				return global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "a", "()Z"));
		}

		/// <summary>
		/// Cached native delegate for the MotionEvent overload of a.
		/// </summary>
		static global::System.Delegate cb_handleTouch_Landroid_view_MotionEvent_;
		/// <summary>
		/// Connector for HandleTouch.
		/// </summary>
		static global::System.Delegate GetHandleTouch_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_handleTouch_Landroid_view_MotionEvent_ == null)
				cb_handleTouch_Landroid_view_MotionEvent_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool> (n_HandleTouch_Landroid_view_MotionEvent_));
			return cb_handleTouch_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java-side entry that routes a touch event to a managed override of HandleTouch.
		/// </summary>
		static bool n_HandleTouch_Landroid_view_MotionEvent_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_motionEvent)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The MotionEvent reference stays owned by the JNI caller, so it is wrapped with
			// DoNotTransfer.
			global::Android.Views.MotionEvent motionEvent = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_motionEvent, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the override's boolean to Java unchanged.
			return __this.HandleTouch (motionEvent);
		}

		/// <summary>
		/// Method ID cache for the (MotionEvent)Z overload of a.
		/// </summary>
		static global::System.IntPtr id_handleTouch_Landroid_view_MotionEvent_;
		/// <summary>
		/// Passes motionEvent to the Java method a(MotionEvent) and returns that method's boolean
		/// result.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Landroid/view/MotionEvent;)Z", "GetHandleTouch_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool HandleTouch (global::Android.Views.MotionEvent motionEvent)
		{
			if (id_handleTouch_Landroid_view_MotionEvent_ == global::System.IntPtr.Zero)
				id_handleTouch_Landroid_view_MotionEvent_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "a", "(Landroid/view/MotionEvent;)Z");
			// One slot holds the event's handle for the call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (motionEvent);

			bool __ret;
			// The result is kept in __ret in both dispatch branches so there is a single return
			// point.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_handleTouch_Landroid_view_MotionEvent_, __args);
			else
				__ret = global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "a", "(Landroid/view/MotionEvent;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached native delegate for the (I)V overload of a.
		/// </summary>
		static global::System.Delegate cb_applyValue_I;
		/// <summary>
		/// Connector for ApplyValue.
		/// </summary>
		static global::System.Delegate GetApplyValue_IHandler ()
		{
			if (cb_applyValue_I == null)
				cb_applyValue_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, int> (n_ApplyValue_I));
			return cb_applyValue_I;
		}

		/// <summary>
		/// Java calls this with the int argument when a managed subclass overrides ApplyValue.
		/// </summary>
		static void n_ApplyValue_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int value)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Forwards value unchanged to the virtual method.
			__this.ApplyValue (value);
		}

		/// <summary>
		/// Method ID cache for the (I)V overload of a.
		/// </summary>
		static global::System.IntPtr id_applyValue_I;
		/// <summary>
		/// Passes an int to the Java method a(int); nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(I)V", "GetApplyValue_IHandler")]
		public virtual unsafe void ApplyValue (int value)
		{
			if (id_applyValue_I == global::System.IntPtr.Zero)
				id_applyValue_I = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "a", "(I)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The int is passed by value in the JValue; no reference is made.
			__args [0] = new global::Android.Runtime.JValue (value);

			// Dispatch follows the ThresholdType rule, so a managed base call reaches
			// BalloonItem's Java code.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_applyValue_I, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "a", "(I)V"), __args);
		}

		/// <summary>
		/// Cached native delegate for the (II)View overload of a.
		/// </summary>
		static global::System.Delegate cb_getView_II;
		/// <summary>
		/// Connector for GetView.
		/// </summary>
		static global::System.Delegate GetGetView_IIHandler ()
		{
			if (cb_getView_II == null)
				cb_getView_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, int, int, global::System.IntPtr> (n_GetView_II));
			return cb_getView_II;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides GetView, passing both ints through.
		/// </summary>
		static global::System.IntPtr n_GetView_II (global::System.IntPtr jnienv, global::System.IntPtr native__this, int first, int second)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The override's View is returned to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetView (first, second));
		}

		/// <summary>
		/// Method ID cache for the (II)View overload of a.
		/// </summary>
		static global::System.IntPtr id_getView_II;
		/// <summary>
		/// Calls the Java method a(int, int) with first and second in that order and wraps the View
		/// it returns.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(II)Landroid/view/View;", "GetGetView_IIHandler")]
		public virtual unsafe global::Android.Views.View GetView (int first, int second)
		{
			if (id_getView_II == global::System.IntPtr.Zero)
				id_getView_II = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "a", "(II)Landroid/view/View;");
			// Two slots hold the ints; slot order must match the order in the Java signature.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new global::Android.Runtime.JValue (first);
			__args [1] = new global::Android.Runtime.JValue (second);

			// The View's local reference is handed to its wrapper through TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getView_II, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "a", "(II)Landroid/view/View;"), __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached native delegate for the Java method c ()I.
		/// </summary>
		static global::System.Delegate cb_getFirstValue;
		/// <summary>
		/// Connector for GetFirstValue.
		/// </summary>
		static global::System.Delegate GetGetFirstValueHandler ()
		{
			if (cb_getFirstValue == null)
				cb_getFirstValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, int> (n_GetFirstValue));
			return cb_getFirstValue;
		}

		/// <summary>
		/// Java entry that returns the managed override's int.
		/// </summary>
		static int n_GetFirstValue (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetFirstValue ();
		}

		/// <summary>
		/// Method ID cache for Java c.
		/// </summary>
		static global::System.IntPtr id_getFirstValue;
		/// <summary>
		/// Returns the int from the Java method c on this object.
		/// </summary>
		[global::Android.Runtime.Register ("c", "()I", "GetGetFirstValueHandler")]
		public virtual int GetFirstValue ()
		{
			if (id_getFirstValue == global::System.IntPtr.Zero)
				id_getFirstValue = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "c", "()I");

			// Exact types call c virtually; managed subclasses call BalloonItem's c nonvirtually.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getFirstValue);
			else
				return global::Android.Runtime.JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "c", "()I"));
		}

		/// <summary>
		/// Cached native delegate for the Java method d ()I.
		/// </summary>
		static global::System.Delegate cb_getSecondValue;
		/// <summary>
		/// Connector for GetSecondValue.
		/// </summary>
		static global::System.Delegate GetGetSecondValueHandler ()
		{
			if (cb_getSecondValue == null)
				cb_getSecondValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, int> (n_GetSecondValue));
			return cb_getSecondValue;
		}

		/// <summary>
		/// Java entry that returns the managed override's int for d.
		/// </summary>
		static int n_GetSecondValue (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetSecondValue ();
		}

		/// <summary>
		/// Method ID cache for Java d.
		/// </summary>
		static global::System.IntPtr id_getSecondValue;
		/// <summary>
		/// Returns the int from the Java method d on this object.
		/// </summary>
		[global::Android.Runtime.Register ("d", "()I", "GetGetSecondValueHandler")]
		public virtual int GetSecondValue ()
		{
			if (id_getSecondValue == global::System.IntPtr.Zero)
				id_getSecondValue = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "d", "()I");

			// Dispatch rule as for GetFirstValue.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getSecondValue);
			else
				return global::Android.Runtime.JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "d", "()I"));
		}

		/// <summary>
		/// Cached native delegate for the Java method e ()I.
		/// </summary>
		static global::System.Delegate cb_getThirdValue;
		/// <summary>
		/// Connector for GetThirdValue.
		/// </summary>
		static global::System.Delegate GetGetThirdValueHandler ()
		{
			if (cb_getThirdValue == null)
				cb_getThirdValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, int> (n_GetThirdValue));
			return cb_getThirdValue;
		}

		/// <summary>
		/// Java entry that returns the managed override's int for e.
		/// </summary>
		static int n_GetThirdValue (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetThirdValue ();
		}

		/// <summary>
		/// Method ID cache for Java e. E keeps a separate cache, id_e, for the same method.
		/// </summary>
		static global::System.IntPtr id_getThirdValue;
		/// <summary>
		/// Returns the int from the Java method e. Its registered connector lets a managed subclass
		/// override it from the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("e", "()I", "GetGetThirdValueHandler")]
		public virtual int GetThirdValue ()
		{
			if (id_getThirdValue == global::System.IntPtr.Zero)
				id_getThirdValue = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "e", "()I");

			// Dispatch follows the ThresholdType rule.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getThirdValue);
			else
				return global::Android.Runtime.JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "e", "()I"));
		}

		/// <summary>
		/// Cached native delegate for the Java method f returning a Bitmap.
		/// </summary>
		static global::System.Delegate cb_getBitmap;
		/// <summary>
		/// Connector for GetBitmap.
		/// </summary>
		static global::System.Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_GetBitmap));
			return cb_getBitmap;
		}

		/// <summary>
		/// Java entry that returns the managed override's Bitmap as a local reference.
		/// </summary>
		static global::System.IntPtr n_GetBitmap (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetBitmap ());
		}

		/// <summary>
		/// Method ID cache for Java f.
		/// </summary>
		static global::System.IntPtr id_getBitmap;
		/// <summary>
		/// Wraps the Bitmap returned by the Java method f on this object.
		/// </summary>
		[global::Android.Runtime.Register ("f", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler")]
		public virtual global::Android.Graphics.Bitmap GetBitmap ()
		{
			if (id_getBitmap == global::System.IntPtr.Zero)
				id_getBitmap = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "f", "()Landroid/graphics/Bitmap;");

			// The returned local reference is owned by the Bitmap wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getBitmap), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "f", "()Landroid/graphics/Bitmap;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// E, F and P bind e(), f() and the field p under their Java names, as BalloonRender.Draw
		/// reads them: the horizontal anchor of the balloon inside its bitmap, the balloon bitmap,
		/// and the balloon's scale in percent. They call Java directly, so an override of
		/// GetThirdValue or GetBitmap is not seen through them.
		/// </summary>
		static global::System.IntPtr id_e;
		/// <summary>
		/// Its Register attribute has an empty connector, so no native callback is registered for
		/// it and it is not virtual in C#; a subclass cannot override it. It calls the same Java
		/// method e that GetThirdValue binds.
		/// </summary>
		[global::Android.Runtime.Register ("e", "()I", "")]
		public int E ()
		{
			// Resolves into id_e, separate from id_getThirdValue, though both name the same method
			// and signature.
			if (id_e == global::System.IntPtr.Zero)
				id_e = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "e", "()I");

			// The exact type calls e virtually; subclasses call BalloonItem's e nonvirtually.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_e);
			else
				return global::Android.Runtime.JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "e", "()I"));
		}

		static global::System.IntPtr id_f;
		/// <summary>
		/// Non-virtual counterpart of GetBitmap with an empty connector. It calls Java f through
		/// its own ID cache, id_f.
		/// </summary>
		[global::Android.Runtime.Register ("f", "()Landroid/graphics/Bitmap;", "")]
		public global::Android.Graphics.Bitmap F ()
		{
			if (id_f == global::System.IntPtr.Zero)
				id_f = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "f", "()Landroid/graphics/Bitmap;");

			// The returned Bitmap's local reference passes to its wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_f), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "f", "()Landroid/graphics/Bitmap;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Separate field ID cache for Java field p. It resolves to the same ID as
		/// secondFloatValue_jfieldId.
		/// </summary>
		static global::System.IntPtr p_jfieldId;

		/// <summary>
		/// Read-only access to Java float field p. SecondFloatValue is the writable view of the
		/// same field.
		/// </summary>
		[global::Android.Runtime.Register ("p")]
		public float P {
			get {
				if (p_jfieldId == global::System.IntPtr.Zero)
					p_jfieldId = global::Android.Runtime.JNIEnv.GetFieldID (class_ref, "p", "F");
				// Reads the current Java value on every access; nothing is cached on the managed
				// side.
				return global::Android.Runtime.JNIEnv.GetFloatField (Handle, p_jfieldId);
			}
		}

		/// <summary>
		/// Cached native delegate for Java inflateView(Context).
		/// </summary>
		static global::System.Delegate cb_inflateView_Landroid_content_Context_;
		/// <summary>
		/// Connector for InflateView.
		/// </summary>
		static global::System.Delegate GetInflateView_Landroid_content_Context_Handler ()
		{
			if (cb_inflateView_Landroid_content_Context_ == null)
				cb_inflateView_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr> (n_InflateView_Landroid_content_Context_));
			return cb_inflateView_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry that forwards inflateView to a managed override.
		/// </summary>
		static void n_InflateView_Landroid_content_Context_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_context)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Context reference belongs to the JNI caller, so it is wrapped with
			// DoNotTransfer.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InflateView (context);
		}

		/// <summary>
		/// Method ID cache for the exact-type call to inflateView.
		/// </summary>
		static global::System.IntPtr id_inflateView_Landroid_content_Context_;
		/// <summary>
		/// Calls the Java inflateView with context. Any effect on this object's fields, such as the
		/// view-typed ones above, happens in Java code.
		/// </summary>
		[global::Android.Runtime.Register ("inflateView", "(Landroid/content/Context;)V", "GetInflateView_Landroid_content_Context_Handler")]
		public virtual unsafe void InflateView (global::Android.Content.Context context)
		{
			if (id_inflateView_Landroid_content_Context_ == global::System.IntPtr.Zero)
				id_inflateView_Landroid_content_Context_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "inflateView", "(Landroid/content/Context;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The Context's handle is the only argument.
			__args [0] = new global::Android.Runtime.JValue (context);

			// Dispatch follows the ThresholdType rule, so base.InflateView from a subclass does
			// not loop.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_inflateView_Landroid_content_Context_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "inflateView", "(Landroid/content/Context;)V"), __args);
		}

		/// <summary>
		/// Cached native delegate for Java setChange(boolean).
		/// </summary>
		static global::System.Delegate cb_setChange_Z;
		/// <summary>
		/// Connector for SetChange.
		/// </summary>
		static global::System.Delegate GetSetChange_ZHandler ()
		{
			if (cb_setChange_Z == null)
				cb_setChange_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, bool> (n_SetChange_Z));
			return cb_setChange_Z;
		}

		/// <summary>
		/// Java entry that forwards the boolean to a managed override of SetChange.
		/// </summary>
		static void n_SetChange_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool change)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetChange (change);
		}

		/// <summary>
		/// Method ID cache for the exact-type call to setChange.
		/// </summary>
		static global::System.IntPtr id_setChange_Z;
		/// <summary>
		/// Passes a boolean to the Java method setChange.
		/// </summary>
		[global::Android.Runtime.Register ("setChange", "(Z)V", "GetSetChange_ZHandler")]
		public virtual unsafe void SetChange (bool change)
		{
			if (id_setChange_Z == global::System.IntPtr.Zero)
				id_setChange_Z = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setChange", "(Z)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The bool travels as a JNI jboolean by value.
			__args [0] = new global::Android.Runtime.JValue (change);

			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setChange_Z, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setChange", "(Z)V"), __args);
		}

		/// <summary>
		/// Cached native delegate for Java setOnBalloonViewClickListener(int, OnBalloonListener).
		/// </summary>
		static global::System.Delegate cb_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		/// <summary>
		/// Connector for SetOnBalloonViewClickListener.
		/// </summary>
		static global::System.Delegate GetSetOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_Handler ()
		{
			if (cb_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_ == null)
				cb_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr> (n_SetOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_));
			return cb_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		}

		/// <summary>
		/// Java entry that forwards the view id and listener to a managed override.
		/// </summary>
		static void n_SetOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, int viewId, global::System.IntPtr native_listener)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the listener without taking ownership of native_listener.
			global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener listener = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetOnBalloonViewClickListener (viewId, listener);
		}

		/// <summary>
		/// Method ID cache for the exact-type call.
		/// </summary>
		static global::System.IntPtr id_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_;
		/// <summary>
		/// Passes a view id and a listener to the Java setOnBalloonViewClickListener. This listener
		/// goes through a separate Java method from the OnBalloonListener slot that the events use.
		/// </summary>
		[global::Android.Runtime.Register ("setOnBalloonViewClickListener", "(ILru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V", "GetSetOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_Handler")]
		public virtual unsafe void SetOnBalloonViewClickListener (int viewId, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener listener)
		{
			if (id_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_ == global::System.IntPtr.Zero)
				id_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setOnBalloonViewClickListener", "(ILru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V");
			// Two arguments, the int id by value and the listener's handle, in the order the Java
			// signature declares.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new global::Android.Runtime.JValue (viewId);
			__args [1] = new global::Android.Runtime.JValue (listener);

			// Exact types call virtually; managed subclasses call BalloonItem's Java method
			// nonvirtually.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setOnBalloonViewClickListener_ILru_yandex_garsatia_overlay_balloon_OnBalloonListener_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setOnBalloonViewClickListener", "(ILru/yandex/garsatia/overlay/balloon/OnBalloonListener;)V"), __args);
		}

		/// <summary>
		/// Managed event for the listener's animation-end callback. Like the other four events, it
		/// works on the one implementor tracked in weak_implementor___SetOnBalloonListener.
		/// </summary>
		public event global::System.EventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonAnimationEndEventArgs> BalloonAnimationEnd {
			add {
				// If no live implementor is tracked, one is created with
				// __CreateIOnBalloonListenerImplementor, installed through the OnBalloonListener
				// setter and remembered weakly. The handler is then added to that implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						__CreateIOnBalloonListenerImplementor,
						(__v) => OnBalloonListener = __v,
						(__h) => __h.OnBalloonAnimationEndHandler += value);
			}
			remove {
				// Removes the handler from the tracked implementor. If __IsEmpty then reports no
				// handlers left on any of its callbacks, OnBalloonListener is set to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor.__IsEmpty,
						(__v) => OnBalloonListener = null,
						(__h) => __h.OnBalloonAnimationEndHandler -= value);
			}
		}
		
		/// <summary>
		/// Animation-start counterpart. It shares the same implementor, so subscribing here after
		/// BalloonAnimationEnd reuses the listener already installed instead of replacing it.
		/// </summary>
		public event global::System.EventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonAnimationStartEventArgs> BalloonAnimationStart {
			add {
				// Creates and installs the implementor only when none is alive, then adds the
				// start handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						__CreateIOnBalloonListenerImplementor,
						(__v) => OnBalloonListener = __v,
						(__h) => __h.OnBalloonAnimationStartHandler += value);
			}
			remove {
				// Clears the Java listener only when this removal leaves the shared implementor
				// with no handlers on any event.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor.__IsEmpty,
						(__v) => OnBalloonListener = null,
						(__h) => __h.OnBalloonAnimationStartHandler -= value);
			}
		}
		
		/// <summary>
		/// Balloon-hide event on the same shared implementor. For example, after subscribing
		/// BalloonShow and BalloonHide, removing BalloonShow keeps the listener because the hide
		/// handler remains; removing BalloonHide as well then sets OnBalloonListener to null.
		/// </summary>
		public event global::System.EventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonHideEventArgs> BalloonHide {
			add {
				// Adds the hide handler, installing the shared implementor first if none is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						__CreateIOnBalloonListenerImplementor,
						(__v) => OnBalloonListener = __v,
						(__h) => __h.OnBalloonHideHandler += value);
			}
			remove {
				// The listener is cleared only once every event's handlers are gone.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor.__IsEmpty,
						(__v) => OnBalloonListener = null,
						(__h) => __h.OnBalloonHideHandler -= value);
			}
		}
		
		/// <summary>
		/// Balloon-show event on the shared implementor.
		/// </summary>
		public event global::System.EventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonShowEventArgs> BalloonShow {
			add {
				// Adds the show handler after ensuring an implementor is installed as the Java
				// listener.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						__CreateIOnBalloonListenerImplementor,
						(__v) => OnBalloonListener = __v,
						(__h) => __h.OnBalloonShowHandler += value);
			}
			remove {
				// Removes the show handler and clears OnBalloonListener only if the implementor is
				// now empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor.__IsEmpty,
						(__v) => OnBalloonListener = null,
						(__h) => __h.OnBalloonShowHandler -= value);
			}
		}
		
		/// <summary>
		/// View-click event on the shared implementor. It goes through OnBalloonListener, not
		/// through SetOnBalloonViewClickListener.
		/// </summary>
		public event global::System.EventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonViewClickEventArgs> BalloonViewClick {
			add {
				// Adds the click handler, creating and installing the implementor if needed.
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						__CreateIOnBalloonListenerImplementor,
						(__v) => OnBalloonListener = __v,
						(__h) => __h.OnBalloonViewClickHandler += value);
			}
			remove {
				// Removes the click handler; an implementor left empty is unset from
				// OnBalloonListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListener, global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor> (
						ref weak_implementor___SetOnBalloonListener,
						global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor.__IsEmpty,
						(__v) => OnBalloonListener = null,
						(__h) => __h.OnBalloonViewClickHandler -= value);
			}
		}

		/// <summary>
		/// Weak reference to the implementor installed by the events. It does not keep the
		/// implementor alive on its own, and once it is dead the next subscription creates and
		/// installs a fresh one.
		/// </summary>
		private global::System.WeakReference weak_implementor___SetOnBalloonListener;
		/// <summary>
		/// Factory handed to EventHelper. It is called only when no live implementor exists, and it
		/// passes this object as the sender to the new implementor.
		/// </summary>
		private global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor __CreateIOnBalloonListenerImplementor ()
		{
			return new global::RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerImplementor (this);
		}
	}
}
