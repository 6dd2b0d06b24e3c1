/*
 * Exposes a Java map controller object to managed code through JNI: each property and method looks
 * up a Java field or method ID on first use and caches it, packs its arguments into a
 * stack-allocated JValue array, calls the Java object behind Handle and wraps any returned
 * reference in a managed object. Calls also go the other way: every registered member names a
 * connector that builds and caches a delegate to a static n_ callback, which Java calls to reach a
 * managed override and which then runs the virtual member on the managed peer. The ThresholdType
 * test in each wrapper makes a virtual call for plain instances and a nonvirtual call into the
 * Java class for managed subclasses, so an override that calls its base reaches Java's code
 * instead of looping back into itself. All IDs, delegates and the class reference are static
 * fields shared by every instance. The Map event puts a listener implementor on top of
 * AddMapListener and RemoveMapListener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Yandex.Garsatia {
	/// <summary>
	/// The Register name binds this type to its Java class for every JNI lookup below.
	/// DoNotGenerateAcw=true means no Java wrapper class is emitted for MapController itself, so
	/// exact instances are plain Java objects. Managed subclasses still get wrappers, which route
	/// overridden Java methods into the n_ callbacks.
	/// </summary>
	[Register ("ru/yandex/garsatia/MapController", DoNotGenerateAcw=true)]
	public class MapController : Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java constant registered as PREFS_NAME. As a C# const the string is inlined
		/// into callers at build time and is never read through JNI, so it only matches Java as
		/// long as both literals are kept equal.
		/// </summary>
		[Register ("PREFS_NAME")]
		public const string PrefsName = "COMMON_PREFS";

		/// <summary>
		/// Mirrors the Java constant registered as PREF_UUID and is also inlined at build time.
		/// Callers must use the member name exactly as spelled here.
		/// </summary>
		[Register ("PREF_UUID")]
		public const string PrefUuıd = "pref.uuid";

		/// <summary>
		/// Field ID for the Java instance field mapLayers. Whichever accessor runs first resolves
		/// it, and it is then shared by all instances; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		static IntPtr mapLayers_jfieldId;

		/// <summary>
		/// Reads and writes the Java field directly instead of calling a getter or setter, so no
		/// Java method runs and no subclass override can step in. The descriptor Ljava/util/List;
		/// must match the field's declared Java type, or GetFieldID fails.
		/// </summary>
		[Register ("mapLayers")]
		public IList MapLayers {
			get {
				// Lazy lookup with no lock: if two threads race, both resolve the same ID for the
				// same class and store equal values, so the only cost is a repeated lookup.
				if (mapLayers_jfieldId == IntPtr.Zero)
					mapLayers_jfieldId = JNIEnv.GetFieldID (class_ref, "mapLayers", "Ljava/util/List;");
				// GetObjectField returns a fresh local reference. The next line passes it on with
				// TransferLocalRef, so this accessor does not delete it itself.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mapLayers_jfieldId);
				// FromJniHandle wraps the Java list without copying it, so edits through the
				// returned IList act on the list stored in the field.
				return JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the reference held in the Java field. The ID check is repeated here because
			// the setter may run before the getter ever has.
			set {
				if (mapLayers_jfieldId == IntPtr.Zero)
					mapLayers_jfieldId = JNIEnv.GetFieldID (class_ref, "mapLayers", "Ljava/util/List;");
				// Converts the managed IList into a local Java list reference. The setter owns
				// that reference and must free it.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					// After SetField the Java field holds the list on its own, independent of the
					// local reference, which is why the finally block can delete that reference at
					// once.
					JNIEnv.SetField (Handle, mapLayers_jfieldId, native_value);
				} finally {
					// Runs even when SetField throws, so a failed write still releases the local
					// reference; repeated leaks on one thread could otherwise fill its local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Global reference to the Java class, filled in the first time class_ref is read and then
		/// reused by every ID lookup in this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every GetMethodID and GetFieldID call in this class goes through here. FindClass with
		/// the ref argument searches only while java_class_handle is still zero and returns the
		/// cached handle after that.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/MapController", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark where this binding ends. When GetType()
		/// equals ThresholdType, the object is exactly a MapController and a virtual JNI call
		/// reaches Java's own method. Otherwise each wrapper calls nonvirtually against
		/// ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed side of the threshold test. For a subclass named, say, MyController,
		/// GetType() returns MyController, not MapController, so every wrapper takes its nonvirtual
		/// branch.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (MapController); }
		}

		/// <summary>
		/// Activation constructor: the runtime uses it to wrap a Java object that already exists,
		/// for example one returned from a call. transfer says whether the new wrapper takes over
		/// javaReference or only refers to it.
		/// </summary>
		protected MapController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, read only on the exact-type path. Subclasses are created by type
		/// and never use it.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_MapViewInterface_Lru_yandex_garsatia_MapView_;

		/// <summary>
		/// Creates the Java object as well as its managed peer. The base call passes IntPtr.Zero,
		/// so no Java object exists when the body starts, and the body must set Handle exactly
		/// once.
		/// </summary>
		[Register (".ctor", "(Lru/yandex/garsatia/MapViewInterface;Lru/yandex/garsatia/MapView;)V", "")]
		public unsafe MapController (RU.Yandex.Garsatia.IMapViewInterface p0, RU.Yandex.Garsatia.MapView p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when Java created the object first and the runtime is now
			// running this constructor for its managed peer. Returning early keeps that one Java
			// object instead of creating a second one that nothing refers to.
			if (Handle != IntPtr.Zero)
				return;

			// Two JValue slots on the stack, filled in the order of the (MapViewInterface,
			// MapView) signature. stackalloc memory lasts until the constructor returns, which
			// covers both creation calls on either path.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass needs an instance of its own Java wrapper class, not of
			// MapController, so creation is keyed by GetType(). Allocation and construction are
			// split so that SetHandle registers this peer before the Java constructor body runs; a
			// callback made during construction can then find it.
			if (GetType () != typeof (MapController)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapViewInterface;Lru/yandex/garsatia/MapView;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the handle just registered. The descriptor must
				// name a constructor that the subclass's Java class declares.
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapViewInterface;Lru/yandex/garsatia/MapView;)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is resolved once against class_ref and reused by
			// later instances.
			if (id_ctor_Lru_yandex_garsatia_MapViewInterface_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_MapViewInterface_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapViewInterface;Lru/yandex/garsatia/MapView;)V");
			// TransferLocalRef lets SetHandle take over the local reference from
			// StartCreateInstance and keep its own reference for as long as this peer lives.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapViewInterface_Lru_yandex_garsatia_MapView_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the cached constructor ID on the registered handle with the same two-slot
			// argument array, which completes the Java object.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapViewInterface_Lru_yandex_garsatia_MapView_, __args);
		}

		/// <summary>
		/// Cached delegate for Java's getApiKey. Holding it in a static field keeps it reachable
		/// for the life of the process, because native code keeps only a function pointer derived
		/// from it.
		/// </summary>
		static Delegate cb_getApiKey;
		/// <summary>
		/// Connector named in the Register attribute on ApiKey. The runtime calls it when a managed
		/// subclass overrides ApiKey, to get the native entry point for getApiKey.
		/// JNINativeWrapper.CreateDelegate wraps n_GetApiKey so that a managed exception is passed
		/// to the runtime's handler instead of unwinding through native frames.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		/// <summary>
		/// The native entry point Java calls on a subclass instance: jnienv is the JNI environment
		/// pointer and native__this is the Java object. The reference belongs to the Java caller's
		/// frame, hence DoNotTransfer when the managed peer is looked up.
		/// </summary>
		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here runs the subclass override. NewString makes a new local
			// reference that is handed back to Java as the return value, and Java's frame then
			// owns it.
			return JNIEnv.NewString (__this.ApiKey);
		}

		/// <summary>
		/// Method ID for getApiKey on the exact-type path only. The nonvirtual branch looks up its
		/// own ID from ThresholdClass.
		/// </summary>
		static IntPtr id_getApiKey;
		/// <summary>
		/// Read-only wrapper over getApiKey(). The returned java.lang.String is copied into a
		/// managed string, and TransferLocalRef releases its local reference.
		/// </summary>
		public virtual string ApiKey {
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				if (id_getApiKey == IntPtr.Zero)
					id_getApiKey = JNIEnv.GetMethodID (class_ref, "getApiKey", "()Ljava/lang/String;");
				// For a subclass, a virtual call would reach the subclass's Java wrapper, which
				// calls back into the managed override through n_GetApiKey. An override that calls
				// base.ApiKey would then recurse without end, so the call is made nonvirtual on
				// ThresholdClass to run Java's own getApiKey.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApiKey), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApiKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate behind the getContext override path, kept alive by this static field.
		/// </summary>
		static Delegate cb_getContext;
		/// <summary>
		/// Connector named by the Register attribute on Context; it builds the wrapped delegate
		/// only on first request.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Java-to-managed entry for getContext. The managed peer is found without taking ownership
		/// of the Java this, and the Context override runs through virtual dispatch.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the Java object behind the
			// returned Context, or zero when the override returns null, which Java receives as
			// null.
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		/// <summary>
		/// Method ID for getContext, cached on first read of Context.
		/// </summary>
		static IntPtr id_getContext;
		/// <summary>
		/// The result is wrapped as an Android Context. GetObject reuses an existing managed peer
		/// for that Java object if there is one, and TransferLocalRef releases the call's local
		/// reference either way.
		/// </summary>
		public virtual Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// Same threshold test as ApiKey: virtual for exact instances, and nonvirtual on
				// ThresholdClass for subclasses, so Java's getContext runs instead of the
				// override.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getter half of CurrentMapLayer. The setter has its own delegate below,
		/// because Java sees two separate methods.
		/// </summary>
		static Delegate cb_getCurrentMapLayer;
		/// <summary>
		/// Connector for getCurrentMapLayer, registered only when a managed subclass overrides the
		/// getter.
		/// </summary>
		static Delegate GetGetCurrentMapLayerHandler ()
		{
			if (cb_getCurrentMapLayer == null)
				cb_getCurrentMapLayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentMapLayer);
			return cb_getCurrentMapLayer;
		}

		/// <summary>
		/// Java-to-managed entry for getCurrentMapLayer on subclass instances.
		/// </summary>
		static IntPtr n_GetCurrentMapLayer (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null layer from the override becomes a zero handle, which Java reads as null.
			return JNIEnv.ToLocalJniHandle (__this.CurrentMapLayer);
		}

		/// <summary>
		/// Delegate for setCurrentMapLayer(MapLayer), with three pointer arguments: environment,
		/// this and the layer.
		/// </summary>
		static Delegate cb_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_;
		/// <summary>
		/// Connector named by the setter's Register attribute.
		/// </summary>
		static Delegate GetSetCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_Handler ()
		{
			if (cb_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_ == null)
				cb_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_);
			return cb_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_;
		}

		/// <summary>
		/// Java-to-managed entry for setCurrentMapLayer. native_p0 is the layer Java passed in.
		/// </summary>
		static void n_SetCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The layer reference is borrowed from the Java caller, hence DoNotTransfer; any
			// wrapper created here keeps its own reference.
			RU.Yandex.Garsatia.Map.MapLayer p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property dispatches virtually, so a managed override of the
			// setter receives the layer.
			__this.CurrentMapLayer = p0;
		}

		/// <summary>
		/// Getter and setter IDs are cached independently, so using only one accessor never
		/// resolves the other.
		/// </summary>
		static IntPtr id_getCurrentMapLayer;
		static IntPtr id_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_;
		/// <summary>
		/// Read-write wrapper over getCurrentMapLayer() and setCurrentMapLayer(MapLayer). Each
		/// accessor carries its own Register attribute and connector.
		/// </summary>
		public virtual unsafe RU.Yandex.Garsatia.Map.MapLayer CurrentMapLayer {
			[Register ("getCurrentMapLayer", "()Lru/yandex/garsatia/map/MapLayer;", "GetGetCurrentMapLayerHandler")]
			get {
				if (id_getCurrentMapLayer == IntPtr.Zero)
					id_getCurrentMapLayer = JNIEnv.GetMethodID (class_ref, "getCurrentMapLayer", "()Lru/yandex/garsatia/map/MapLayer;");
				// The returned Java object is wrapped as a MapLayer, reusing an existing peer if
				// there is one; TransferLocalRef releases the call's reference.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallObjectMethod (Handle, id_getCurrentMapLayer), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentMapLayer", "()Lru/yandex/garsatia/map/MapLayer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter registration: the descriptor takes one MapLayer and returns void, matching
			// the one-slot argument array below.
			[Register ("setCurrentMapLayer", "(Lru/yandex/garsatia/map/MapLayer;)V", "GetSetCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_Handler")]
			set {
				// Resolved lazily like the getter, but into its own static field.
				if (id_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_ == IntPtr.Zero)
					id_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_ = JNIEnv.GetMethodID (class_ref, "setCurrentMapLayer", "(Lru/yandex/garsatia/map/MapLayer;)V");
				// One slot holding the layer's Java reference. A null value becomes a null
				// reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// For a subclass, the nonvirtual call runs Java's setCurrentMapLayer, so an
				// override calling base does not re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCurrentMapLayer_Lru_yandex_garsatia_map_MapLayer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentMapLayer", "(Lru/yandex/garsatia/map/MapLayer;)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for the getDownloader override path.
		/// </summary>
		static Delegate cb_getDownloader;
		static Delegate GetGetDownloaderHandler ()
		{
			if (cb_getDownloader == null)
				cb_getDownloader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDownloader);
			return cb_getDownloader;
		}

		/// <summary>
		/// Java-to-managed entry for getDownloader: it resolves the peer, calls the Downloader
		/// property virtually and returns a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetDownloader (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Downloader from an override becomes a zero handle for Java.
			return JNIEnv.ToLocalJniHandle (__this.Downloader);
		}

		/// <summary>
		/// Method ID for getDownloader, cached on first use.
		/// </summary>
		static IntPtr id_getDownloader;
		/// <summary>
		/// Read-only wrapper over getDownloader(). The result is a managed Downloader wrapper
		/// around the returned Java object.
		/// </summary>
		public virtual RU.Yandex.Garsatia.Net.Downloader Downloader {
			[Register ("getDownloader", "()Lru/yandex/garsatia/net/Downloader;", "GetGetDownloaderHandler")]
			get {
				if (id_getDownloader == IntPtr.Zero)
					id_getDownloader = JNIEnv.GetMethodID (class_ref, "getDownloader", "()Lru/yandex/garsatia/net/Downloader;");
				// Virtual for exact instances, nonvirtual on ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Net.Downloader> (JNIEnv.CallObjectMethod (Handle, id_getDownloader), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Net.Downloader> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDownloader", "()Lru/yandex/garsatia/net/Downloader;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for isEnabled. Its signature returns bool, so no reference conversion is
		/// involved.
		/// </summary>
		static Delegate cb_isEnabled;
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Java-to-managed entry for isEnabled. The bool from the managed override is returned to
		/// Java as a JNI boolean.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override of the getter decides the value Java sees.
			return __this.Enabled;
		}

		/// <summary>
		/// Delegate for setEnabled(boolean), marked _Z after the JNI boolean code.
		/// </summary>
		static Delegate cb_setEnabled_Z;
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setEnabled; p0 arrives already converted from the JNI boolean.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The assignment goes through the virtual setter, so an override receives the value.
			__this.Enabled = p0;
		}

		/// <summary>
		/// Separate cached IDs for isEnabled and setEnabled.
		/// </summary>
		static IntPtr id_isEnabled;
		static IntPtr id_setEnabled_Z;
		/// <summary>
		/// Read-write wrapper over isEnabled() and setEnabled(boolean). Values are plain JNI
		/// booleans, so there are no references to manage.
		/// </summary>
		public virtual unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				// CallBooleanMethod returns the Java boolean directly; for subclasses the
				// nonvirtual form runs Java's own isEnabled.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
			}
			// Setter registration with descriptor (Z)V: one boolean in, nothing out.
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				// One slot holding the boolean value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same threshold split as the getter: virtual for exact instances, nonvirtual on
				// ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for isHDMode, the getter half of HDMode.
		/// </summary>
		static Delegate cb_isHDMode;
		static Delegate GetIsHDModeHandler ()
		{
			if (cb_isHDMode == null)
				cb_isHDMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHDMode);
			return cb_isHDMode;
		}

		/// <summary>
		/// Java-to-managed entry for isHDMode; it returns the managed property's bool to Java.
		/// </summary>
		static bool n_IsHDMode (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HDMode;
		}

		/// <summary>
		/// Delegate for setHDMode(boolean).
		/// </summary>
		static Delegate cb_setHDMode_Z;
		static Delegate GetSetHDMode_ZHandler ()
		{
			if (cb_setHDMode_Z == null)
				cb_setHDMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHDMode_Z);
			return cb_setHDMode_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setHDMode, which assigns through the virtual setter.
		/// </summary>
		static void n_SetHDMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HDMode = p0;
		}

		/// <summary>
		/// Getter and setter IDs for HDMode, each resolved on its own first use.
		/// </summary>
		static IntPtr id_isHDMode;
		static IntPtr id_setHDMode_Z;
		/// <summary>
		/// Read-write wrapper over isHDMode() and setHDMode(boolean), using the same boolean
		/// pattern as Enabled.
		/// </summary>
		public virtual unsafe bool HDMode {
			[Register ("isHDMode", "()Z", "GetIsHDModeHandler")]
			get {
				if (id_isHDMode == IntPtr.Zero)
					id_isHDMode = JNIEnv.GetMethodID (class_ref, "isHDMode", "()Z");
				// For subclasses, the nonvirtual call reaches Java's isHDMode rather than the
				// managed override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isHDMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHDMode", "()Z"));
			}
			// Setter registration for setHDMode with descriptor (Z)V.
			[Register ("setHDMode", "(Z)V", "GetSetHDMode_ZHandler")]
			set {
				if (id_setHDMode_Z == IntPtr.Zero)
					id_setHDMode_Z = JNIEnv.GetMethodID (class_ref, "setHDMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The boolean goes into the single argument slot before either call path runs.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setHDMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHDMode", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for getHeight; it returns an int, so it has the Func&lt;IntPtr, IntPtr, int&gt;
		/// shape.
		/// </summary>
		static Delegate cb_getHeight;
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Java-to-managed entry for getHeight; the int from the override goes straight back to
		/// Java.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a subclass's Height override supply the value.
			return __this.Height;
		}

		/// <summary>
		/// Method ID for getHeight, cached on first read.
		/// </summary>
		static IntPtr id_getHeight;
		/// <summary>
		/// Read-only wrapper over getHeight(). The JNI int maps directly to a C# int.
		/// </summary>
		public virtual int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
				// CallIntMethod for exact instances, and CallNonvirtualIntMethod on ThresholdClass
				// for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeight", "()I"));
			}
		}

		/// <summary>
		/// Delegate for isJamsVisible.
		/// </summary>
		static Delegate cb_isJamsVisible;
		static Delegate GetIsJamsVisibleHandler ()
		{
			if (cb_isJamsVisible == null)
				cb_isJamsVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsJamsVisible);
			return cb_isJamsVisible;
		}

		/// <summary>
		/// Java-to-managed entry for isJamsVisible, which returns the managed bool.
		/// </summary>
		static bool n_IsJamsVisible (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.JamsVisible;
		}

		/// <summary>
		/// Delegate for setJamsVisible(boolean).
		/// </summary>
		static Delegate cb_setJamsVisible_Z;
		static Delegate GetSetJamsVisible_ZHandler ()
		{
			if (cb_setJamsVisible_Z == null)
				cb_setJamsVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetJamsVisible_Z);
			return cb_setJamsVisible_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setJamsVisible, which assigns through the virtual setter.
		/// </summary>
		static void n_SetJamsVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JamsVisible = p0;
		}

		/// <summary>
		/// Separate cached IDs for isJamsVisible and setJamsVisible.
		/// </summary>
		static IntPtr id_isJamsVisible;
		static IntPtr id_setJamsVisible_Z;
		/// <summary>
		/// Read-write wrapper over isJamsVisible() and setJamsVisible(boolean), using the same
		/// pattern as Enabled and HDMode.
		/// </summary>
		public virtual unsafe bool JamsVisible {
			[Register ("isJamsVisible", "()Z", "GetIsJamsVisibleHandler")]
			get {
				if (id_isJamsVisible == IntPtr.Zero)
					id_isJamsVisible = JNIEnv.GetMethodID (class_ref, "isJamsVisible", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isJamsVisible);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isJamsVisible", "()Z"));
			}
			// Setter registration: one boolean in, void out.
			[Register ("setJamsVisible", "(Z)V", "GetSetJamsVisible_ZHandler")]
			set {
				if (id_setJamsVisible_Z == IntPtr.Zero)
					id_setJamsVisible_Z = JNIEnv.GetMethodID (class_ref, "setJamsVisible", "(Z)V");
				// One slot for the boolean; a stack array suffices because the JNI call copies its
				// arguments before returning.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setJamsVisible_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setJamsVisible", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for getListMapLayer, which returns a java.util.List.
		/// </summary>
		static Delegate cb_getListMapLayer;
		static Delegate GetGetListMapLayerHandler ()
		{
			if (cb_getListMapLayer == null)
				cb_getListMapLayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListMapLayer);
			return cb_getListMapLayer;
		}

		/// <summary>
		/// Java-to-managed entry for getListMapLayer.
		/// </summary>
		static IntPtr n_GetListMapLayer (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the managed IList returned by the override into a
			// local Java list reference for Java to receive.
			return JavaList.ToLocalJniHandle (__this.ListMapLayer);
		}

		/// <summary>
		/// Method ID for getListMapLayer, cached on first use.
		/// </summary>
		static IntPtr id_getListMapLayer;
		/// <summary>
		/// Read-only wrapper over getListMapLayer(). Unlike MapLayers, it calls a Java method, so
		/// Java code runs and a subclass override can supply the list.
		/// </summary>
		public virtual IList ListMapLayer {
			[Register ("getListMapLayer", "()Ljava/util/List;", "GetGetListMapLayerHandler")]
			get {
				if (id_getListMapLayer == IntPtr.Zero)
					id_getListMapLayer = JNIEnv.GetMethodID (class_ref, "getListMapLayer", "()Ljava/util/List;");
				// JavaList.FromJniHandle wraps the returned Java list without copying, and
				// TransferLocalRef hands the local reference to that wrapper.
				if (GetType () == ThresholdType)
					return JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getListMapLayer), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getListMapLayer", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getMapCenter.
		/// </summary>
		static Delegate cb_getMapCenter;
		static Delegate GetGetMapCenterHandler ()
		{
			if (cb_getMapCenter == null)
				cb_getMapCenter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapCenter);
			return cb_getMapCenter;
		}

		/// <summary>
		/// Java-to-managed entry for getMapCenter: it resolves the peer, reads MapCenter virtually
		/// and returns a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetMapCenter (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapCenter);
		}

		/// <summary>
		/// Method ID for getMapCenter, cached on first use.
		/// </summary>
		static IntPtr id_getMapCenter;
		/// <summary>
		/// Read-only wrapper over getMapCenter(), returning a GeoPoint wrapper around the Java
		/// object the call returns.
		/// </summary>
		public virtual RU.Yandex.Garsatia.Utils.GeoPoint MapCenter {
			[Register ("getMapCenter", "()Lru/yandex/garsatia/utils/GeoPoint;", "GetGetMapCenterHandler")]
			get {
				if (id_getMapCenter == IntPtr.Zero)
					id_getMapCenter = JNIEnv.GetMethodID (class_ref, "getMapCenter", "()Lru/yandex/garsatia/utils/GeoPoint;");
				// Virtual for exact instances, nonvirtual on ThresholdClass for subclasses, as in
				// every getter here.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallObjectMethod (Handle, id_getMapCenter), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapCenter", "()Lru/yandex/garsatia/utils/GeoPoint;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getMapModel.
		/// </summary>
		static Delegate cb_getMapModel;
		static Delegate GetGetMapModelHandler ()
		{
			if (cb_getMapModel == null)
				cb_getMapModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapModel);
			return cb_getMapModel;
		}

		/// <summary>
		/// Java-to-managed entry for getMapModel, which hands back a local reference to the
		/// override's result.
		/// </summary>
		static IntPtr n_GetMapModel (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapModel);
		}

		/// <summary>
		/// Method ID for getMapModel, cached on first use.
		/// </summary>
		static IntPtr id_getMapModel;
		/// <summary>
		/// Read-only wrapper over getMapModel(). The result is wrapped as the managed MapModel
		/// type, reusing an existing peer where one exists.
		/// </summary>
		public virtual RU.Yandex.Garsatia.MapModel MapModel {
			[Register ("getMapModel", "()Lru/yandex/garsatia/MapModel;", "GetGetMapModelHandler")]
			get {
				if (id_getMapModel == IntPtr.Zero)
					id_getMapModel = JNIEnv.GetMethodID (class_ref, "getMapModel", "()Lru/yandex/garsatia/MapModel;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.MapModel> (JNIEnv.CallObjectMethod (Handle, id_getMapModel), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.MapModel> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapModel", "()Lru/yandex/garsatia/MapModel;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getMapView.
		/// </summary>
		static Delegate cb_getMapView;
		static Delegate GetGetMapViewHandler ()
		{
			if (cb_getMapView == null)
				cb_getMapView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapView);
			return cb_getMapView;
		}

		/// <summary>
		/// Java-to-managed entry for getMapView; a null View from the override becomes a zero
		/// handle.
		/// </summary>
		static IntPtr n_GetMapView (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapView);
		}

		static IntPtr id_getMapView;
		/// <summary>
		/// Read-only wrapper over getMapView(). The descriptor's return type is android.view.View,
		/// so the result is typed as View.
		/// </summary>
		public virtual Android.Views.View MapView {
			[Register ("getMapView", "()Landroid/view/View;", "GetGetMapViewHandler")]
			get {
				if (id_getMapView == IntPtr.Zero)
					id_getMapView = JNIEnv.GetMethodID (class_ref, "getMapView", "()Landroid/view/View;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getMapView), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapView", "()Landroid/view/View;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for isNightMode.
		/// </summary>
		static Delegate cb_isNightMode;
		static Delegate GetIsNightModeHandler ()
		{
			if (cb_isNightMode == null)
				cb_isNightMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNightMode);
			return cb_isNightMode;
		}

		/// <summary>
		/// Java-to-managed entry for isNightMode, which returns the managed bool.
		/// </summary>
		static bool n_IsNightMode (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NightMode;
		}

		/// <summary>
		/// Delegate for setNightMode(boolean).
		/// </summary>
		static Delegate cb_setNightMode_Z;
		static Delegate GetSetNightMode_ZHandler ()
		{
			if (cb_setNightMode_Z == null)
				cb_setNightMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNightMode_Z);
			return cb_setNightMode_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setNightMode, which assigns through the virtual setter.
		/// </summary>
		static void n_SetNightMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NightMode = p0;
		}

		/// <summary>
		/// Cached IDs for isNightMode and setNightMode, resolved independently.
		/// </summary>
		static IntPtr id_isNightMode;
		static IntPtr id_setNightMode_Z;
		/// <summary>
		/// Read-write wrapper over isNightMode() and setNightMode(boolean), using the same boolean
		/// pattern as the other flags.
		/// </summary>
		public virtual unsafe bool NightMode {
			[Register ("isNightMode", "()Z", "GetIsNightModeHandler")]
			get {
				if (id_isNightMode == IntPtr.Zero)
					id_isNightMode = JNIEnv.GetMethodID (class_ref, "isNightMode", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isNightMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNightMode", "()Z"));
			}
			// Setter registration for setNightMode, descriptor (Z)V.
			[Register ("setNightMode", "(Z)V", "GetSetNightMode_ZHandler")]
			set {
				if (id_setNightMode_Z == IntPtr.Zero)
					id_setNightMode_Z = JNIEnv.GetMethodID (class_ref, "setNightMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setNightMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNightMode", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for getOverlayManager.
		/// </summary>
		static Delegate cb_getOverlayManager;
		static Delegate GetGetOverlayManagerHandler ()
		{
			if (cb_getOverlayManager == null)
				cb_getOverlayManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlayManager);
			return cb_getOverlayManager;
		}

		/// <summary>
		/// Java-to-managed entry for getOverlayManager, which returns a local reference to the
		/// override's result.
		/// </summary>
		static IntPtr n_GetOverlayManager (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverlayManager);
		}

		static IntPtr id_getOverlayManager;
		/// <summary>
		/// Read-only wrapper over getOverlayManager(), wrapping the returned Java object as an
		/// OverlayManager.
		/// </summary>
		public virtual RU.Yandex.Garsatia.OverlayManager OverlayManager {
			[Register ("getOverlayManager", "()Lru/yandex/garsatia/OverlayManager;", "GetGetOverlayManagerHandler")]
			get {
				if (id_getOverlayManager == IntPtr.Zero)
					id_getOverlayManager = JNIEnv.GetMethodID (class_ref, "getOverlayManager", "()Lru/yandex/garsatia/OverlayManager;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.OverlayManager> (JNIEnv.CallObjectMethod (Handle, id_getOverlayManager), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.OverlayManager> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlayManager", "()Lru/yandex/garsatia/OverlayManager;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getParentViewGroup.
		/// </summary>
		static Delegate cb_getParentViewGroup;
		static Delegate GetGetParentViewGroupHandler ()
		{
			if (cb_getParentViewGroup == null)
				cb_getParentViewGroup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParentViewGroup);
			return cb_getParentViewGroup;
		}

		/// <summary>
		/// Java-to-managed entry for getParentViewGroup; null from the override reaches Java as
		/// null.
		/// </summary>
		static IntPtr n_GetParentViewGroup (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ParentViewGroup);
		}

		static IntPtr id_getParentViewGroup;
		/// <summary>
		/// Read-only wrapper over getParentViewGroup(), typed as an Android ViewGroup.
		/// </summary>
		public virtual Android.Views.ViewGroup ParentViewGroup {
			[Register ("getParentViewGroup", "()Landroid/view/ViewGroup;", "GetGetParentViewGroupHandler")]
			get {
				if (id_getParentViewGroup == IntPtr.Zero)
					id_getParentViewGroup = JNIEnv.GetMethodID (class_ref, "getParentViewGroup", "()Landroid/view/ViewGroup;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Android.Views.ViewGroup> (JNIEnv.CallObjectMethod (Handle, id_getParentViewGroup), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Android.Views.ViewGroup> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParentViewGroup", "()Landroid/view/ViewGroup;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getServiceMapLayer.
		/// </summary>
		static Delegate cb_getServiceMapLayer;
		static Delegate GetGetServiceMapLayerHandler ()
		{
			if (cb_getServiceMapLayer == null)
				cb_getServiceMapLayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceMapLayer);
			return cb_getServiceMapLayer;
		}

		/// <summary>
		/// Java-to-managed entry for getServiceMapLayer.
		/// </summary>
		static IntPtr n_GetServiceMapLayer (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ServiceMapLayer);
		}

		static IntPtr id_getServiceMapLayer;
		/// <summary>
		/// Read-only wrapper over getServiceMapLayer(). It returns a MapLayer like CurrentMapLayer
		/// but calls a different Java method and has no setter.
		/// </summary>
		public virtual RU.Yandex.Garsatia.Map.MapLayer ServiceMapLayer {
			[Register ("getServiceMapLayer", "()Lru/yandex/garsatia/map/MapLayer;", "GetGetServiceMapLayerHandler")]
			get {
				if (id_getServiceMapLayer == IntPtr.Zero)
					id_getServiceMapLayer = JNIEnv.GetMethodID (class_ref, "getServiceMapLayer", "()Lru/yandex/garsatia/map/MapLayer;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallObjectMethod (Handle, id_getServiceMapLayer), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServiceMapLayer", "()Lru/yandex/garsatia/map/MapLayer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getStartupController.
		/// </summary>
		static Delegate cb_getStartupController;
		static Delegate GetGetStartupControllerHandler ()
		{
			if (cb_getStartupController == null)
				cb_getStartupController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartupController);
			return cb_getStartupController;
		}

		/// <summary>
		/// Java-to-managed entry for getStartupController.
		/// </summary>
		static IntPtr n_GetStartupController (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartupController);
		}

		static IntPtr id_getStartupController;
		/// <summary>
		/// Read-only wrapper over getStartupController(), wrapping the result as StartupController.
		/// </summary>
		public virtual RU.Yandex.Garsatia.StartupController StartupController {
			[Register ("getStartupController", "()Lru/yandex/garsatia/StartupController;", "GetGetStartupControllerHandler")]
			get {
				if (id_getStartupController == IntPtr.Zero)
					id_getStartupController = JNIEnv.GetMethodID (class_ref, "getStartupController", "()Lru/yandex/garsatia/StartupController;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.StartupController> (JNIEnv.CallObjectMethod (Handle, id_getStartupController), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.StartupController> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartupController", "()Lru/yandex/garsatia/StartupController;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getTiledSurface.
		/// </summary>
		static Delegate cb_getTiledSurface;
		static Delegate GetGetTiledSurfaceHandler ()
		{
			if (cb_getTiledSurface == null)
				cb_getTiledSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTiledSurface);
			return cb_getTiledSurface;
		}

		/// <summary>
		/// Java-to-managed entry for getTiledSurface.
		/// </summary>
		static IntPtr n_GetTiledSurface (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TiledSurface);
		}

		static IntPtr id_getTiledSurface;
		/// <summary>
		/// Read-only wrapper over getTiledSurface(), wrapping the result as TiledSurface.
		/// </summary>
		public virtual RU.Yandex.Garsatia.Map.TiledSurface TiledSurface {
			[Register ("getTiledSurface", "()Lru/yandex/garsatia/map/TiledSurface;", "GetGetTiledSurfaceHandler")]
			get {
				if (id_getTiledSurface == IntPtr.Zero)
					id_getTiledSurface = JNIEnv.GetMethodID (class_ref, "getTiledSurface", "()Lru/yandex/garsatia/map/TiledSurface;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.TiledSurface> (JNIEnv.CallObjectMethod (Handle, id_getTiledSurface), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.TiledSurface> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTiledSurface", "()Lru/yandex/garsatia/map/TiledSurface;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getViewport.
		/// </summary>
		static Delegate cb_getViewport;
		static Delegate GetGetViewportHandler ()
		{
			if (cb_getViewport == null)
				cb_getViewport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetViewport);
			return cb_getViewport;
		}

		/// <summary>
		/// Java-to-managed entry for getViewport; it returns a local reference to the Rect the
		/// override supplies.
		/// </summary>
		static IntPtr n_GetViewport (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Viewport);
		}

		static IntPtr id_getViewport;
		/// <summary>
		/// Read-only wrapper over getViewport(). The managed Rect refers to the returned Java
		/// object itself, so changing it changes that object.
		/// </summary>
		public virtual Android.Graphics.Rect Viewport {
			[Register ("getViewport", "()Landroid/graphics/Rect;", "GetGetViewportHandler")]
			get {
				if (id_getViewport == IntPtr.Zero)
					id_getViewport = JNIEnv.GetMethodID (class_ref, "getViewport", "()Landroid/graphics/Rect;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Android.Graphics.Rect> (JNIEnv.CallObjectMethod (Handle, id_getViewport), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewport", "()Landroid/graphics/Rect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getWidth, returning an int like getHeight.
		/// </summary>
		static Delegate cb_getWidth;
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Java-to-managed entry for getWidth; the int goes straight back to Java.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

		static IntPtr id_getWidth;
		/// <summary>
		/// Read-only wrapper over getWidth(), using CallIntMethod with no reference handling.
		/// </summary>
		public virtual int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidth", "()I"));
			}
		}

		/// <summary>
		/// Delegate for getZoomCurrent, which returns a float.
		/// </summary>
		static Delegate cb_getZoomCurrent;
		static Delegate GetGetZoomCurrentHandler ()
		{
			if (cb_getZoomCurrent == null)
				cb_getZoomCurrent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetZoomCurrent);
			return cb_getZoomCurrent;
		}

		/// <summary>
		/// Java-to-managed entry for getZoomCurrent, which returns the managed float.
		/// </summary>
		static float n_GetZoomCurrent (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomCurrent;
		}

		/// <summary>
		/// Delegate for setZoomCurrent(float), marked _F after the JNI float code.
		/// </summary>
		static Delegate cb_setZoomCurrent_F;
		static Delegate GetSetZoomCurrent_FHandler ()
		{
			if (cb_setZoomCurrent_F == null)
				cb_setZoomCurrent_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetZoomCurrent_F);
			return cb_setZoomCurrent_F;
		}

		/// <summary>
		/// Java-to-managed entry for setZoomCurrent; p0 arrives as a float and is assigned through
		/// the virtual setter.
		/// </summary>
		static void n_SetZoomCurrent_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomCurrent = p0;
		}

		/// <summary>
		/// Separate cached IDs for getZoomCurrent and setZoomCurrent.
		/// </summary>
		static IntPtr id_getZoomCurrent;
		static IntPtr id_setZoomCurrent_F;
		/// <summary>
		/// Read-write wrapper over getZoomCurrent() and setZoomCurrent(float). The value crosses
		/// JNI as a 32-bit float with no conversion.
		/// </summary>
		public virtual unsafe float ZoomCurrent {
			[Register ("getZoomCurrent", "()F", "GetGetZoomCurrentHandler")]
			get {
				if (id_getZoomCurrent == IntPtr.Zero)
					id_getZoomCurrent = JNIEnv.GetMethodID (class_ref, "getZoomCurrent", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getZoomCurrent);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoomCurrent", "()F"));
			}
			// Setter registration for setZoomCurrent, descriptor (F)V.
			[Register ("setZoomCurrent", "(F)V", "GetSetZoomCurrent_FHandler")]
			set {
				if (id_setZoomCurrent_F == IntPtr.Zero)
					id_setZoomCurrent_F = JNIEnv.GetMethodID (class_ref, "setZoomCurrent", "(F)V");
				// JValue(float) fills the float member of the slot, matching the F in the
				// descriptor; a slot of a different width would not match the signature JNI
				// expects.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setZoomCurrent_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setZoomCurrent", "(F)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for addMapListener, which takes one listener reference.
		/// </summary>
		static Delegate cb_addMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		static Delegate GetAddMapListener_Lru_yandex_garsatia_map_OnMapListener_Handler ()
		{
			if (cb_addMapListener_Lru_yandex_garsatia_map_OnMapListener_ == null)
				cb_addMapListener_Lru_yandex_garsatia_map_OnMapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMapListener_Lru_yandex_garsatia_map_OnMapListener_);
			return cb_addMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		}

		/// <summary>
		/// Java-to-managed entry for addMapListener on subclass instances.
		/// </summary>
		static void n_AddMapListener_Lru_yandex_garsatia_map_OnMapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java listener as the managed interface IOnMapListener. If it has no
			// managed peer, GetObject wraps it in an invoker that forwards calls back to Java.
			RU.Yandex.Garsatia.Map.IOnMapListener p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.IOnMapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddMapListener (p0);
		}

		/// <summary>
		/// Method ID for addMapListener, cached on first use.
		/// </summary>
		static IntPtr id_addMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		/// <summary>
		/// Passes the listener's Java reference to addMapListener. The Map event uses this method
		/// as its register step.
		/// </summary>
		[Register ("addMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V", "GetAddMapListener_Lru_yandex_garsatia_map_OnMapListener_Handler")]
		public virtual unsafe void AddMapListener (RU.Yandex.Garsatia.Map.IOnMapListener p0)
		{
			if (id_addMapListener_Lru_yandex_garsatia_map_OnMapListener_ == IntPtr.Zero)
				id_addMapListener_Lru_yandex_garsatia_map_OnMapListener_ = JNIEnv.GetMethodID (class_ref, "addMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V");
			// One slot holding the listener's handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual for exact instances, nonvirtual on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addMapListener_Lru_yandex_garsatia_map_OnMapListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for get23Point, which takes one ScreenPoint and returns one object.
		/// </summary>
		static Delegate cb_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_;
		static Delegate GetGet23Point_Lru_yandex_garsatia_utils_ScreenPoint_Handler ()
		{
			if (cb_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_ == null)
				cb_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get23Point_Lru_yandex_garsatia_utils_ScreenPoint_);
			return cb_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for get23Point: it resolves both the peer and the ScreenPoint
		/// argument, then returns a local reference to the managed result.
		/// </summary>
		static IntPtr n_Get23Point_Lru_yandex_garsatia_utils_ScreenPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ScreenPoint reference is borrowed from the Java caller, hence DoNotTransfer.
			RU.Yandex.Garsatia.Utils.ScreenPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get23Point (p0));
		}

		/// <summary>
		/// Method ID for get23Point, cached on first use.
		/// </summary>
		static IntPtr id_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_;
		/// <summary>
		/// Wrapper over get23Point(ScreenPoint). The result is wrapped as a Point.
		/// </summary>
		[Register ("get23Point", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/Point;", "GetGet23Point_Lru_yandex_garsatia_utils_ScreenPoint_Handler")]
		public virtual unsafe RU.Yandex.Garsatia.Utils.Point Get23Point (RU.Yandex.Garsatia.Utils.ScreenPoint p0)
		{
			if (id_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_ == IntPtr.Zero)
				id_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_ = JNIEnv.GetMethodID (class_ref, "get23Point", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/Point;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// __ret holds the wrapped result so both branches share one return.
			RU.Yandex.Garsatia.Utils.Point __ret;
			// TransferLocalRef in both branches releases the returned local reference once the
			// Point wrapper exists.
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallObjectMethod (Handle, id_get23Point_Lru_yandex_garsatia_utils_ScreenPoint_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get23Point", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/Point;"), __args), JniHandleOwnership.TransferLocalRef);
			// The stack argument array is no longer needed here; the result wrapper does not
			// depend on it.
			return __ret;
		}

		/// <summary>
		/// Delegate for getGeoPoint(ScreenPoint).
		/// </summary>
		static Delegate cb_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
		static Delegate GetGetGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_Handler ()
		{
			if (cb_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_ == null)
				cb_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_);
			return cb_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for getGeoPoint, the same shape as the get23Point callback.
		/// </summary>
		static IntPtr n_GetGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.ScreenPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetGeoPoint (p0));
		}

		/// <summary>
		/// Method ID for getGeoPoint with a ScreenPoint argument, cached on first use.
		/// </summary>
		static IntPtr id_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_;
		/// <summary>
		/// Wrapper over getGeoPoint(ScreenPoint), returning the Java result as a GeoPoint.
		/// </summary>
		[Register ("getGeoPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/GeoPoint;", "GetGetGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_Handler")]
		public virtual unsafe RU.Yandex.Garsatia.Utils.GeoPoint GetGeoPoint (RU.Yandex.Garsatia.Utils.ScreenPoint p0)
		{
			if (id_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_ == IntPtr.Zero)
				id_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_ = JNIEnv.GetMethodID (class_ref, "getGeoPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/GeoPoint;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same single-return structure as Get23Point.
			RU.Yandex.Garsatia.Utils.GeoPoint __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallObjectMethod (Handle, id_getGeoPoint_Lru_yandex_garsatia_utils_ScreenPoint_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeoPoint", "(Lru/yandex/garsatia/utils/ScreenPoint;)Lru/yandex/garsatia/utils/GeoPoint;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for getMapLayerByLayerId(int); the int is passed by value with no reference
		/// handling.
		/// </summary>
		static Delegate cb_getMapLayerByLayerId_I;
		static Delegate GetGetMapLayerByLayerId_IHandler ()
		{
			if (cb_getMapLayerByLayerId_I == null)
				cb_getMapLayerByLayerId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMapLayerByLayerId_I);
			return cb_getMapLayerByLayerId_I;
		}

		/// <summary>
		/// Java-to-managed entry for getMapLayerByLayerId; p0 is the JNI int passed straight
		/// through.
		/// </summary>
		static IntPtr n_GetMapLayerByLayerId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetMapLayerByLayerId (p0));
		}

		/// <summary>
		/// Method ID for getMapLayerByLayerId, cached on first use.
		/// </summary>
		static IntPtr id_getMapLayerByLayerId_I;
		/// <summary>
		/// Wrapper over getMapLayerByLayerId(int), returning the Java result as a MapLayer.
		/// </summary>
		[Register ("getMapLayerByLayerId", "(I)Lru/yandex/garsatia/map/MapLayer;", "GetGetMapLayerByLayerId_IHandler")]
		public virtual unsafe RU.Yandex.Garsatia.Map.MapLayer GetMapLayerByLayerId (int p0)
		{
			if (id_getMapLayerByLayerId_I == IntPtr.Zero)
				id_getMapLayerByLayerId_I = JNIEnv.GetMethodID (class_ref, "getMapLayerByLayerId", "(I)Lru/yandex/garsatia/map/MapLayer;");
			// One int slot. For p0 = 3, the Java method receives 3 unchanged, because JValue(int)
			// stores the value directly.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallObjectMethod (Handle, id_getMapLayerByLayerId_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapLayerByLayerId", "(I)Lru/yandex/garsatia/map/MapLayer;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for getMapLayerByLayerRequestName(String).
		/// </summary>
		static Delegate cb_getMapLayerByLayerRequestName_Ljava_lang_String_;
		static Delegate GetGetMapLayerByLayerRequestName_Ljava_lang_String_Handler ()
		{
			if (cb_getMapLayerByLayerRequestName_Ljava_lang_String_ == null)
				cb_getMapLayerByLayerRequestName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMapLayerByLayerRequestName_Ljava_lang_String_);
			return cb_getMapLayerByLayerRequestName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for getMapLayerByLayerRequestName.
		/// </summary>
		static IntPtr n_GetMapLayerByLayerRequestName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string. DoNotTransfer leaves its reference
			// with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetMapLayerByLayerRequestName (p0));
		}

		/// <summary>
		/// Method ID for getMapLayerByLayerRequestName, cached on first use.
		/// </summary>
		static IntPtr id_getMapLayerByLayerRequestName_Ljava_lang_String_;
		/// <summary>
		/// Wrapper over getMapLayerByLayerRequestName(String). The managed string is copied into a
		/// new Java string for the call.
		/// </summary>
		[Register ("getMapLayerByLayerRequestName", "(Ljava/lang/String;)Lru/yandex/garsatia/map/MapLayer;", "GetGetMapLayerByLayerRequestName_Ljava_lang_String_Handler")]
		public virtual unsafe RU.Yandex.Garsatia.Map.MapLayer GetMapLayerByLayerRequestName (string p0)
		{
			if (id_getMapLayerByLayerRequestName_Ljava_lang_String_ == IntPtr.Zero)
				id_getMapLayerByLayerRequestName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getMapLayerByLayerRequestName", "(Ljava/lang/String;)Lru/yandex/garsatia/map/MapLayer;");
			// NewString creates a local reference that this method owns; it must be freed
			// whichever branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try keeps the return inside, so the finally block frees the string reference
			// after the result is wrapped, and also when the call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				RU.Yandex.Garsatia.Map.MapLayer __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallObjectMethod (Handle, id_getMapLayerByLayerRequestName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.MapLayer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapLayerByLayerRequestName", "(Ljava/lang/String;)Lru/yandex/garsatia/map/MapLayer;"), __args), JniHandleOwnership.TransferLocalRef);
				// The result wrapper was created under TransferLocalRef, so it does not depend on
				// native_p0 staying alive.
				return __ret;
			} finally {
				// Frees the Java string passed as the argument; the returned MapLayer keeps its
				// own reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the getScreenPoint overload that takes a GeoPoint.
		/// </summary>
		static Delegate cb_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		static Delegate GetGetScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_Handler ()
		{
			if (cb_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_ == null)
				cb_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_);
			return cb_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for getScreenPoint(GeoPoint). It calls the matching C# overload
		/// because p0 has the static type GeoPoint.
		/// </summary>
		static IntPtr n_GetScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.GeoPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScreenPoint (p0));
		}

		/// <summary>
		/// ID for the GeoPoint overload. JNI identifies methods by name and descriptor together, so
		/// each overload needs its own ID field.
		/// </summary>
		static IntPtr id_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		/// <summary>
		/// Wrapper over getScreenPoint(GeoPoint), returning the Java result as a ScreenPoint.
		/// </summary>
		[Register ("getScreenPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)Lru/yandex/garsatia/utils/ScreenPoint;", "GetGetScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_Handler")]
		public virtual unsafe RU.Yandex.Garsatia.Utils.ScreenPoint GetScreenPoint (RU.Yandex.Garsatia.Utils.GeoPoint p0)
		{
			if (id_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
				id_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetMethodID (class_ref, "getScreenPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)Lru/yandex/garsatia/utils/ScreenPoint;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Single-return structure, as in the other object-returning methods.
			RU.Yandex.Garsatia.Utils.ScreenPoint __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallObjectMethod (Handle, id_getScreenPoint_Lru_yandex_garsatia_utils_GeoPoint_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenPoint", "(Lru/yandex/garsatia/utils/GeoPoint;)Lru/yandex/garsatia/utils/ScreenPoint;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the getScreenPoint overload that takes a Point, kept apart from the
		/// GeoPoint overload's delegate.
		/// </summary>
		static Delegate cb_getScreenPoint_Lru_yandex_garsatia_utils_Point_;
		static Delegate GetGetScreenPoint_Lru_yandex_garsatia_utils_Point_Handler ()
		{
			if (cb_getScreenPoint_Lru_yandex_garsatia_utils_Point_ == null)
				cb_getScreenPoint_Lru_yandex_garsatia_utils_Point_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenPoint_Lru_yandex_garsatia_utils_Point_);
			return cb_getScreenPoint_Lru_yandex_garsatia_utils_Point_;
		}

		/// <summary>
		/// Java-to-managed entry for getScreenPoint(Point). Overload resolution on the static type
		/// Point selects the managed overload below.
		/// </summary>
		static IntPtr n_GetScreenPoint_Lru_yandex_garsatia_utils_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.Point p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScreenPoint (p0));
		}

		/// <summary>
		/// ID for the Point overload. Same Java name, different descriptor.
		/// </summary>
		static IntPtr id_getScreenPoint_Lru_yandex_garsatia_utils_Point_;
		/// <summary>
		/// Wrapper over getScreenPoint(Point). A caller holding a GeoPoint reaches the other
		/// overload instead, chosen at compile time by argument type.
		/// </summary>
		[Register ("getScreenPoint", "(Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/ScreenPoint;", "GetGetScreenPoint_Lru_yandex_garsatia_utils_Point_Handler")]
		public virtual unsafe RU.Yandex.Garsatia.Utils.ScreenPoint GetScreenPoint (RU.Yandex.Garsatia.Utils.Point p0)
		{
			if (id_getScreenPoint_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
				id_getScreenPoint_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "getScreenPoint", "(Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/ScreenPoint;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			RU.Yandex.Garsatia.Utils.ScreenPoint __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallObjectMethod (Handle, id_getScreenPoint_Lru_yandex_garsatia_utils_Point_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.ScreenPoint> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenPoint", "(Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/ScreenPoint;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for hideBalloon, which takes no arguments besides the environment and this.
		/// </summary>
		static Delegate cb_hideBalloon;
		static Delegate GetHideBalloonHandler ()
		{
			if (cb_hideBalloon == null)
				cb_hideBalloon = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideBalloon);
			return cb_hideBalloon;
		}

		/// <summary>
		/// Java-to-managed entry for hideBalloon, which calls the virtual HideBalloon on the peer.
		/// </summary>
		static void n_HideBalloon (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideBalloon ();
		}

		/// <summary>
		/// Method ID for hideBalloon, cached on first use.
		/// </summary>
		static IntPtr id_hideBalloon;
		/// <summary>
		/// Forwards to hideBalloon(). With no arguments there is no stack array, so the method is
		/// not marked unsafe.
		/// </summary>
		[Register ("hideBalloon", "()V", "GetHideBalloonHandler")]
		public virtual void HideBalloon ()
		{
			if (id_hideBalloon == IntPtr.Zero)
				id_hideBalloon = JNIEnv.GetMethodID (class_ref, "hideBalloon", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_hideBalloon);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hideBalloon", "()V"));
		}

		/// <summary>
		/// Delegate for initializeScreenButtons, which returns a View.
		/// </summary>
		static Delegate cb_initializeScreenButtons;
		static Delegate GetInitializeScreenButtonsHandler ()
		{
			if (cb_initializeScreenButtons == null)
				cb_initializeScreenButtons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InitializeScreenButtons);
			return cb_initializeScreenButtons;
		}

		/// <summary>
		/// Java-to-managed entry for initializeScreenButtons; a null View from the override becomes
		/// a zero handle.
		/// </summary>
		static IntPtr n_InitializeScreenButtons (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InitializeScreenButtons ());
		}

		static IntPtr id_initializeScreenButtons;
		/// <summary>
		/// Wrapper over initializeScreenButtons(), returning the Java result as an Android View.
		/// </summary>
		[Register ("initializeScreenButtons", "()Landroid/view/View;", "GetInitializeScreenButtonsHandler")]
		public virtual Android.Views.View InitializeScreenButtons ()
		{
			if (id_initializeScreenButtons == IntPtr.Zero)
				id_initializeScreenButtons = JNIEnv.GetMethodID (class_ref, "initializeScreenButtons", "()Landroid/view/View;");
			// Virtual for exact instances, nonvirtual on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_initializeScreenButtons), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initializeScreenButtons", "()Landroid/view/View;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for isTileVisible(Tile), which returns bool.
		/// </summary>
		static Delegate cb_isTileVisible_Lru_yandex_garsatia_map_Tile_;
		static Delegate GetIsTileVisible_Lru_yandex_garsatia_map_Tile_Handler ()
		{
			if (cb_isTileVisible_Lru_yandex_garsatia_map_Tile_ == null)
				cb_isTileVisible_Lru_yandex_garsatia_map_Tile_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsTileVisible_Lru_yandex_garsatia_map_Tile_);
			return cb_isTileVisible_Lru_yandex_garsatia_map_Tile_;
		}

		/// <summary>
		/// Java-to-managed entry for isTileVisible; the Tile reference is borrowed from the caller.
		/// </summary>
		static bool n_IsTileVisible_Lru_yandex_garsatia_map_Tile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Map.Tile p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.Tile> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsTileVisible (p0);
		}

		static IntPtr id_isTileVisible_Lru_yandex_garsatia_map_Tile_;
		/// <summary>
		/// Wrapper over isTileVisible(Tile). The boolean result needs no reference handling.
		/// </summary>
		[Register ("isTileVisible", "(Lru/yandex/garsatia/map/Tile;)Z", "GetIsTileVisible_Lru_yandex_garsatia_map_Tile_Handler")]
		public virtual unsafe bool IsTileVisible (RU.Yandex.Garsatia.Map.Tile p0)
		{
			if (id_isTileVisible_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
				id_isTileVisible_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetMethodID (class_ref, "isTileVisible", "(Lru/yandex/garsatia/map/Tile;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// __ret holds the boolean so both branches share one return.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_isTileVisible_Lru_yandex_garsatia_map_Tile_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTileVisible", "(Lru/yandex/garsatia/map/Tile;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate for notifyRepaint.
		/// </summary>
		static Delegate cb_notifyRepaint;
		static Delegate GetNotifyRepaintHandler ()
		{
			if (cb_notifyRepaint == null)
				cb_notifyRepaint = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyRepaint);
			return cb_notifyRepaint;
		}

		/// <summary>
		/// Java-to-managed entry for notifyRepaint.
		/// </summary>
		static void n_NotifyRepaint (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyRepaint ();
		}

		static IntPtr id_notifyRepaint;
		/// <summary>
		/// Forwards to notifyRepaint(), with no arguments and no result.
		/// </summary>
		[Register ("notifyRepaint", "()V", "GetNotifyRepaintHandler")]
		public virtual void NotifyRepaint ()
		{
			if (id_notifyRepaint == IntPtr.Zero)
				id_notifyRepaint = JNIEnv.GetMethodID (class_ref, "notifyRepaint", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyRepaint);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyRepaint", "()V"));
		}

		/// <summary>
		/// Delegate for onDoubleTap(float, float).
		/// </summary>
		static Delegate cb_onDoubleTap_FF;
		static Delegate GetOnDoubleTap_FFHandler ()
		{
			if (cb_onDoubleTap_FF == null)
				cb_onDoubleTap_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnDoubleTap_FF);
			return cb_onDoubleTap_FF;
		}

		/// <summary>
		/// Java-to-managed entry for onDoubleTap; both floats are passed through in order.
		/// </summary>
		static void n_OnDoubleTap_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDoubleTap (p0, p1);
		}

		static IntPtr id_onDoubleTap_FF;
		/// <summary>
		/// Wrapper over onDoubleTap(float, float).
		/// </summary>
		[Register ("onDoubleTap", "(FF)V", "GetOnDoubleTap_FFHandler")]
		public virtual unsafe void OnDoubleTap (float p0, float p1)
		{
			if (id_onDoubleTap_FF == IntPtr.Zero)
				id_onDoubleTap_FF = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "(FF)V");
			// Two float slots, in the order of the (FF) descriptor: p0 first, then p1. Swapping
			// them would swap the values Java receives.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDoubleTap_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDoubleTap", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onDown(float, float).
		/// </summary>
		static Delegate cb_onDown_FF;
		static Delegate GetOnDown_FFHandler ()
		{
			if (cb_onDown_FF == null)
				cb_onDown_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnDown_FF);
			return cb_onDown_FF;
		}

		static void n_OnDown_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDown (p0, p1);
		}

		static IntPtr id_onDown_FF;
		/// <summary>
		/// Wrapper over onDown(float, float), with the same two-slot layout as OnDoubleTap.
		/// </summary>
		[Register ("onDown", "(FF)V", "GetOnDown_FFHandler")]
		public virtual unsafe void OnDown (float p0, float p1)
		{
			if (id_onDown_FF == IntPtr.Zero)
				id_onDown_FF = JNIEnv.GetMethodID (class_ref, "onDown", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDown_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDown", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onFling(float, float).
		/// </summary>
		static Delegate cb_onFling_FF;
		static Delegate GetOnFling_FFHandler ()
		{
			if (cb_onFling_FF == null)
				cb_onFling_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnFling_FF);
			return cb_onFling_FF;
		}

		static void n_OnFling_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFling (p0, p1);
		}

		static IntPtr id_onFling_FF;
		/// <summary>
		/// Wrapper over onFling(float, float); p0 and p1 go into slots 0 and 1.
		/// </summary>
		[Register ("onFling", "(FF)V", "GetOnFling_FFHandler")]
		public virtual unsafe void OnFling (float p0, float p1)
		{
			if (id_onFling_FF == IntPtr.Zero)
				id_onFling_FF = JNIEnv.GetMethodID (class_ref, "onFling", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onFling_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFling", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onLongPress(float, float).
		/// </summary>
		static Delegate cb_onLongPress_FF;
		static Delegate GetOnLongPress_FFHandler ()
		{
			if (cb_onLongPress_FF == null)
				cb_onLongPress_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnLongPress_FF);
			return cb_onLongPress_FF;
		}

		static void n_OnLongPress_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLongPress (p0, p1);
		}

		static IntPtr id_onLongPress_FF;
		/// <summary>
		/// Wrapper over onLongPress(float, float), using the same two-float pattern.
		/// </summary>
		[Register ("onLongPress", "(FF)V", "GetOnLongPress_FFHandler")]
		public virtual unsafe void OnLongPress (float p0, float p1)
		{
			if (id_onLongPress_FF == IntPtr.Zero)
				id_onLongPress_FF = JNIEnv.GetMethodID (class_ref, "onLongPress", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onLongPress_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLongPress", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onScale, which takes three floats, so the Action has five parameters.
		/// </summary>
		static Delegate cb_onScale_FFF;
		static Delegate GetOnScale_FFFHandler ()
		{
			if (cb_onScale_FFF == null)
				cb_onScale_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_OnScale_FFF);
			return cb_onScale_FFF;
		}

		/// <summary>
		/// Java-to-managed entry for onScale; all three floats are passed in order.
		/// </summary>
		static void n_OnScale_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScale (p0, p1, p2);
		}

		static IntPtr id_onScale_FFF;
		/// <summary>
		/// Wrapper over onScale(float, float, float).
		/// </summary>
		[Register ("onScale", "(FFF)V", "GetOnScale_FFFHandler")]
		public virtual unsafe void OnScale (float p0, float p1, float p2)
		{
			if (id_onScale_FFF == IntPtr.Zero)
				id_onScale_FFF = JNIEnv.GetMethodID (class_ref, "onScale", "(FFF)V");
			// Three slots for the (FFF) descriptor. The array length must equal the descriptor's
			// argument count, since JNI reads that many slots.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onScale_FFF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScale", "(FFF)V"), __args);
		}

		/// <summary>
		/// Delegate for onScaleBegin(float, float).
		/// </summary>
		static Delegate cb_onScaleBegin_FF;
		static Delegate GetOnScaleBegin_FFHandler ()
		{
			if (cb_onScaleBegin_FF == null)
				cb_onScaleBegin_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnScaleBegin_FF);
			return cb_onScaleBegin_FF;
		}

		static void n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScaleBegin (p0, p1);
		}

		static IntPtr id_onScaleBegin_FF;
		/// <summary>
		/// Wrapper over onScaleBegin(float, float).
		/// </summary>
		[Register ("onScaleBegin", "(FF)V", "GetOnScaleBegin_FFHandler")]
		public virtual unsafe void OnScaleBegin (float p0, float p1)
		{
			if (id_onScaleBegin_FF == IntPtr.Zero)
				id_onScaleBegin_FF = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onScaleBegin_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScaleBegin", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onScaleEnd, which takes no arguments.
		/// </summary>
		static Delegate cb_onScaleEnd;
		static Delegate GetOnScaleEndHandler ()
		{
			if (cb_onScaleEnd == null)
				cb_onScaleEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnScaleEnd);
			return cb_onScaleEnd;
		}

		static void n_OnScaleEnd (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScaleEnd ();
		}

		static IntPtr id_onScaleEnd;
		/// <summary>
		/// Forwards to onScaleEnd(), with no argument array.
		/// </summary>
		[Register ("onScaleEnd", "()V", "GetOnScaleEndHandler")]
		public virtual void OnScaleEnd ()
		{
			if (id_onScaleEnd == IntPtr.Zero)
				id_onScaleEnd = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onScaleEnd);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScaleEnd", "()V"));
		}

		/// <summary>
		/// Delegate for onScroll, which takes four floats.
		/// </summary>
		static Delegate cb_onScroll_FFFF;
		static Delegate GetOnScroll_FFFFHandler ()
		{
			if (cb_onScroll_FFFF == null)
				cb_onScroll_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>) n_OnScroll_FFFF);
			return cb_onScroll_FFFF;
		}

		/// <summary>
		/// Java-to-managed entry for onScroll; p0 through p3 are passed in order.
		/// </summary>
		static void n_OnScroll_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScroll (p0, p1, p2, p3);
		}

		static IntPtr id_onScroll_FFFF;
		/// <summary>
		/// Wrapper over onScroll(float, float, float, float).
		/// </summary>
		[Register ("onScroll", "(FFFF)V", "GetOnScroll_FFFFHandler")]
		public virtual unsafe void OnScroll (float p0, float p1, float p2, float p3)
		{
			if (id_onScroll_FFFF == IntPtr.Zero)
				id_onScroll_FFFF = JNIEnv.GetMethodID (class_ref, "onScroll", "(FFFF)V");
			// Four slots for the (FFFF) descriptor, filled with p0 to p3 at indexes 0 to 3.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onScroll_FFFF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScroll", "(FFFF)V"), __args);
		}

		/// <summary>
		/// Delegate for onSingleTapUp(float, float).
		/// </summary>
		static Delegate cb_onSingleTapUp_FF;
		static Delegate GetOnSingleTapUp_FFHandler ()
		{
			if (cb_onSingleTapUp_FF == null)
				cb_onSingleTapUp_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnSingleTapUp_FF);
			return cb_onSingleTapUp_FF;
		}

		static void n_OnSingleTapUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSingleTapUp (p0, p1);
		}

		static IntPtr id_onSingleTapUp_FF;
		/// <summary>
		/// Wrapper over onSingleTapUp(float, float).
		/// </summary>
		[Register ("onSingleTapUp", "(FF)V", "GetOnSingleTapUp_FFHandler")]
		public virtual unsafe void OnSingleTapUp (float p0, float p1)
		{
			if (id_onSingleTapUp_FF == IntPtr.Zero)
				id_onSingleTapUp_FF = JNIEnv.GetMethodID (class_ref, "onSingleTapUp", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onSingleTapUp_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSingleTapUp", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onTouchEvent(MotionEvent), which returns bool.
		/// </summary>
		static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;
		static Delegate GetOnTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_onTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchEvent_Landroid_view_MotionEvent_);
			return cb_onTouchEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java-to-managed entry for onTouchEvent.
		/// </summary>
		static bool n_OnTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MotionEvent is borrowed from the Java caller, so the wrapper does not take over
			// its reference.
			Android.Views.MotionEvent p0 = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnTouchEvent (p0);
		}

		static IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;
		/// <summary>
		/// Wrapper over onTouchEvent(MotionEvent), passing the event's Java reference and returning
		/// the boolean result.
		/// </summary>
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouchEvent (Android.Views.MotionEvent p0)
		{
			if (id_onTouchEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTouchEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouchEvent", "(Landroid/view/MotionEvent;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// __ret holds the result so both branches share one return.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_onTouchEvent_Landroid_view_MotionEvent_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchEvent", "(Landroid/view/MotionEvent;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate for onTrackballEvent(MotionEvent).
		/// </summary>
		static Delegate cb_onTrackballEvent_Landroid_view_MotionEvent_;
		static Delegate GetOnTrackballEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTrackballEvent_Landroid_view_MotionEvent_ == null)
				cb_onTrackballEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTrackballEvent_Landroid_view_MotionEvent_);
			return cb_onTrackballEvent_Landroid_view_MotionEvent_;
		}

		static bool n_OnTrackballEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Views.MotionEvent p0 = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnTrackballEvent (p0);
		}

		static IntPtr id_onTrackballEvent_Landroid_view_MotionEvent_;
		/// <summary>
		/// Wrapper over onTrackballEvent(MotionEvent), with the same shape as OnTouchEvent but a
		/// separate Java method.
		/// </summary>
		[Register ("onTrackballEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTrackballEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTrackballEvent (Android.Views.MotionEvent p0)
		{
			if (id_onTrackballEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTrackballEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTrackballEvent", "(Landroid/view/MotionEvent;)Z");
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
		/// Delegate for onTwoFingersSingleTap(float, float).
		/// </summary>
		static Delegate cb_onTwoFingersSingleTap_FF;
		static Delegate GetOnTwoFingersSingleTap_FFHandler ()
		{
			if (cb_onTwoFingersSingleTap_FF == null)
				cb_onTwoFingersSingleTap_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnTwoFingersSingleTap_FF);
			return cb_onTwoFingersSingleTap_FF;
		}

		static void n_OnTwoFingersSingleTap_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTwoFingersSingleTap (p0, p1);
		}

		static IntPtr id_onTwoFingersSingleTap_FF;
		/// <summary>
		/// Wrapper over onTwoFingersSingleTap(float, float).
		/// </summary>
		[Register ("onTwoFingersSingleTap", "(FF)V", "GetOnTwoFingersSingleTap_FFHandler")]
		public virtual unsafe void OnTwoFingersSingleTap (float p0, float p1)
		{
			if (id_onTwoFingersSingleTap_FF == IntPtr.Zero)
				id_onTwoFingersSingleTap_FF = JNIEnv.GetMethodID (class_ref, "onTwoFingersSingleTap", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onTwoFingersSingleTap_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTwoFingersSingleTap", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for onUp(float, float).
		/// </summary>
		static Delegate cb_onUp_FF;
		static Delegate GetOnUp_FFHandler ()
		{
			if (cb_onUp_FF == null)
				cb_onUp_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnUp_FF);
			return cb_onUp_FF;
		}

		static void n_OnUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUp (p0, p1);
		}

		static IntPtr id_onUp_FF;
		/// <summary>
		/// Wrapper over onUp(float, float).
		/// </summary>
		[Register ("onUp", "(FF)V", "GetOnUp_FFHandler")]
		public virtual unsafe void OnUp (float p0, float p1)
		{
			if (id_onUp_FF == IntPtr.Zero)
				id_onUp_FF = JNIEnv.GetMethodID (class_ref, "onUp", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onUp_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUp", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for removeMapListener.
		/// </summary>
		static Delegate cb_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		static Delegate GetRemoveMapListener_Lru_yandex_garsatia_map_OnMapListener_Handler ()
		{
			if (cb_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_ == null)
				cb_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveMapListener_Lru_yandex_garsatia_map_OnMapListener_);
			return cb_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		}

		/// <summary>
		/// Java-to-managed entry for removeMapListener; a listener with no managed peer is wrapped
		/// in an invoker.
		/// </summary>
		static void n_RemoveMapListener_Lru_yandex_garsatia_map_OnMapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Map.IOnMapListener p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Map.IOnMapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMapListener (p0);
		}

		static IntPtr id_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_;
		/// <summary>
		/// Passes the listener's Java reference to removeMapListener. The Map event's remove path
		/// calls this once its implementor has no handlers left.
		/// </summary>
		[Register ("removeMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V", "GetRemoveMapListener_Lru_yandex_garsatia_map_OnMapListener_Handler")]
		public virtual unsafe void RemoveMapListener (RU.Yandex.Garsatia.Map.IOnMapListener p0)
		{
			if (id_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_ == IntPtr.Zero)
				id_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_ = JNIEnv.GetMethodID (class_ref, "removeMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeMapListener_Lru_yandex_garsatia_map_OnMapListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeMapListener", "(Lru/yandex/garsatia/map/OnMapListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for setExtraStartupParams, whose Java parameter is a java.util.HashMap.
		/// </summary>
		static Delegate cb_setExtraStartupParams_Ljava_util_HashMap_;
		static Delegate GetSetExtraStartupParams_Ljava_util_HashMap_Handler ()
		{
			if (cb_setExtraStartupParams_Ljava_util_HashMap_ == null)
				cb_setExtraStartupParams_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtraStartupParams_Ljava_util_HashMap_);
			return cb_setExtraStartupParams_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Java-to-managed entry for setExtraStartupParams.
		/// </summary>
		static void n_SetExtraStartupParams_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle wraps the Java map as an IDictionary without taking
			// over the caller's reference.
			IDictionary p0 = JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetExtraStartupParams (p0);
		}

		static IntPtr id_setExtraStartupParams_Ljava_util_HashMap_;
		/// <summary>
		/// Wrapper over setExtraStartupParams(HashMap). The descriptor requires a HashMap rather
		/// than any Map.
		/// </summary>
		[Register ("setExtraStartupParams", "(Ljava/util/HashMap;)V", "GetSetExtraStartupParams_Ljava_util_HashMap_Handler")]
		public virtual unsafe void SetExtraStartupParams (IDictionary p0)
		{
			if (id_setExtraStartupParams_Ljava_util_HashMap_ == IntPtr.Zero)
				id_setExtraStartupParams_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "setExtraStartupParams", "(Ljava/util/HashMap;)V");
			// JavaDictionary.ToLocalJniHandle converts the managed dictionary into a local Java
			// map reference; JavaDictionary's Java type is java.util.HashMap, which matches the
			// descriptor.
			IntPtr native_p0 = JavaDictionary.ToLocalJniHandle (p0);
			// try/finally makes the map reference freed even if the Java call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExtraStartupParams_Ljava_util_HashMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtraStartupParams", "(Ljava/util/HashMap;)V"), __args);
			} finally {
				// Frees the local map reference; Java keeps its own reference if it holds on to
				// the map.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setPositionAnimationTo(GeoPoint), the first of four overloads.
		/// </summary>
		static Delegate cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		static Delegate GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_Handler ()
		{
			if (cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ == null)
				cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_);
			return cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		}

		static void n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.GeoPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionAnimationTo (p0);
		}

		static IntPtr id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		/// <summary>
		/// Wrapper over setPositionAnimationTo(GeoPoint). Each overload has its own ID, delegate
		/// and connector, because JNI tells them apart by descriptor.
		/// </summary>
		[Register ("setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V", "GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_Handler")]
		public virtual unsafe void SetPositionAnimationTo (RU.Yandex.Garsatia.Utils.GeoPoint p0)
		{
			if (id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
				id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetMethodID (class_ref, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionAnimationTo(GeoPoint, float); the extra float makes the Action
		/// four parameters long.
		/// </summary>
		static Delegate cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		static Delegate GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_FHandler ()
		{
			if (cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F == null)
				cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F);
			return cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		}

		/// <summary>
		/// Java-to-managed entry for the (GeoPoint, float) overload; the float is passed unchanged.
		/// </summary>
		static void n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.GeoPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionAnimationTo (p0, p1);
		}

		static IntPtr id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		/// <summary>
		/// Wrapper over setPositionAnimationTo(GeoPoint, float).
		/// </summary>
		[Register ("setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V", "GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_FHandler")]
		public virtual unsafe void SetPositionAnimationTo (RU.Yandex.Garsatia.Utils.GeoPoint p0, float p1)
		{
			if (id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F == IntPtr.Zero)
				id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F = JNIEnv.GetMethodID (class_ref, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V");
			// Slot 0 holds the GeoPoint reference and slot 1 the float, in the order of the
			// (GeoPoint, F) descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionAnimationTo(Point).
		/// </summary>
		static Delegate cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_;
		static Delegate GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_Handler ()
		{
			if (cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_ == null)
				cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_);
			return cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_;
		}

		static void n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.Point p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionAnimationTo (p0);
		}

		static IntPtr id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_;
		/// <summary>
		/// Wrapper over setPositionAnimationTo(Point). C# picks between it and the GeoPoint
		/// overload by the argument's static type.
		/// </summary>
		[Register ("setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V", "GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_Handler")]
		public virtual unsafe void SetPositionAnimationTo (RU.Yandex.Garsatia.Utils.Point p0)
		{
			if (id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
				id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionAnimationTo(Point, float).
		/// </summary>
		static Delegate cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		static Delegate GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_FHandler ()
		{
			if (cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F == null)
				cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F);
			return cb_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		}

		static void n_SetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.Point p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionAnimationTo (p0, p1);
		}

		static IntPtr id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		/// <summary>
		/// Wrapper over setPositionAnimationTo(Point, float), with a Point reference in slot 0 and
		/// the float in slot 1.
		/// </summary>
		[Register ("setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V", "GetSetPositionAnimationTo_Lru_yandex_garsatia_utils_Point_FHandler")]
		public virtual unsafe void SetPositionAnimationTo (RU.Yandex.Garsatia.Utils.Point p0, float p1)
		{
			if (id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F == IntPtr.Zero)
				id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F = JNIEnv.GetMethodID (class_ref, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionAnimationTo_Lru_yandex_garsatia_utils_Point_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionNoAnimationTo(GeoPoint), the first of a second set of four
		/// overloads that mirror setPositionAnimationTo.
		/// </summary>
		static Delegate cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		static Delegate GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_Handler ()
		{
			if (cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ == null)
				cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_);
			return cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		}

		static void n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.GeoPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionNoAnimationTo (p0);
		}

		static IntPtr id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_;
		/// <summary>
		/// Wrapper over setPositionNoAnimationTo(GeoPoint).
		/// </summary>
		[Register ("setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V", "GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_Handler")]
		public virtual unsafe void SetPositionNoAnimationTo (RU.Yandex.Garsatia.Utils.GeoPoint p0)
		{
			if (id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
				id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetMethodID (class_ref, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionNoAnimationTo(GeoPoint, float).
		/// </summary>
		static Delegate cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		static Delegate GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_FHandler ()
		{
			if (cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F == null)
				cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F);
			return cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		}

		static void n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.GeoPoint p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionNoAnimationTo (p0, p1);
		}

		static IntPtr id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F;
		/// <summary>
		/// Wrapper over setPositionNoAnimationTo(GeoPoint, float), using the same two-slot layout
		/// as its animated counterpart.
		/// </summary>
		[Register ("setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V", "GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_FHandler")]
		public virtual unsafe void SetPositionNoAnimationTo (RU.Yandex.Garsatia.Utils.GeoPoint p0, float p1)
		{
			if (id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F == IntPtr.Zero)
				id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F = JNIEnv.GetMethodID (class_ref, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_GeoPoint_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/GeoPoint;F)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionNoAnimationTo(Point).
		/// </summary>
		static Delegate cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_;
		static Delegate GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_Handler ()
		{
			if (cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_ == null)
				cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_);
			return cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_;
		}

		static void n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.Point p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionNoAnimationTo (p0);
		}

		static IntPtr id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_;
		/// <summary>
		/// Wrapper over setPositionNoAnimationTo(Point).
		/// </summary>
		[Register ("setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V", "GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_Handler")]
		public virtual unsafe void SetPositionNoAnimationTo (RU.Yandex.Garsatia.Utils.Point p0)
		{
			if (id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
				id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;)V"), __args);
		}

		/// <summary>
		/// Delegate for setPositionNoAnimationTo(Point, float).
		/// </summary>
		static Delegate cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		static Delegate GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_FHandler ()
		{
			if (cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F == null)
				cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F);
			return cb_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		}

		static void n_SetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Utils.Point p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionNoAnimationTo (p0, p1);
		}

		static IntPtr id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F;
		/// <summary>
		/// Wrapper over setPositionNoAnimationTo(Point, float).
		/// </summary>
		[Register ("setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V", "GetSetPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_FHandler")]
		public virtual unsafe void SetPositionNoAnimationTo (RU.Yandex.Garsatia.Utils.Point p0, float p1)
		{
			if (id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F == IntPtr.Zero)
				id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F = JNIEnv.GetMethodID (class_ref, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setPositionNoAnimationTo_Lru_yandex_garsatia_utils_Point_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionNoAnimationTo", "(Lru/yandex/garsatia/utils/Point;F)V"), __args);
		}

		/// <summary>
		/// Delegate for setRotateAnimtionTo(float). The member names follow the Java method name
		/// exactly.
		/// </summary>
		static Delegate cb_setRotateAnimtionTo_F;
		static Delegate GetSetRotateAnimtionTo_FHandler ()
		{
			if (cb_setRotateAnimtionTo_F == null)
				cb_setRotateAnimtionTo_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRotateAnimtionTo_F);
			return cb_setRotateAnimtionTo_F;
		}

		static void n_SetRotateAnimtionTo_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRotateAnimtionTo (p0);
		}

		static IntPtr id_setRotateAnimtionTo_F;
		/// <summary>
		/// Wrapper over setRotateAnimtionTo(float). Renaming the Register string would break the
		/// lookup, because GetMethodID matches the Java name exactly.
		/// </summary>
		[Register ("setRotateAnimtionTo", "(F)V", "GetSetRotateAnimtionTo_FHandler")]
		public virtual unsafe void SetRotateAnimtionTo (float p0)
		{
			if (id_setRotateAnimtionTo_F == IntPtr.Zero)
				id_setRotateAnimtionTo_F = JNIEnv.GetMethodID (class_ref, "setRotateAnimtionTo", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setRotateAnimtionTo_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRotateAnimtionTo", "(F)V"), __args);
		}

		/// <summary>
		/// Delegate for setRotateNoAnimtionTo(float).
		/// </summary>
		static Delegate cb_setRotateNoAnimtionTo_F;
		static Delegate GetSetRotateNoAnimtionTo_FHandler ()
		{
			if (cb_setRotateNoAnimtionTo_F == null)
				cb_setRotateNoAnimtionTo_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRotateNoAnimtionTo_F);
			return cb_setRotateNoAnimtionTo_F;
		}

		static void n_SetRotateNoAnimtionTo_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRotateNoAnimtionTo (p0);
		}

		static IntPtr id_setRotateNoAnimtionTo_F;
		/// <summary>
		/// Wrapper over setRotateNoAnimtionTo(float), with one float slot.
		/// </summary>
		[Register ("setRotateNoAnimtionTo", "(F)V", "GetSetRotateNoAnimtionTo_FHandler")]
		public virtual unsafe void SetRotateNoAnimtionTo (float p0)
		{
			if (id_setRotateNoAnimtionTo_F == IntPtr.Zero)
				id_setRotateNoAnimtionTo_F = JNIEnv.GetMethodID (class_ref, "setRotateNoAnimtionTo", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setRotateNoAnimtionTo_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRotateNoAnimtionTo", "(F)V"), __args);
		}

		/// <summary>
		/// Delegate for setViewport, which takes four ints.
		/// </summary>
		static Delegate cb_setViewport_IIII;
		static Delegate GetSetViewport_IIIIHandler ()
		{
			if (cb_setViewport_IIII == null)
				cb_setViewport_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetViewport_IIII);
			return cb_setViewport_IIII;
		}

		/// <summary>
		/// Java-to-managed entry for setViewport; the four ints are passed in order.
		/// </summary>
		static void n_SetViewport_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetViewport (p0, p1, p2, p3);
		}

		static IntPtr id_setViewport_IIII;
		/// <summary>
		/// Wrapper over setViewport(int, int, int, int).
		/// </summary>
		[Register ("setViewport", "(IIII)V", "GetSetViewport_IIIIHandler")]
		public virtual unsafe void SetViewport (int p0, int p1, int p2, int p3)
		{
			if (id_setViewport_IIII == IntPtr.Zero)
				id_setViewport_IIII = JNIEnv.GetMethodID (class_ref, "setViewport", "(IIII)V");
			// Four int slots for the (IIII) descriptor. Calling SetViewport(1, 2, 3, 4) puts 1 to
			// 4 in slots 0 to 3, and Java receives them in that order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setViewport_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setViewport", "(IIII)V"), __args);
		}

		/// <summary>
		/// Delegate for setZoomToSpan, which takes two doubles.
		/// </summary>
		static Delegate cb_setZoomToSpan_DD;
		static Delegate GetSetZoomToSpan_DDHandler ()
		{
			if (cb_setZoomToSpan_DD == null)
				cb_setZoomToSpan_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_SetZoomToSpan_DD);
			return cb_setZoomToSpan_DD;
		}

		/// <summary>
		/// Java-to-managed entry for setZoomToSpan; both doubles are passed at full 64-bit width.
		/// </summary>
		static void n_SetZoomToSpan_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoomToSpan (p0, p1);
		}

		static IntPtr id_setZoomToSpan_DD;
		/// <summary>
		/// Wrapper over setZoomToSpan(double, double).
		/// </summary>
		[Register ("setZoomToSpan", "(DD)V", "GetSetZoomToSpan_DDHandler")]
		public virtual unsafe void SetZoomToSpan (double p0, double p1)
		{
			if (id_setZoomToSpan_DD == IntPtr.Zero)
				id_setZoomToSpan_DD = JNIEnv.GetMethodID (class_ref, "setZoomToSpan", "(DD)V");
			// JValue(double) fills the double member of each slot, matching the D codes. Passing a
			// float here would pick a different JValue constructor and no longer match the
			// descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setZoomToSpan_DD, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setZoomToSpan", "(DD)V"), __args);
		}

		/// <summary>
		/// Delegate for showBalloon(BalloonItem).
		/// </summary>
		static Delegate cb_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		static Delegate GetShowBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Java-to-managed entry for showBalloon; the BalloonItem reference is borrowed from the
		/// caller.
		/// </summary>
		static void n_ShowBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0 = Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShowBalloon (p0);
		}

		static IntPtr id_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		/// <summary>
		/// Wrapper over showBalloon(BalloonItem), passing the item's Java reference.
		/// </summary>
		[Register ("showBalloon", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetShowBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void ShowBalloon (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0)
		{
			if (id_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "showBalloon", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showBalloon_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showBalloon", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}

		/// <summary>
		/// Delegate for showFindMeButton(boolean).
		/// </summary>
		static Delegate cb_showFindMeButton_Z;
		static Delegate GetShowFindMeButton_ZHandler ()
		{
			if (cb_showFindMeButton_Z == null)
				cb_showFindMeButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowFindMeButton_Z);
			return cb_showFindMeButton_Z;
		}

		static void n_ShowFindMeButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowFindMeButton (p0);
		}

		static IntPtr id_showFindMeButton_Z;
		/// <summary>
		/// Wrapper over showFindMeButton(boolean), with one boolean slot.
		/// </summary>
		[Register ("showFindMeButton", "(Z)V", "GetShowFindMeButton_ZHandler")]
		public virtual unsafe void ShowFindMeButton (bool p0)
		{
			if (id_showFindMeButton_Z == IntPtr.Zero)
				id_showFindMeButton_Z = JNIEnv.GetMethodID (class_ref, "showFindMeButton", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showFindMeButton_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showFindMeButton", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for showJamsButton(boolean).
		/// </summary>
		static Delegate cb_showJamsButton_Z;
		static Delegate GetShowJamsButton_ZHandler ()
		{
			if (cb_showJamsButton_Z == null)
				cb_showJamsButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowJamsButton_Z);
			return cb_showJamsButton_Z;
		}

		static void n_ShowJamsButton_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowJamsButton (p0);
		}

		static IntPtr id_showJamsButton_Z;
		/// <summary>
		/// Wrapper over showJamsButton(boolean).
		/// </summary>
		[Register ("showJamsButton", "(Z)V", "GetShowJamsButton_ZHandler")]
		public virtual unsafe void ShowJamsButton (bool p0)
		{
			if (id_showJamsButton_Z == IntPtr.Zero)
				id_showJamsButton_Z = JNIEnv.GetMethodID (class_ref, "showJamsButton", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showJamsButton_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showJamsButton", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for showRegion, which takes four ints like setViewport.
		/// </summary>
		static Delegate cb_showRegion_IIII;
		static Delegate GetShowRegion_IIIIHandler ()
		{
			if (cb_showRegion_IIII == null)
				cb_showRegion_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_ShowRegion_IIII);
			return cb_showRegion_IIII;
		}

		static void n_ShowRegion_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowRegion (p0, p1, p2, p3);
		}

		static IntPtr id_showRegion_IIII;
		/// <summary>
		/// Wrapper over showRegion(int, int, int, int).
		/// </summary>
		[Register ("showRegion", "(IIII)V", "GetShowRegion_IIIIHandler")]
		public virtual unsafe void ShowRegion (int p0, int p1, int p2, int p3)
		{
			if (id_showRegion_IIII == IntPtr.Zero)
				id_showRegion_IIII = JNIEnv.GetMethodID (class_ref, "showRegion", "(IIII)V");
			// Four int slots in argument order, p0 to p3, matching (IIII).
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showRegion_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showRegion", "(IIII)V"), __args);
		}

		/// <summary>
		/// Delegate for showScaleView(boolean).
		/// </summary>
		static Delegate cb_showScaleView_Z;
		static Delegate GetShowScaleView_ZHandler ()
		{
			if (cb_showScaleView_Z == null)
				cb_showScaleView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowScaleView_Z);
			return cb_showScaleView_Z;
		}

		static void n_ShowScaleView_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowScaleView (p0);
		}

		static IntPtr id_showScaleView_Z;
		/// <summary>
		/// Wrapper over showScaleView(boolean).
		/// </summary>
		[Register ("showScaleView", "(Z)V", "GetShowScaleView_ZHandler")]
		public virtual unsafe void ShowScaleView (bool p0)
		{
			if (id_showScaleView_Z == IntPtr.Zero)
				id_showScaleView_Z = JNIEnv.GetMethodID (class_ref, "showScaleView", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showScaleView_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showScaleView", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for showZoomButtons(boolean).
		/// </summary>
		static Delegate cb_showZoomButtons_Z;
		static Delegate GetShowZoomButtons_ZHandler ()
		{
			if (cb_showZoomButtons_Z == null)
				cb_showZoomButtons_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowZoomButtons_Z);
			return cb_showZoomButtons_Z;
		}

		static void n_ShowZoomButtons_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowZoomButtons (p0);
		}

		static IntPtr id_showZoomButtons_Z;
		/// <summary>
		/// Wrapper over showZoomButtons(boolean).
		/// </summary>
		[Register ("showZoomButtons", "(Z)V", "GetShowZoomButtons_ZHandler")]
		public virtual unsafe void ShowZoomButtons (bool p0)
		{
			if (id_showZoomButtons_Z == IntPtr.Zero)
				id_showZoomButtons_Z = JNIEnv.GetMethodID (class_ref, "showZoomButtons", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showZoomButtons_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showZoomButtons", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for sizeChanged(int, int).
		/// </summary>
		static Delegate cb_sizeChanged_II;
		static Delegate GetSizeChanged_IIHandler ()
		{
			if (cb_sizeChanged_II == null)
				cb_sizeChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SizeChanged_II);
			return cb_sizeChanged_II;
		}

		static void n_SizeChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SizeChanged (p0, p1);
		}

		static IntPtr id_sizeChanged_II;
		/// <summary>
		/// Wrapper over sizeChanged(int, int), with p0 in slot 0 and p1 in slot 1.
		/// </summary>
		[Register ("sizeChanged", "(II)V", "GetSizeChanged_IIHandler")]
		public virtual unsafe void SizeChanged (int p0, int p1)
		{
			if (id_sizeChanged_II == IntPtr.Zero)
				id_sizeChanged_II = JNIEnv.GetMethodID (class_ref, "sizeChanged", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sizeChanged_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sizeChanged", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate for surfaceCreated.
		/// </summary>
		static Delegate cb_surfaceCreated;
		static Delegate GetSurfaceCreatedHandler ()
		{
			if (cb_surfaceCreated == null)
				cb_surfaceCreated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SurfaceCreated);
			return cb_surfaceCreated;
		}

		static void n_SurfaceCreated (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SurfaceCreated ();
		}

		static IntPtr id_surfaceCreated;
		/// <summary>
		/// Forwards to surfaceCreated(), with no arguments.
		/// </summary>
		[Register ("surfaceCreated", "()V", "GetSurfaceCreatedHandler")]
		public virtual void SurfaceCreated ()
		{
			if (id_surfaceCreated == IntPtr.Zero)
				id_surfaceCreated = JNIEnv.GetMethodID (class_ref, "surfaceCreated", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_surfaceCreated);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "surfaceCreated", "()V"));
		}

		/// <summary>
		/// Delegate for surfaceDestroyed.
		/// </summary>
		static Delegate cb_surfaceDestroyed;
		static Delegate GetSurfaceDestroyedHandler ()
		{
			if (cb_surfaceDestroyed == null)
				cb_surfaceDestroyed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SurfaceDestroyed);
			return cb_surfaceDestroyed;
		}

		static void n_SurfaceDestroyed (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SurfaceDestroyed ();
		}

		static IntPtr id_surfaceDestroyed;
		/// <summary>
		/// Forwards to surfaceDestroyed(), with no arguments.
		/// </summary>
		[Register ("surfaceDestroyed", "()V", "GetSurfaceDestroyedHandler")]
		public virtual void SurfaceDestroyed ()
		{
			if (id_surfaceDestroyed == IntPtr.Zero)
				id_surfaceDestroyed = JNIEnv.GetMethodID (class_ref, "surfaceDestroyed", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_surfaceDestroyed);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "surfaceDestroyed", "()V"));
		}

		/// <summary>
		/// Delegate for the no-argument zoomIn. The float overload below has its own delegate.
		/// </summary>
		static Delegate cb_zoomIn;
		static Delegate GetZoomInHandler ()
		{
			if (cb_zoomIn == null)
				cb_zoomIn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomIn);
			return cb_zoomIn;
		}

		static void n_ZoomIn (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomIn ();
		}

		static IntPtr id_zoomIn;
		/// <summary>
		/// Forwards to zoomIn() with descriptor ()V; C# picks it over ZoomIn(float, float) when
		/// called without arguments.
		/// </summary>
		[Register ("zoomIn", "()V", "GetZoomInHandler")]
		public virtual void ZoomIn ()
		{
			if (id_zoomIn == IntPtr.Zero)
				id_zoomIn = JNIEnv.GetMethodID (class_ref, "zoomIn", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomIn);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomIn", "()V"));
		}

		/// <summary>
		/// Delegate for zoomIn(float, float).
		/// </summary>
		static Delegate cb_zoomIn_FF;
		static Delegate GetZoomIn_FFHandler ()
		{
			if (cb_zoomIn_FF == null)
				cb_zoomIn_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_ZoomIn_FF);
			return cb_zoomIn_FF;
		}

		static void n_ZoomIn_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomIn (p0, p1);
		}

		static IntPtr id_zoomIn_FF;
		/// <summary>
		/// Wrapper over zoomIn(float, float), a separate Java method from zoomIn() with its own
		/// cached ID.
		/// </summary>
		[Register ("zoomIn", "(FF)V", "GetZoomIn_FFHandler")]
		public virtual unsafe void ZoomIn (float p0, float p1)
		{
			if (id_zoomIn_FF == IntPtr.Zero)
				id_zoomIn_FF = JNIEnv.GetMethodID (class_ref, "zoomIn", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomIn_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomIn", "(FF)V"), __args);
		}

		/// <summary>
		/// Delegate for the no-argument zoomOut.
		/// </summary>
		static Delegate cb_zoomOut;
		static Delegate GetZoomOutHandler ()
		{
			if (cb_zoomOut == null)
				cb_zoomOut = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomOut);
			return cb_zoomOut;
		}

		static void n_ZoomOut (IntPtr jnienv, IntPtr native__this)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomOut ();
		}

		static IntPtr id_zoomOut;
		/// <summary>
		/// Forwards to zoomOut() with descriptor ()V.
		/// </summary>
		[Register ("zoomOut", "()V", "GetZoomOutHandler")]
		public virtual void ZoomOut ()
		{
			if (id_zoomOut == IntPtr.Zero)
				id_zoomOut = JNIEnv.GetMethodID (class_ref, "zoomOut", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomOut);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomOut", "()V"));
		}

		/// <summary>
		/// Delegate for zoomOut(float, float).
		/// </summary>
		static Delegate cb_zoomOut_FF;
		static Delegate GetZoomOut_FFHandler ()
		{
			if (cb_zoomOut_FF == null)
				cb_zoomOut_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_ZoomOut_FF);
			return cb_zoomOut_FF;
		}

		static void n_ZoomOut_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			MapController __this = Java.Lang.Object.GetObject<MapController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomOut (p0, p1);
		}

		static IntPtr id_zoomOut_FF;
		/// <summary>
		/// Wrapper over zoomOut(float, float), with two float slots in argument order.
		/// </summary>
		[Register ("zoomOut", "(FF)V", "GetZoomOut_FFHandler")]
		public virtual unsafe void ZoomOut (float p0, float p1)
		{
			if (id_zoomOut_FF == IntPtr.Zero)
				id_zoomOut_FF = JNIEnv.GetMethodID (class_ref, "zoomOut", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomOut_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomOut", "(FF)V"), __args);
		}

		/// <summary>
		/// Exposes map listener callbacks as a .NET event. One listener implementor object collects
		/// all subscribed handlers and is registered with Java once, not once per handler.
		/// </summary>
		public event EventHandler<RU.Yandex.Garsatia.Map.MapEventArgs> Map {
			// EventHelper.AddEventHandler checks weak_implementor_AddMapListener for a live
			// implementor. If there is none, it creates one with the factory below, stores a weak
			// reference to it and registers it through AddMapListener; it then adds value to that
			// implementor's Handler.
			add {
				// The type arguments give the Java-facing listener interface and the managed
				// implementor class that raises the handlers.
				Java.Interop.EventHelper.AddEventHandler<RU.Yandex.Garsatia.Map.IOnMapListener, RU.Yandex.Garsatia.Map.IOnMapListenerImplementor> (
					ref weak_implementor_AddMapListener,
					__CreateIOnMapListenerImplementor,
					AddMapListener,
					__v => __v.Handler += value);
			}
			// Removal takes value off the shared implementor. The Java listener is removed only
			// when the implementor has no handlers left.
			remove {
				// If the implementor is no longer alive, nothing is removed. Otherwise the handler
				// is taken off, and when __IsEmpty reports no handlers remain, RemoveMapListener
				// unregisters it from Java.
				Java.Interop.EventHelper.RemoveEventHandler<RU.Yandex.Garsatia.Map.IOnMapListener, RU.Yandex.Garsatia.Map.IOnMapListenerImplementor> (
					ref weak_implementor_AddMapListener,
					RU.Yandex.Garsatia.Map.IOnMapListenerImplementor.__IsEmpty,
					__v => RemoveMapListener (__v),
					__v => __v.Handler -= value);
			}
		}


		/// <summary>
		/// Weak reference to the current listener implementor. It is shared by the add and remove
		/// paths, and only the Map event's accessors read or write it.
		/// </summary>
		System.WeakReference weak_implementor_AddMapListener;
		
		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists. The implementor is built
		/// with this controller, which it receives as its sender.
		/// </summary>
		RU.Yandex.Garsatia.Map.IOnMapListenerImplementor __CreateIOnMapListenerImplementor ()
		{
			return new RU.Yandex.Garsatia.Map.IOnMapListenerImplementor (this);
		}
	}
}
