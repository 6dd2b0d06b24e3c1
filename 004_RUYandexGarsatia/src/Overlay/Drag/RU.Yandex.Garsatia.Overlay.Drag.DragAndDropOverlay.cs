/*
 * Wraps a Java drag-and-drop overlay built from a MapController. It exposes a protected double
 * field and three operations taking or affecting a DragAndDropItem: setting it, clearing it, and
 * reacting to a click on it. Outgoing calls cache their JNI method or field IDs in static fields
 * and choose a virtual or non-virtual call by comparing the runtime type with ThresholdType.
 * Incoming calls from Java reach the static n_ methods, which resolve the managed peers of the
 * overlay and of any item argument, then call the virtual member so managed overrides run.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Drag {
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/drag/DragAndDropOverlay", DoNotGenerateAcw=true)]
	public partial class DragAndDropOverlay : global::RU.Yandex.Garsatia.Overlay.Overlay {
		/// <summary>
		/// Field ID for the Java double field a, resolved lazily by whichever accessor runs first.
		/// </summary>
		static IntPtr a_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropOverlay']/field[@name='a' and @type='double']"
		[Register ("a")]
		protected double A {
			// Reads the Java field directly, so no Java method and no override is involved.
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "D");
				return JNIEnv.GetDoubleField (Handle, a_jfieldId);
			}
			// Writes straight into the Java field. The signature "D" must match the field's
			// declared double type for the lookup to succeed.
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "D");
				JNIEnv.SetField (Handle, a_jfieldId, value);
			}
		}

		/// <summary>
		/// Own cache of the global class reference, separate from the base class's one.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/drag/DragAndDropOverlay", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class whose implementation the non-virtual branches below call when the instance is
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DragAndDropOverlay); }
		}

		/// <summary>
		/// Wraps an existing Java overlay; transfer states who owns the passed reference.
		/// </summary>
		protected DragAndDropOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropOverlay']/constructor[@name='DragAndDropOverlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
		[Register (".ctor",
		           "(Lru/yandex/garsatia/MapController;)V",
		           "")]
		public unsafe DragAndDropOverlay (global::RU.Yandex.Garsatia.MapController p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero means the Java object was created first and this peer is being attached to
			// it, so no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A managed subclass instantiates its own Java class via GetType(), because the cached
			// constructor ID below belongs to DragAndDropOverlay.
			if (GetType () != typeof (DragAndDropOverlay)) {
				// Registering the handle before FinishCreateInstance runs the Java constructor
				// lets callbacks made during construction reach this managed object.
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

		/// <summary>
		/// Delegate for Java calls to clearDragItem, built on first request and then shared.
		/// </summary>
		static Delegate cb_clearDragItem;
#pragma warning disable 0169
		static Delegate GetClearDragItemHandler ()
		{
			if (cb_clearDragItem == null)
				cb_clearDragItem = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearDragItem);
			return cb_clearDragItem;
		}

		/// <summary>
		/// Maps the Java receiver to its managed peer without taking ownership and calls the
		/// virtual method, so a subclass override handles the call.
		/// </summary>
		static void n_ClearDragItem (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearDragItem ();
		}
#pragma warning restore 0169

		static Delegate cb_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
#pragma warning disable 0169
		static Delegate GetOnClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_Handler ()
		{
			if (cb_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ == null)
				cb_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_);
			return cb_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
		}

		/// <summary>
		/// Performs two lookups, one for the overlay and one for the item argument, neither taking
		/// ownership of the references Java passed, before the protected virtual method is invoked.
		/// </summary>
		static void n_OnClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClickDragableItem (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
#pragma warning disable 0169
		static Delegate GetSetDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_Handler ()
		{
			if (cb_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ == null)
				cb_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_);
			return cb_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
		}

		/// <summary>
		/// Same two-peer lookup as the click callback, forwarding to SetDragItem.
		/// </summary>
		static void n_SetDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDragItem (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each ID starts at zero and is resolved once, on the first use of its wrapper.
		/// </summary>
		static IntPtr id_clearDragItem;
		static IntPtr id_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
		static IntPtr id_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropOverlay']/method[@name='clearDragItem' and count(parameter)=0]"
		[Register ("clearDragItem", "()V", "GetClearDragItemHandler")]
		public virtual unsafe void ClearDragItem ()
		{
			if (id_clearDragItem == IntPtr.Zero)
				id_clearDragItem = JNIEnv.GetMethodID (class_ref, "clearDragItem", "()V");
			// If a managed subclass is the runtime type, a virtual call would re-enter its managed
			// override. The non-virtual call against ThresholdClass runs the DragAndDropOverlay
			// Java body and looks up its ID on each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearDragItem);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearDragItem", "()V"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropOverlay']/method[@name='onClickDragableItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.drag.DragAndDropItem']]"
		[Register ("onClickDragableItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V", "GetOnClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_Handler")]
		protected virtual unsafe void OnClickDragableItem (global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem p0)
		{
			// Java also reaches this protected method through the registered handler, so an
			// override is used for calls from both sides.
			if (id_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ == IntPtr.Zero)
				id_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ = JNIEnv.GetMethodID (class_ref, "onClickDragableItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V");
			// The item is packed as a JNI object reference in the single argument slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onClickDragableItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClickDragableItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V"), __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.drag']/class[@name='DragAndDropOverlay']/method[@name='setDragItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.drag.DragAndDropItem']]"
		[Register ("setDragItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V", "GetSetDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_Handler")]
		public virtual unsafe void SetDragItem (global::RU.Yandex.Garsatia.Overlay.Drag.DragAndDropItem p0)
		{
			if (id_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ == IntPtr.Zero)
				id_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_ = JNIEnv.GetMethodID (class_ref, "setDragItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDragItem_Lru_yandex_garsatia_overlay_drag_DragAndDropItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDragItem", "(Lru/yandex/garsatia/overlay/drag/DragAndDropItem;)V"), __args);
		}
	}
}
