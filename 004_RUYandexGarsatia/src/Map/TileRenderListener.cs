/*
 * Declares the .NET form of the Java TileRenderListener interface: a visibility flag, a byte
 * priority, and per-tile entry creation, update checks and rendering onto an Android Canvas. It
 * also declares an invoker that wraps a Java object implementing the interface. A .NET call to the
 * invoker looks up each Java method ID on first use, caches it per instance, and calls it through
 * JNI on the wrapped handle. A call from Java enters through the static n_ methods, which wrap raw
 * handles without taking ownership, call the interface member and convert the result back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Map {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']"
	[Register ("ru/yandex/garsatia/map/TileRenderListener", "", "RU.Yandex.Garsatia.Map.ITileRenderListenerInvoker")]
	public partial interface ITileRenderListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']/method[@name='isVisible' and count(parameter)=0]"
		bool IsVisible {
			// Each Register attribute ties a member to its Java name, its JNI signature and the
			// static method that supplies its native callback. "()Z" is a method with no arguments
			// returning boolean.
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']/method[@name='getPriority' and count(parameter)=0]"
		sbyte Priority {
			// "()B" returns a Java byte, which is signed, so it maps to sbyte with a range of -128
			// to 127.
			[Register ("getPriority", "()B", "GetGetPriorityHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']/method[@name='createEntry' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.Tile']]"
		[Register ("createEntry", "(Lru/yandex/garsatia/map/Tile;)Lru/yandex/garsatia/map/TileRenderEntry;", "GetCreateEntry_Lru_yandex_garsatia_map_Tile_Handler")]
		TileRenderEntry CreateEntry (Tile p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']/method[@name='needsUpdate' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.map.Tile']]"
		[Register ("needsUpdate", "(Lru/yandex/garsatia/map/Tile;)Z", "GetNeedsUpdate_Lru_yandex_garsatia_map_Tile_Handler")]
		bool NeedsUpdate (Tile p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.map']/interface[@name='TileRenderListener']/method[@name='renderTile' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.map.Tile'] and parameter[2][@type='android.graphics.Canvas']]"
		[Register ("renderTile", "(Lru/yandex/garsatia/map/Tile;Landroid/graphics/Canvas;)Z", "GetRenderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_Handler")]
		bool RenderTile (Tile p0, global::Android.Graphics.Canvas p1);

	}

	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/TileRenderListener", DoNotGenerateAcw=true)]
	internal class ITileRenderListenerInvoker : global::Java.Lang.Object, ITileRenderListener {

		/// <summary>
		/// Found once when the type is first used; Validate checks each wrapped handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/yandex/garsatia/map/TileRenderListener");

		/// <summary>
		/// Per-instance global reference to the wrapped object's class, used for every GetMethodID
		/// lookup. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static ITileRenderListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITileRenderListener> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the constructor's base call, so a handle of the wrong Java type throws
		/// InvalidCastException, naming both classes, before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.yandex.garsatia.map.TileRenderListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Reset to zero after deletion, so calling Dispose again does not free the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITileRenderListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. A global copy is kept for later lookups, and the local one is freed
			// immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITileRenderListenerInvoker); }
		}

		static Delegate cb_isVisible;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and cached in the static field, so every registration shares one
		/// delegate. Its Func shape (env, this) -&gt; bool must match "()Z".
		/// </summary>
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the handle owned by the Java caller, so the wrapper does not
			// delete it.
			ITileRenderListener __this = global::Java.Lang.Object.GetObject<ITileRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsVisible;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isVisible;
		public bool IsVisible {
			get {
				// The JNI lookup runs only while the cached ID is still zero, so it happens once
				// per invoker instance.
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isVisible);
			}
		}

		static Delegate cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetPriority);
			return cb_getPriority;
		}

		static sbyte n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			ITileRenderListener __this = global::Java.Lang.Object.GetObject<ITileRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			sbyte __ret = __this.Priority;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getPriority;
		public sbyte Priority {
			get {
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()B");
				// CallByteMethod returns the Java byte as sbyte, so a negative priority stays
				// negative.
				return JNIEnv.CallByteMethod (((global::Java.Lang.Object) this).Handle, id_getPriority);
			}
		}

		static Delegate cb_createEntry_Lru_yandex_garsatia_map_Tile_;
#pragma warning disable 0169
		static Delegate GetCreateEntry_Lru_yandex_garsatia_map_Tile_Handler ()
		{
			// The Func shape (env, this, tile) -> handle matches a Java method that takes one
			// object and returns an object.
			if (cb_createEntry_Lru_yandex_garsatia_map_Tile_ == null)
				cb_createEntry_Lru_yandex_garsatia_map_Tile_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateEntry_Lru_yandex_garsatia_map_Tile_);
			return cb_createEntry_Lru_yandex_garsatia_map_Tile_;
		}

		static IntPtr n_CreateEntry_Lru_yandex_garsatia_map_Tile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ITileRenderListener __this = global::Java.Lang.Object.GetObject<ITileRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.Tile p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.Tile> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the returned entry into a local JNI reference, which Java
			// receives as the result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateEntry (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_createEntry_Lru_yandex_garsatia_map_Tile_;
		public unsafe global::RU.Yandex.Garsatia.Map.TileRenderEntry CreateEntry (global::RU.Yandex.Garsatia.Map.Tile p0)
		{
			if (id_createEntry_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
				id_createEntry_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetMethodID (class_ref, "createEntry", "(Lru/yandex/garsatia/map/Tile;)Lru/yandex/garsatia/map/TileRenderEntry;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallObjectMethod returns a new local reference. TransferLocalRef gives it to the
			// wrapper, which takes ownership instead of leaving it for the caller to free.
			global::RU.Yandex.Garsatia.Map.TileRenderEntry __ret = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.TileRenderEntry> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_createEntry_Lru_yandex_garsatia_map_Tile_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_needsUpdate_Lru_yandex_garsatia_map_Tile_;
#pragma warning disable 0169
		static Delegate GetNeedsUpdate_Lru_yandex_garsatia_map_Tile_Handler ()
		{
			// Cached like the other callbacks; the shape takes the tile handle and returns a
			// boolean, matching "(...Tile;)Z".
			if (cb_needsUpdate_Lru_yandex_garsatia_map_Tile_ == null)
				cb_needsUpdate_Lru_yandex_garsatia_map_Tile_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_NeedsUpdate_Lru_yandex_garsatia_map_Tile_);
			return cb_needsUpdate_Lru_yandex_garsatia_map_Tile_;
		}

		static bool n_NeedsUpdate_Lru_yandex_garsatia_map_Tile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ITileRenderListener __this = global::Java.Lang.Object.GetObject<ITileRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.Tile p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.Tile> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.NeedsUpdate (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_needsUpdate_Lru_yandex_garsatia_map_Tile_;
		public unsafe bool NeedsUpdate (global::RU.Yandex.Garsatia.Map.Tile p0)
		{
			if (id_needsUpdate_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
				id_needsUpdate_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetMethodID (class_ref, "needsUpdate", "(Lru/yandex/garsatia/map/Tile;)Z");
			// stackalloc keeps the one argument on the stack for the duration of the call, so each
			// call allocates nothing on the heap.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_needsUpdate_Lru_yandex_garsatia_map_Tile_, __args);
			return __ret;
		}

		static Delegate cb_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetRenderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_Handler ()
		{
			// The shape takes two object handles, tile then canvas, and returns a boolean,
			// matching the Java signature.
			if (cb_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_ == null)
				cb_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_RenderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_);
			return cb_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_;
		}

		static bool n_RenderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ITileRenderListener __this = global::Java.Lang.Object.GetObject<ITileRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Map.Tile p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Map.Tile> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Canvas handle is wrapped the same way, without taking ownership, so the Java
			// caller still owns it after rendering.
			global::Android.Graphics.Canvas p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RenderTile (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_;
		public unsafe bool RenderTile (global::RU.Yandex.Garsatia.Map.Tile p0, global::Android.Graphics.Canvas p1)
		{
			if (id_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "renderTile", "(Lru/yandex/garsatia/map/Tile;Landroid/graphics/Canvas;)Z");
			// Two slots, filled in parameter order (Tile, then Canvas), to match
			// "(...Tile;...Canvas;)Z"; swapping them would pass the arguments in the wrong
			// positions.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_renderTile_Lru_yandex_garsatia_map_Tile_Landroid_graphics_Canvas_, __args);
			return __ret;
		}

	}
}
