/*
 * Wraps a Java drag-and-drop overlay item so managed code can create one, read and set its
 * Dragable flag, and call the Java methods a and b. Java can also call back into managed overrides
 * of the same members. Each outgoing call resolves a JNI method ID once and caches it in a static
 * field. It then calls virtually or non-virtually, depending on whether the instance is a managed
 * subclass. Incoming calls arrive through the static n_ methods, which find the managed peer of
 * the Java object and forward to the virtual member, so a subclass override applies on both sides.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Drag {
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/drag/DragAndDropItem", DoNotGenerateAcw=true)]
	public partial class DragAndDropItem : global::RU.Yandex.Garsatia.Overlay.OverlayItem {
		/// <summary>
		/// Hides the base class's cache so this type keeps its own global class reference; it stays
		/// zero until class_ref first resolves it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call and reuses it afterwards, so every
		/// method ID below is looked up against the same class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/drag/DragAndDropItem", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose implementation the non-virtual branches below call;
		/// ThresholdType is compared with GetType() to choose that branch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DragAndDropItem); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer states whether this
		/// wrapper takes ownership of the passed reference.
		/// </summary>
		protected DragAndDropItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, resolved on the first construction of an exact DragAndDropItem
		/// and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/constructor[@name='DragAndDropItem' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
		[Register (".ctor", "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", "")]
		public unsafe DragAndDropItem (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, global::Android.Graphics.Drawables.Drawable p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it, so creating another object would duplicate it.
			if (Handle != IntPtr.Zero)
				return;

			// The arguments live on the stack, which is long enough because both create calls
			// finish before the constructor returns.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass must instantiate its own Java class rather than DragAndDropItem,
			// so creation goes through GetType() instead of the cached constructor ID.
			if (GetType () != typeof (DragAndDropItem)) {
				// SetHandle runs between Start and Finish, so the managed peer is registered
				// before the Java constructor body executes. Virtual calls the constructor makes
				// back into managed code therefore find this object. The local reference is handed
				// over and kept as the handle.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V", __args);
				return;
			}

			if (id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/utils/GeoPoint;Landroid/graphics/drawable/Drawable;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_utils_GeoPoint_Landroid_graphics_drawable_Drawable_, __args);
		}

		/// <summary>
		/// Delegate Java invokes for isDragable; it is created on first request and shared by all
		/// instances.
		/// </summary>
		static Delegate cb_isDragable;
#pragma warning disable 0169
		/// <summary>
		/// Found through the name given in the Register attribute on the Dragable getter rather
		/// than called from C#.
		/// </summary>
		static Delegate GetIsDragableHandler ()
		{
			if (cb_isDragable == null)
				cb_isDragable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDragable);
			return cb_isDragable;
		}

		/// <summary>
		/// Java-to-managed entry point: it maps the Java receiver to its managed peer without
		/// taking ownership of the reference, then reads the virtual property so a subclass
		/// override answers.
		/// </summary>
		static bool n_IsDragable (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Dragable;
		}
#pragma warning restore 0169

		static Delegate cb_setDragable_Z;
#pragma warning disable 0169
		static Delegate GetSetDragable_ZHandler ()
		{
			if (cb_setDragable_Z == null)
				cb_setDragable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDragable_Z);
			return cb_setDragable_Z;
		}

		/// <summary>
		/// Same routing as n_IsDragable, but it passes the Java boolean to the property setter.
		/// </summary>
		static void n_SetDragable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dragable = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both IDs are zero until the getter or setter first runs, then resolved once and reused.
		/// </summary>
		static IntPtr id_isDragable;
		static IntPtr id_setDragable_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/property[@name='Dragable']"
		public virtual unsafe bool Dragable {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='isDragable' and count(parameter)=0]"
			[Register ("isDragable", "()Z", "GetIsDragableHandler")]
			get {
				if (id_isDragable == IntPtr.Zero)
						id_isDragable = JNIEnv.GetMethodID (class_ref, "isDragable", "()Z");
				// When a managed subclass is the runtime type, a virtual JNI call would reach its
				// Java override, which calls back into the managed override and loops. Calling
				// non-virtually against ThresholdClass runs the DragAndDropItem Java body instead.
				// That method ID is looked up on every such call rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isDragable);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDragable", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='setDragable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDragable", "(Z)V", "GetSetDragable_ZHandler")]
			set {
				if (id_setDragable_Z == IntPtr.Zero)
						id_setDragable_Z = JNIEnv.GetMethodID (class_ref, "setDragable", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDragable_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDragable", "(Z)V"), __args);
			}
		}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_A);
			return cb_a;
		}

		static int n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A ();
		}
#pragma warning restore 0169

		static Delegate cb_a_I;
#pragma warning disable 0169
		static Delegate GetA_IHandler ()
		{
			if (cb_a_I == null)
				cb_a_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_A_I);
			return cb_a_I;
		}

		static void n_A_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_B);
			return cb_b;
		}

		static int n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B ();
		}
#pragma warning restore 0169

		static Delegate cb_b_I;
#pragma warning disable 0169
		static Delegate GetB_IHandler ()
		{
			if (cb_b_I == null)
				cb_b_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_B_I);
			return cb_b_I;
		}

		static void n_B_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both overloads share the Java name a and differ only by signature, so each needs its own
		/// cached ID.
		/// </summary>
		static IntPtr id_a;
		static IntPtr id_a_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()I", "GetAHandler")]
		public virtual unsafe int A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()I");
			// Same virtual or non-virtual split as Dragable; the Java int is returned unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_a);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()I"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='a' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("a", "(I)V", "GetA_IHandler")]
		public virtual unsafe void A (int p0)
		{
			if (id_a_I == IntPtr.Zero)
				id_a_I = JNIEnv.GetMethodID (class_ref, "a", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_a_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(I)V"), __args);
		}

		static IntPtr id_b;
		static IntPtr id_b_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()I", "GetBHandler")]
		public virtual unsafe int B ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_b);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()I"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropItem']/method[@name='b' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("b", "(I)V", "GetB_IHandler")]
		public virtual unsafe void B (int p0)
		{
			if (id_b_I == IntPtr.Zero)
				id_b_I = JNIEnv.GetMethodID (class_ref, "b", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_b_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(I)V"), __args);
		}
	}
}
