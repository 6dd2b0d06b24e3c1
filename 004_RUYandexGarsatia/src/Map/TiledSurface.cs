/*
 * Wraps a Java TiledSurface object for managed callers. Each method resolves its Java method ID on
 * first use, caches it in a static field, and makes a plain JNI call on Handle with its arguments
 * passed as JValue values. The class is sealed and no Register attribute names a callback handler,
 * so Java never calls back into managed code here. Only the internal handle constructor exists, so
 * every instance wraps a Java object that already exists. It also implements IRunnable, with Run
 * forwarding to the Java run method.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Map {
// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='TiledSurface']"
[global::Android.Runtime.Register ("ru/yandex/garsatia/map/TiledSurface", DoNotGenerateAcw=true)]
public sealed class TiledSurface : global::Java.Lang.Object, global::Java.Lang.IRunnable {
	/// <summary>
	/// Cached JNI class reference, filled on the first read of class_ref and reused after.
	/// </summary>
	internal static IntPtr java_class_handle;

	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("ru/yandex/garsatia/map/TiledSurface", ref java_class_handle);
		}
	}

	/// <summary>
	/// The methods here never consult this, because the class is sealed and no managed subclass can
	/// need nonvirtual dispatch.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (TiledSurface); }
	}

	/// <summary>
	/// Internal only, so code outside this assembly cannot create a new Java TiledSurface; transfer
	/// says whether the wrapper takes ownership of javaReference.
	/// </summary>
	internal TiledSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Each Java overload of a has its own cached ID field, because a JNI method ID is tied to one
	/// exact signature; sharing a field would call the wrong overload.
	/// </summary>
	static IntPtr id_a;
	[Register ("a", "()V", "")]
	public void A ()
	{
		if (id_a == IntPtr.Zero)
			id_a = JNIEnv.GetMethodID (class_ref, "a", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_a);
	}

	/// <summary>
	/// The Canvas is passed as its JNI reference in a JValue, and the call returns nothing to
	/// marshal.
	/// </summary>
	static IntPtr id_a_Landroid_graphics_Canvas_;
	[Register ("a", "(Landroid/graphics/Canvas;)V", "")]
	public void A (global::Android.Graphics.Canvas p0)
	{
		if (id_a_Landroid_graphics_Canvas_ == IntPtr.Zero)
			id_a_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "a", "(Landroid/graphics/Canvas;)V");
		JNIEnv.CallVoidMethod  (Handle, id_a_Landroid_graphics_Canvas_, new JValue (p0));
	}

	/// <summary>
	/// Two floats and a Point go in as three JValue arguments. The returned Java object is wrapped
	/// as a Point with TransferLocalRef, so the wrapper owns the local reference from the call.
	/// </summary>
	static IntPtr id_a_FFLru_yandex_garsatia_utils_Point_;
	[Register ("a", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;", "")]
	public global::RU.Yandex.Garsatia.Utils.Point A (float p0, float p1, global::RU.Yandex.Garsatia.Utils.Point p2)
	{
		if (id_a_FFLru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
			id_a_FFLru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "a", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;");
		return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallObjectMethod  (Handle, id_a_FFLru_yandex_garsatia_utils_Point_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Overload taking one int; its ID field is kept apart from the two-int overload below because
	/// the signatures differ.
	/// </summary>
	static IntPtr id_a_I;
	[Register ("a", "(I)V", "")]
	public void A (int p0)
	{
		if (id_a_I == IntPtr.Zero)
			id_a_I = JNIEnv.GetMethodID (class_ref, "a", "(I)V");
		JNIEnv.CallVoidMethod  (Handle, id_a_I, new JValue (p0));
	}

	static IntPtr id_a_II;
	[Register ("a", "(II)V", "")]
	public void A (int p0, int p1)
	{
		if (id_a_II == IntPtr.Zero)
			id_a_II = JNIEnv.GetMethodID (class_ref, "a", "(II)V");
		JNIEnv.CallVoidMethod  (Handle, id_a_II, new JValue (p0), new JValue (p1));
	}

	/// <summary>
	/// Overload taking a Tile, told apart from the other a methods only by its JNI signature.
	/// </summary>
	static IntPtr id_a_Lru_yandex_garsatia_map_Tile_;
	[Register ("a", "(Lru/yandex/garsatia/map/Tile;)V", "")]
	public void A (global::RU.Yandex.Garsatia.Map.Tile p0)
	{
		if (id_a_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
			id_a_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/map/Tile;)V");
		JNIEnv.CallVoidMethod  (Handle, id_a_Lru_yandex_garsatia_map_Tile_, new JValue (p0));
	}

	/// <summary>
	/// Returns an android.graphics.PointF wrapped with TransferLocalRef; the argument is this
	/// library's Point type.
	/// </summary>
	static IntPtr id_a_Lru_yandex_garsatia_utils_Point_;
	[Register ("a", "(Lru/yandex/garsatia/utils/Point;)Landroid/graphics/PointF;", "")]
	public global::Android.Graphics.PointF A (global::RU.Yandex.Garsatia.Utils.Point p0)
	{
		if (id_a_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
			id_a_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/utils/Point;)Landroid/graphics/PointF;");
		return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod  (Handle, id_a_Lru_yandex_garsatia_utils_Point_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Passes the listener to the Java addTileRenderListener as a JNI reference;
	/// RemoveTileRenderListener below takes the same argument type.
	/// </summary>
	static IntPtr id_addTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_;
	[Register ("addTileRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V", "")]
	public void AddTileRenderListener (global::RU.Yandex.Garsatia.Map.ITileRenderListener p0)
	{
		if (id_addTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
			id_addTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID (class_ref, "addTileRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V");
		JNIEnv.CallVoidMethod  (Handle, id_addTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_, new JValue (p0));
	}

	static IntPtr id_b;
	[Register ("b", "()V", "")]
	public void B ()
	{
		if (id_b == IntPtr.Zero)
			id_b = JNIEnv.GetMethodID (class_ref, "b", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_b);
	}

	/// <summary>
	/// Same parameter types as the three-argument a overload but a different Java method name, so
	/// it needs its own ID.
	/// </summary>
	static IntPtr id_b_FFLru_yandex_garsatia_utils_Point_;
	[Register ("b", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;", "")]
	public global::RU.Yandex.Garsatia.Utils.Point B (float p0, float p1, global::RU.Yandex.Garsatia.Utils.Point p2)
	{
		if (id_b_FFLru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
			id_b_FFLru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "b", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;");
		return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallObjectMethod  (Handle, id_b_FFLru_yandex_garsatia_utils_Point_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Unlike a(int, int), which returns nothing, this overload returns a JNI boolean read through
	/// CallBooleanMethod.
	/// </summary>
	static IntPtr id_b_II;
	[Register ("b", "(II)Z", "")]
	public bool B (int p0, int p1)
	{
		if (id_b_II == IntPtr.Zero)
			id_b_II = JNIEnv.GetMethodID (class_ref, "b", "(II)Z");
		return JNIEnv.CallBooleanMethod  (Handle, id_b_II, new JValue (p0), new JValue (p1));
	}

	static IntPtr id_b_Lru_yandex_garsatia_utils_Point_;
	[Register ("b", "(Lru/yandex/garsatia/utils/Point;)Landroid/graphics/PointF;", "")]
	public global::Android.Graphics.PointF B (global::RU.Yandex.Garsatia.Utils.Point p0)
	{
		if (id_b_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
			id_b_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "b", "(Lru/yandex/garsatia/utils/Point;)Landroid/graphics/PointF;");
		return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod  (Handle, id_b_Lru_yandex_garsatia_utils_Point_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
	}

	static IntPtr id_c;
	[Register ("c", "()V", "")]
	public void C ()
	{
		if (id_c == IntPtr.Zero)
			id_c = JNIEnv.GetMethodID (class_ref, "c", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_c);
	}

	static IntPtr id_c_FFLru_yandex_garsatia_utils_Point_;
	[Register ("c", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;", "")]
	public global::RU.Yandex.Garsatia.Utils.Point C (float p0, float p1, global::RU.Yandex.Garsatia.Utils.Point p2)
	{
		if (id_c_FFLru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
			id_c_FFLru_yandex_garsatia_utils_Point_ = JNIEnv.GetMethodID (class_ref, "c", "(FFLru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;");
		return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallObjectMethod  (Handle, id_c_FFLru_yandex_garsatia_utils_Point_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// The result comes from CallBooleanMethod with no arguments.
	/// </summary>
	static IntPtr id_d;
	[Register ("d", "()Z", "")]
	public bool D ()
	{
		if (id_d == IntPtr.Zero)
			id_d = JNIEnv.GetMethodID (class_ref, "d", "()Z");
		return JNIEnv.CallBooleanMethod  (Handle, id_d);
	}

	static IntPtr id_e;
	[Register ("e", "()I", "")]
	public int E ()
	{
		if (id_e == IntPtr.Zero)
			id_e = JNIEnv.GetMethodID (class_ref, "e", "()I");
		return JNIEnv.CallIntMethod  (Handle, id_e);
	}

	static IntPtr id_f;
	[Register ("f", "()V", "")]
	public void F ()
	{
		if (id_f == IntPtr.Zero)
			id_f = JNIEnv.GetMethodID (class_ref, "f", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_f);
	}

	/// <summary>
	/// The returned Java Thread is wrapped with TransferLocalRef, so the wrapper owns the local
	/// reference from the call.
	/// </summary>
	static IntPtr id_g;
	[Register ("g", "()Ljava/lang/Thread;", "")]
	public global::Java.Lang.Thread G ()
	{
		if (id_g == IntPtr.Zero)
			id_g = JNIEnv.GetMethodID (class_ref, "g", "()Ljava/lang/Thread;");
		return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (JNIEnv.CallObjectMethod  (Handle, id_g), JniHandleOwnership.TransferLocalRef);
	}

	static IntPtr id_h;
	[Register ("h", "()V", "")]
	public void H ()
	{
		if (id_h == IntPtr.Zero)
			id_h = JNIEnv.GetMethodID (class_ref, "h", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_h);
	}

	/// <summary>
	/// CallFloatMethod returns the Java float as a C# float, so no conversion is needed.
	/// </summary>
	static IntPtr id_i;
	[Register ("i", "()F", "")]
	public float I ()
	{
		if (id_i == IntPtr.Zero)
			id_i = JNIEnv.GetMethodID (class_ref, "i", "()F");
		return JNIEnv.CallFloatMethod  (Handle, id_i);
	}

	static IntPtr id_j;
	[Register ("j", "()V", "")]
	public void J ()
	{
		if (id_j == IntPtr.Zero)
			id_j = JNIEnv.GetMethodID (class_ref, "j", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_j);
	}

	/// <summary>
	/// Counterpart of AddTileRenderListener; it calls removeTileRenderListener with the same
	/// argument signature.
	/// </summary>
	static IntPtr id_removeTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_;
	[Register ("removeTileRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V", "")]
	public void RemoveTileRenderListener (global::RU.Yandex.Garsatia.Map.ITileRenderListener p0)
	{
		if (id_removeTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
			id_removeTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID (class_ref, "removeTileRenderListener", "(Lru/yandex/garsatia/map/TileRenderListener;)V");
		JNIEnv.CallVoidMethod  (Handle, id_removeTileRenderListener_Lru_yandex_garsatia_map_TileRenderListener_, new JValue (p0));
	}

	/// <summary>
	/// Satisfies IRunnable by calling the Java run method directly; because the class is sealed, no
	/// nonvirtual path is needed.
	/// </summary>
	static IntPtr id_run;
	[Register ("run", "()V", "")]
	public void Run ()
	{
		if (id_run == IntPtr.Zero)
			id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_run);
	}

}
}
