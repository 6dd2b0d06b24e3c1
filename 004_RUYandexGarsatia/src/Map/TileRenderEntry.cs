/*
 * Wraps a Java TileRenderEntry object so managed code can read and set its render listener and
 * integer version, call cleanup, and call fillClone with another entry, each through JNI. The
 * class reference and method IDs are looked up on first use and cached in static fields. Each
 * Register attribute names a handler factory whose delegate routes Java calls on a subclass
 * instance to an n_ method, which finds the managed peer and calls the virtual member. Managed
 * calls compare the runtime type with ThresholdType to choose virtual or nonvirtual JNI dispatch.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Map {
// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']"
[global::Android.Runtime.Register ("ru/yandex/garsatia/map/TileRenderEntry", DoNotGenerateAcw=true)]
public class TileRenderEntry : global::Java.Lang.Object {
	/// <summary>
	/// Cached JNI reference to the Java class. It stays zero until class_ref is first read;
	/// FindClass then fills it through the ref argument and later reads reuse it.
	/// </summary>
	internal static IntPtr java_class_handle;

	/// <summary>
	/// Every method-ID lookup below goes through this property, so the class is resolved on first
	/// use and the cached handle serves every later call.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("ru/yandex/garsatia/map/TileRenderEntry", ref java_class_handle);
		}
	}

	/// <summary>
	/// The Java class whose own implementation is called when the runtime type is a managed
	/// subclass; the accessors below pass it to the CallNonvirtual methods.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Each member compares this with GetType(). Equal means a plain TileRenderEntry and an
	/// ordinary virtual JNI call; anything else means a managed subclass and a nonvirtual call.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (TileRenderEntry); }
	}

	/// <summary>
	/// Used when the runtime wraps an existing Java object handle rather than creating a new Java
	/// object; transfer says whether the wrapper takes ownership of javaReference.
	/// </summary>
	protected TileRenderEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached ID of the Java constructor that takes a TileRenderListener; only the exact-type path
	/// below uses it.
	/// </summary>
	static IntPtr id_ctor_Lru_yandex_garsatia_map_TileRenderListener_;
	[Register (".ctor", "(Lru/yandex/garsatia/map/TileRenderListener;)V", "")]
	public unsafe TileRenderEntry (global::RU.Yandex.Garsatia.Map.ITileRenderListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero Handle means a Java object is already attached to this peer, and going on
		// would create a second Java instance.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// One stack slot holds the listener argument for the JNI constructor call; it lives
			// only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass the instance is created from GetType(), so the Java object
			// belongs to the subclass's own Java class rather than TileRenderEntry.
			// FinishCreateInstance then runs the constructor with the same signature and argument.
			if (GetType () != typeof (TileRenderEntry)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/map/TileRenderListener;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/map/TileRenderListener;)V", __args);
				return;
			}

			// Exact-type path: the <init> method ID is resolved once and reused on later
			// constructions.
			if (id_ctor_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/map/TileRenderListener;)V");
			// TransferLocalRef hands the new local reference to this wrapper before
			// FinishCreateInstance runs the Java constructor on it.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_map_TileRenderListener_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_map_TileRenderListener_, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate handed to the Java runtime for getRenderListener overrides; it is built on first
	/// request and reused after.
	/// </summary>
	static Delegate cb_getRenderListener;
	/// <summary>
	/// Named by the third argument of the getter's Register attribute, which is how a Java call to
	/// getRenderListener on a subclass instance reaches n_GetRenderListener.
	/// </summary>
	static Delegate GetGetRenderListenerHandler ()
	{
		if (cb_getRenderListener == null)
			cb_getRenderListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRenderListener);
		return cb_getRenderListener;
	}

	/// <summary>
	/// Runs when Java calls getRenderListener. It finds the managed peer for native__this without
	/// taking ownership of that reference, reads the virtual RenderListener so a managed override
	/// supplies the value, and returns it as a new local JNI handle for the Java caller.
	/// </summary>
	private static IntPtr n_GetRenderListener (IntPtr jnienv, IntPtr native__this)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.RenderListener);
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_;
	static Delegate GetSetRenderListener_Lru_yandex_garsatia_map_TileRenderListener_Handler ()
	{
		if (cb_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ == null)
			cb_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderListener_Lru_yandex_garsatia_map_TileRenderListener_);
		return cb_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_;
	}

	/// <summary>
	/// Reverse of n_GetRenderListener. It wraps both the entry and the incoming listener without
	/// taking ownership of their references, then assigns through the virtual setter so a managed
	/// override sees the value.
	/// </summary>
	private static void n_SetRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::RU.Yandex.Garsatia.Map.ITileRenderListener p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.ITileRenderListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.RenderListener = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Method IDs for the Java getter and setter, each filled on first use of its accessor.
	/// </summary>
	static IntPtr id_getRenderListener;
	static IntPtr id_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_;
	public virtual unsafe global::RU.Yandex.Garsatia.Map.ITileRenderListener RenderListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='getRenderListener' and count(parameter)=0]"
		[Register ("getRenderListener", "()Lru/yandex/garsatia/map/TileRenderListener;", "GetGetRenderListenerHandler")]
		get {
			if (id_getRenderListener == IntPtr.Zero)
				id_getRenderListener = JNIEnv.GetMethodID (class_ref, "getRenderListener", "()Lru/yandex/garsatia/map/TileRenderListener;");
			// Exact type: a virtual call, so the Java object's own method runs. Subclass: a
			// nonvirtual call to TileRenderEntry's Java implementation, so a managed override that
			// calls base does not loop back into itself through the registered callback. GetObject
			// takes ownership of the returned local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.ITileRenderListener> (JNIEnv.CallObjectMethod  (Handle, id_getRenderListener), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.ITileRenderListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRenderListener", "()Lru/yandex/garsatia/map/TileRenderListener;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='setRenderListener' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.TileRenderListener']]"
		[Register ("setRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V", "GetSetRenderListener_Lru_yandex_garsatia_map_TileRenderListener_Handler")]
		set {
			// Same lazy lookup and dispatch rule as the getter; the listener travels in a single
			// stack-allocated JValue.
			if (id_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
				id_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID (class_ref, "setRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setRenderListener_Lru_yandex_garsatia_map_TileRenderListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback delegate for Java calls to getVersion. The int result needs no handle conversion,
	/// unlike the listener.
	/// </summary>
	static Delegate cb_getVersion;
	static Delegate GetGetVersionHandler ()
	{
		if (cb_getVersion == null)
			cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
		return cb_getVersion;
	}

	/// <summary>
	/// Returns the managed peer's virtual Version straight to the Java caller as a JNI int.
	/// </summary>
	private static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Version;
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setVersion_I;
	static Delegate GetSetVersion_IHandler ()
	{
		if (cb_setVersion_I == null)
			cb_setVersion_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVersion_I);
		return cb_setVersion_I;
	}

	/// <summary>
	/// Assigns the int from Java through the managed peer's virtual Version setter.
	/// </summary>
	private static void n_SetVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Version = p0;
	}
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Callback delegate for Java calls to cleanup, created on first request and cached.
	/// </summary>
	static Delegate cb_cleanup;
	static Delegate GetCleanupHandler ()
	{
		if (cb_cleanup == null)
			cb_cleanup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cleanup);
		return cb_cleanup;
	}

	/// <summary>
	/// Forwards a Java cleanup call on a subclass instance to the virtual managed Cleanup.
	/// </summary>
	private static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Cleanup ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID for cleanup, resolved on the first call.
	/// </summary>
	static IntPtr id_cleanup;
	// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='cleanup' and count(parameter)=0]"
	[Register ("cleanup", "()V", "GetCleanupHandler")]
	public virtual void Cleanup ()
	{
		if (id_cleanup == IntPtr.Zero)
			id_cleanup = JNIEnv.GetMethodID (class_ref, "cleanup", "()V");
		// No arguments, so no JValue buffer is needed; dispatch follows the same ThresholdType
		// comparison as the other members.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_cleanup);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cleanup", "()V"));
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback delegate for Java calls to fillClone, created once and cached.
	/// </summary>
	static Delegate cb_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_;
	static Delegate GetFillClone_Lru_yandex_garsatia_map_TileRenderEntry_Handler ()
	{
		if (cb_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_ == null)
			cb_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FillClone_Lru_yandex_garsatia_map_TileRenderEntry_);
		return cb_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_;
	}

	/// <summary>
	/// Wraps the entry and its argument, neither taking ownership of its reference, and calls the
	/// virtual managed FillClone so an override runs.
	/// </summary>
	private static void n_FillClone_Lru_yandex_garsatia_map_TileRenderEntry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::RU.Yandex.Garsatia.Map.TileRenderEntry __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::RU.Yandex.Garsatia.Map.TileRenderEntry p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.FillClone (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID for fillClone, resolved on the first call.
	/// </summary>
	static IntPtr id_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_;
	// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='fillClone' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.TileRenderEntry']]"
	[Register ("fillClone", "(Lru/yandex/garsatia/map/TileRenderEntry;)V", "GetFillClone_Lru_yandex_garsatia_map_TileRenderEntry_Handler")]
	public virtual unsafe void FillClone (global::RU.Yandex.Garsatia.Map.TileRenderEntry p0)
	{
		if (id_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_ == IntPtr.Zero)
			id_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_ = JNIEnv.GetMethodID (class_ref, "fillClone", "(Lru/yandex/garsatia/map/TileRenderEntry;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// p0 goes in a single JValue. In the subclass case the ID is looked up again on
		// ThresholdClass at every call rather than read from the cached field.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_fillClone_Lru_yandex_garsatia_map_TileRenderEntry_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fillClone", "(Lru/yandex/garsatia/map/TileRenderEntry;)V"), __args);
	}

	/// <summary>
	/// Method IDs for getVersion and setVersion, each filled on first use of its accessor.
	/// </summary>
	static IntPtr id_getVersion;
	static IntPtr id_setVersion_I;
	public virtual unsafe int Version {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='getVersion' and count(parameter)=0]"
		[Register ("getVersion", "()I", "GetGetVersionHandler")]
		get {
			if (id_getVersion == IntPtr.Zero)
				id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
			// Virtual call for the exact type; for a subclass, a nonvirtual call into the Java
			// base implementation keeps base calls from managed overrides from looping back.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getVersion);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TileRenderEntry']/method[@name='setVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVersion", "(I)V", "GetSetVersion_IHandler")]
		set {
			// The new value travels in one stack-allocated JValue; dispatch follows the same type
			// comparison as the getter.
			if (id_setVersion_I == IntPtr.Zero)
				id_setVersion_I = JNIEnv.GetMethodID (class_ref, "setVersion", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setVersion_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVersion", "(I)V"), __args);
		}
	}

}
}
