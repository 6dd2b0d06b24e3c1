/*
 * Binds a Java overlay class to managed code through JNI, so C# can read and write three of its
 * fields, call its methods, and subclass it. Every member first resolves a JNI field or method ID
 * and caches it in a static field, then works on the object's Handle. Outgoing calls go through
 * the public and protected members. Incoming calls from Java reach overridden members through the
 * static n_ callbacks, which find the managed wrapper and call its virtual member. GetType()
 * compared with ThresholdType picks the call style: virtual dispatch for an exact Overlay,
 * non-virtual calls into the Java base body for managed subclasses.
 */
using System;
using System.Collections;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace RU.Yandex.Garsatia.Overlay
{
    // Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']"
    [Register("ru/yandex/garsatia/overlay/Overlay", DoNotGenerateAcw=true)]
    public class Overlay : global::Java.Lang.Object, global::Java.Lang.IComparable {
        /// <summary>
        /// JNI field ID for the Java field "c"; zero means not yet looked up. It is static because
        /// a field ID belongs to the class and serves every instance.
        /// </summary>
        static IntPtr c_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/field[@name='c']"
        [Register ("c")]
        protected IList C {
            // Reads the field through the cached ID. TransferLocalRef hands the local reference
            // returned by GetObjectField to the list wrapper, so this getter needs no
            // DeleteLocalRef of its own, unlike the setter.
            get {
                // Both the getter and the setter hold this check, so whichever runs first resolves
                // the ID. The descriptor "Ljava/util/List;" must match the declared type of the
                // Java field, or the lookup fails.
                if (c_jfieldId == IntPtr.Zero)
                    c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Ljava/util/List;");
                return JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, c_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            // Turns the managed list into a new local JNI reference and stores it in the field.
            // The Java field then holds its own reference to the object, so deleting the local
            // handle afterwards does not drop the stored list.
            set {
                if (c_jfieldId == IntPtr.Zero)
                    c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Ljava/util/List;");
                IntPtr native_value = JavaList.ToLocalJniHandle (value);
                // The finally block deletes the local reference even if SetField throws, so
                // repeated sets do not fill the thread's local reference table.
                try {
                    JNIEnv.SetField (Handle, c_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the Java field "d", resolved on first use by D's getter or
        /// setter, in the same way as the ID for "c".
        /// </summary>
        static IntPtr d_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/field[@name='d']"
        [Register ("d")]
        protected IList D {
            // Uses the same read path as C, but against field "d"; the list wrapper takes over the
            // local reference.
            get {
                if (d_jfieldId == IntPtr.Zero)
                    d_jfieldId = JNIEnv.GetFieldID (class_ref, "d", "Ljava/util/List;");
                return JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, d_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            // Uses the same pattern as C's setter: create a local reference, store it, and always
            // delete the local reference in finally.
            set {
                if (d_jfieldId == IntPtr.Zero)
                    d_jfieldId = JNIEnv.GetFieldID (class_ref, "d", "Ljava/util/List;");
                IntPtr native_value = JavaList.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, d_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached JNI field ID for the Java field "e", whose descriptor names the Java
        /// MapController class rather than a list.
        /// </summary>
        static IntPtr e_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/field[@name='e']"
        [Register ("e")]
        protected MapController E {
            // The field holds one object rather than a collection, so the local reference is
            // wrapped with GetObject<MapController> instead of JavaList; the wrapper still owns
            // the reference through TransferLocalRef.
            get {
                if (e_jfieldId == IntPtr.Zero)
                    e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Lru/yandex/garsatia/MapController;");
                return global::Java.Lang.Object.GetObject<MapController> (JNIEnv.GetObjectField (Handle, e_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (e_jfieldId == IntPtr.Zero)
                    e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Lru/yandex/garsatia/MapController;");
                // The value is already a Java object wrapper, so JNIEnv.ToLocalJniHandle is used
                // here instead of the JavaList variant; the local reference is still deleted in
                // finally after SetField.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, e_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// JNI class reference filled in by FindClass the first time class_ref is read, then
        /// reused; it is passed by ref so the class lookup runs once.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method ID lookup in this class goes through this property. The
        /// slash-separated name is the JNI form of the Java class name.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/Overlay", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class whose method bodies the non-virtual branches call. Returning class_ref
        /// means a managed subclass calling a base member reaches this class's own Java
        /// implementation.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every bound member: only an instance whose runtime type is
        /// exactly Overlay takes the plain virtual-call path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Overlay); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// new wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected Overlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/constructor[@name='Overlay' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
        [Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
        public unsafe Overlay (MapController p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java object already backs this instance, so the
            // constructor returns rather than create a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Argument buffer on the stack, one JValue per constructor parameter; it lives until
            // the constructor returns, which covers both the Start and the Finish call.
            JValue *__args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // A managed subclass must get an instance of the Java class registered for its own
            // type, found from GetType(), so that Java calls to overridden methods route back to
            // the subclass; that constructor is found from the signature string, not the cached
            // ID.
            if (GetType () != typeof (Overlay)) {
                // Creation is split in two steps. Start allocates the Java object and SetHandle
                // binds it to this wrapper before the Java constructor body runs, so a callback
                // made during construction can already find this managed instance. Finish then
                // runs the constructor with the same arguments.
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
                return;
            }

            // Plain Overlay path. "<init>" is the JNI name for constructors, and
            // "(Lru/yandex/garsatia/MapController;)V" means one MapController argument and a void
            // return.
            if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
                id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
            // Uses the same two-step creation as the subclass path, but against this class and its
            // cached constructor ID.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
        }

        /// <summary>
        /// Delegate for the getIRender callback, built at most once and held in a static field so
        /// it stays referenced for as long as Java may call through it.
        /// </summary>
        static Delegate cb_getIRender;
#pragma warning disable 0169
        /// <summary>
        /// This handler is named in the third argument of the Register attribute on the IRender
        /// getter. The runtime finds it by that name when a managed subclass overrides the getter,
        /// which is why no code here calls it directly.
        /// </summary>
        static Delegate GetGetIRenderHandler ()
        {
            if (cb_getIRender == null)
                cb_getIRender = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIRender);
            return cb_getIRender;
        }

        /// <summary>
        /// Entry point from Java. It maps native__this to its managed wrapper with DoNotTransfer,
        /// because the reference belongs to the JNI call frame. It then reads the virtual IRender
        /// property, so any subclass override runs, and returns a new local reference to Java.
        /// </summary>
        static IntPtr n_GetIRender (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IRender);
        }
#pragma warning restore 0169

        static Delegate cb_setIRender_Lru_yandex_garsatia_overlay_IRender_;
#pragma warning disable 0169
        static Delegate GetSetIRender_Lru_yandex_garsatia_overlay_IRender_Handler ()
        {
            if (cb_setIRender_Lru_yandex_garsatia_overlay_IRender_ == null)
                cb_setIRender_Lru_yandex_garsatia_overlay_IRender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIRender_Lru_yandex_garsatia_overlay_IRender_);
            return cb_setIRender_Lru_yandex_garsatia_overlay_IRender_;
        }

        /// <summary>
        /// Setter callback from Java. Both incoming references are borrowed from the call frame, so
        /// neither wrapper takes ownership. Assigning through the virtual property runs any managed
        /// override.
        /// </summary>
        static void n_SetIRender_Lru_yandex_garsatia_overlay_IRender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IRender p0 = global::Java.Lang.Object.GetObject<IRender> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.IRender = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached getIRender and setIRender method IDs. They are kept apart because each accessor
        /// is bound to its own Java method.
        /// </summary>
        static IntPtr id_getIRender;
        static IntPtr id_setIRender_Lru_yandex_garsatia_overlay_IRender_;
        /// <summary>
        /// The getter and the setter are each registered to a separate Java method with its own
        /// callback handler, so a subclass can override either one.
        /// </summary>
        public virtual unsafe IRender IRender {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getIRender' and count(parameter)=0]"
            [Register ("getIRender", "()Lru/yandex/garsatia/overlay/IRender;", "GetGetIRenderHandler")]
            get {
                if (id_getIRender == IntPtr.Zero)
                    id_getIRender = JNIEnv.GetMethodID (class_ref, "getIRender", "()Lru/yandex/garsatia/overlay/IRender;");
                // An exact Overlay uses a virtual call, so Java dispatch still picks any Java-side
                // override. For a managed subclass the call is non-virtual into ThresholdClass: a
                // virtual call would reach the subclass's Java override, which calls back into the
                // managed override, and a base.IRender call there would loop forever. The method
                // ID in the else branch is looked up again on every call, not cached.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<IRender> (JNIEnv.CallObjectMethod  (Handle, id_getIRender), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<IRender> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIRender", "()Lru/yandex/garsatia/overlay/IRender;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='setIRender' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.IRender']]"
            [Register ("setIRender", "(Lru/yandex/garsatia/overlay/IRender;)V", "GetSetIRender_Lru_yandex_garsatia_overlay_IRender_Handler")]
            set {
                if (id_setIRender_Lru_yandex_garsatia_overlay_IRender_ == IntPtr.Zero)
                    id_setIRender_Lru_yandex_garsatia_overlay_IRender_ = JNIEnv.GetMethodID (class_ref, "setIRender", "(Lru/yandex/garsatia/overlay/IRender;)V");
                // One stack slot for the single IRender argument; new JValue(value) passes the
                // wrapper's Java reference.
                JValue *__args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Same dispatch choice as the getter: virtual for an exact Overlay, non-virtual
                // into the Java base body for subclasses.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setIRender_Lru_yandex_garsatia_overlay_IRender_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIRender", "(Lru/yandex/garsatia/overlay/IRender;)V"), __args);
            }
        }

        /// <summary>
        /// Delegate for the getId callback, built lazily and held in a static field like the other
        /// cb_ fields.
        /// </summary>
        static Delegate cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
            return cb_getId;
        }

        /// <summary>
        /// Returns the int straight to Java. Primitives need no reference conversion, so only
        /// native__this is mapped to a wrapper.
        /// </summary>
        static int n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Id;
        }
#pragma warning restore 0169

        static IntPtr id_getId;
        /// <summary>
        /// Read-only: only getId is bound, so there is no setter and no setter callback. The
        /// descriptor "()I" means no arguments and an int return.
        /// </summary>
        public virtual int Id {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getId' and count(parameter)=0]"
            [Register ("getId", "()I", "GetGetIdHandler")]
            get {
                if (id_getId == IntPtr.Zero)
                    id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
                // No argument array is needed for a parameterless call. Dispatch follows the same
                // ThresholdType rule as every other member.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getId);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId", "()I"));
            }
        }

        /// <summary>
        /// Delegate for the getMapController callback, created on first request by its handler
        /// method.
        /// </summary>
        static Delegate cb_getMapController;
#pragma warning disable 0169
        static Delegate GetGetMapControllerHandler ()
        {
            if (cb_getMapController == null)
                cb_getMapController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapController);
            return cb_getMapController;
        }

        static IntPtr n_GetMapController (IntPtr jnienv, IntPtr native__this)
        {
            // The returned MapController wrapper becomes a fresh local reference that Java
            // receives as the method's result.
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MapController);
        }
#pragma warning restore 0169

        static IntPtr id_getMapController;
        /// <summary>
        /// Reads through the Java getter getMapController, while E reads the Java field "e"
        /// directly. Both are typed MapController, but only this one can be overridden by a
        /// subclass.
        /// </summary>
        public virtual MapController MapController {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getMapController' and count(parameter)=0]"
            [Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler")]
            get {
                if (id_getMapController == IntPtr.Zero)
                    id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");
                // Wraps the returned local reference with TransferLocalRef, so the MapController
                // wrapper owns it.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<MapController> (JNIEnv.CallObjectMethod  (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<MapController> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMapController", "()Lru/yandex/garsatia/MapController;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for the getOverlayItems callback.
        /// </summary>
        static Delegate cb_getOverlayItems;
#pragma warning disable 0169
        static Delegate GetGetOverlayItemsHandler ()
        {
            if (cb_getOverlayItems == null)
                cb_getOverlayItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverlayItems);
            return cb_getOverlayItems;
        }

        static IntPtr n_GetOverlayItems (IntPtr jnienv, IntPtr native__this)
        {
            // JavaList.ToLocalJniHandle turns whatever IList the managed property returns into a
            // local reference of a Java list for the caller.
            return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OverlayItems);
        }
#pragma warning restore 0169

        static IntPtr id_getOverlayItems;
        /// <summary>
        /// Public list of the overlay's items as seen through the Java getter; "()Ljava/util/List;"
        /// means a java.util.List return with no arguments.
        /// </summary>
        public virtual IList OverlayItems {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getOverlayItems' and count(parameter)=0]"
            [Register ("getOverlayItems", "()Ljava/util/List;", "GetGetOverlayItemsHandler")]
            get {
                if (id_getOverlayItems == IntPtr.Zero)
                    id_getOverlayItems = JNIEnv.GetMethodID (class_ref, "getOverlayItems", "()Ljava/util/List;");
                // The Java list comes back as a local reference that JavaList.FromJniHandle takes
                // over through TransferLocalRef.
                if (GetType () == ThresholdType)
                    return JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOverlayItems), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOverlayItems", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for the getPrepareDrawList callback.
        /// </summary>
        static Delegate cb_getPrepareDrawList;
#pragma warning disable 0169
        static Delegate GetGetPrepareDrawListHandler ()
        {
            if (cb_getPrepareDrawList == null)
                cb_getPrepareDrawList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrepareDrawList);
            return cb_getPrepareDrawList;
        }

        static IntPtr n_GetPrepareDrawList (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed property's IList into a Java list reference for the Java
            // caller, as in the OverlayItems callback.
            return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PrepareDrawList);
        }
#pragma warning restore 0169

        static IntPtr id_getPrepareDrawList;
        /// <summary>
        /// Protected, so only subclasses see it. It binds the Java getter getPrepareDrawList, which
        /// is a different Java method from prepareDraw below.
        /// </summary>
        protected virtual IList PrepareDrawList {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getPrepareDrawList' and count(parameter)=0]"
            [Register ("getPrepareDrawList", "()Ljava/util/List;", "GetGetPrepareDrawListHandler")]
            get {
                if (id_getPrepareDrawList == IntPtr.Zero)
                    id_getPrepareDrawList = JNIEnv.GetMethodID (class_ref, "getPrepareDrawList", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPrepareDrawList), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrepareDrawList", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for the getPriority callback; the Func returns sbyte because Java's byte is
        /// signed.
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
        /// Returns the value as sbyte. A Java byte of -1 arrives as sbyte -1, not 255, and the
        /// range is -128 to 127 on both sides.
        /// </summary>
        static sbyte n_GetPriority (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Priority;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for setPriority; "_B" in the name matches the Java descriptor letter B for
        /// byte.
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
        /// Forwards a Java setPriority call to the virtual managed setter, so a subclass override
        /// of the setter runs.
        /// </summary>
        static void n_SetPriority_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
        {
            global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Priority = p0;
        }
#pragma warning restore 0169

        static IntPtr id_getPriority;
        static IntPtr id_setPriority_B;
        /// <summary>
        /// Bound to getPriority "()B" and setPriority "(B)V". Any sbyte value passes through
        /// unchanged, since both sides share the same signed 8-bit range.
        /// </summary>
        public virtual unsafe sbyte Priority {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='getPriority' and count(parameter)=0]"
            [Register ("getPriority", "()B", "GetGetPriorityHandler")]
            get {
                if (id_getPriority == IntPtr.Zero)
                    id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()B");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallByteMethod (Handle, id_getPriority);
                else
                    return JNIEnv.CallNonvirtualByteMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPriority", "()B"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='setPriority' and count(parameter)=1 and parameter[1][@type='byte']]"
            [Register ("setPriority", "(B)V", "GetSetPriority_BHandler")]
            set {
                // Lazy lookup of the setter ID, kept separate from the getter's ID field.
                if (id_setPriority_B == IntPtr.Zero)
                    id_setPriority_B = JNIEnv.GetMethodID (class_ref, "setPriority", "(B)V");
                JValue *__args = stackalloc JValue [1];
                // new JValue(value) stores the sbyte as a JNI byte argument.
                __args [0] = new JValue (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setPriority_B, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPriority", "(B)V"), __args);
            }
        }

        /// <summary>
        /// Delegate for the isVisible callback. Java's "is" getter name is bound to the managed
        /// Visible property.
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
        /// Returns the virtual Visible value to Java as a JNI boolean.
        /// </summary>
        static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Visible;
        }
#pragma warning restore 0169

        static Delegate cb_setVisible_Z;
#pragma warning disable 0169
        static Delegate GetSetVisible_ZHandler ()
        {
            if (cb_setVisible_Z == null)
                cb_setVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVisible_Z);
            return cb_setVisible_Z;
        }

        /// <summary>
        /// Forwards Java setVisible to the virtual managed setter.
        /// </summary>
        static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Visible = p0;
        }
#pragma warning restore 0169

        static IntPtr id_isVisible;
        static IntPtr id_setVisible_Z;
        /// <summary>
        /// Bound to isVisible "()Z" and setVisible "(Z)V"; Z is the JNI descriptor letter for
        /// boolean.
        /// </summary>
        public virtual unsafe bool Visible {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='isVisible' and count(parameter)=0]"
            [Register ("isVisible", "()Z", "GetIsVisibleHandler")]
            get {
                if (id_isVisible == IntPtr.Zero)
                    id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isVisible);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVisible", "()Z"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler")]
            set {
                // Lazy lookup of the setVisible method ID.
                if (id_setVisible_Z == IntPtr.Zero)
                    id_setVisible_Z = JNIEnv.GetMethodID (class_ref, "setVisible", "(Z)V");
                JValue *__args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setVisible_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisible", "(Z)V"), __args);
            }
        }

        /// <summary>
        /// Delegate for the two-float a(FF) callback that returns an OverlayItem reference.
        /// </summary>
        static Delegate cb_a_FF;
#pragma warning disable 0169
        static Delegate GetA_FFHandler ()
        {
            if (cb_a_FF == null)
                cb_a_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_A_FF);
            return cb_a_FF;
        }

        /// <summary>
        /// Both floats arrive by value, so only native__this is mapped to a wrapper and only the
        /// returned OverlayItem is turned into a local reference.
        /// </summary>
        static IntPtr n_A_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).A (p0, p1));
        }
#pragma warning restore 0169

        static IntPtr id_a_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='a' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("a", "(FF)Lru/yandex/garsatia/overlay/OverlayItem;", "GetA_FFHandler")]
        protected unsafe virtual OverlayItem A (float p0, float p1)
        {
            // The descriptor "(FF)Lru/yandex/garsatia/overlay/OverlayItem;" tells this overload
            // apart from A(Overlay); each has its own ID field and handler.
            if (id_a_FF == IntPtr.Zero)
                id_a_FF = JNIEnv.GetMethodID (class_ref, "a", "(FF)Lru/yandex/garsatia/overlay/OverlayItem;");
            // The floats fill slots 0 and 1 in the order of the Java parameters; swapping them
            // would swap the two values on the Java side.
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // The returned OverlayItem local reference is taken over by its wrapper through
            // TransferLocalRef on both branches.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<OverlayItem> (JNIEnv.CallObjectMethod  (Handle, id_a_FF, __args), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<OverlayItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(FF)Lru/yandex/garsatia/overlay/OverlayItem;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate for the a(Overlay) callback, which returns an int.
        /// </summary>
        static Delegate cb_a_Lru_yandex_garsatia_overlay_Overlay_;
#pragma warning disable 0169
        static Delegate GetA_Lru_yandex_garsatia_overlay_Overlay_Handler ()
        {
            if (cb_a_Lru_yandex_garsatia_overlay_Overlay_ == null)
                cb_a_Lru_yandex_garsatia_overlay_Overlay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_A_Lru_yandex_garsatia_overlay_Overlay_);
            return cb_a_Lru_yandex_garsatia_overlay_Overlay_;
        }

        /// <summary>
        /// Maps both the receiver and the argument from borrowed references, then calls the virtual
        /// A(Overlay) so a subclass override runs. The int result goes back unchanged.
        /// </summary>
        static int n_A_Lru_yandex_garsatia_overlay_Overlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Overlay p0 = global::Java.Lang.Object.GetObject<Overlay> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.A (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for a(Overlay)I. It is kept apart from id_a_FF because JNI resolves overloads
        /// by descriptor, not by name alone.
        /// </summary>
        static IntPtr id_a_Lru_yandex_garsatia_overlay_Overlay_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='a' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.Overlay']]"
        [Register ("a", "(Lru/yandex/garsatia/overlay/Overlay;)I", "GetA_Lru_yandex_garsatia_overlay_Overlay_Handler")]
        public virtual unsafe int A (Overlay p0)
        {
            // The lookup uses the descriptor "(Lru/yandex/garsatia/overlay/Overlay;)I": one
            // Overlay argument and an int return.
            if (id_a_Lru_yandex_garsatia_overlay_Overlay_ == IntPtr.Zero)
                id_a_Lru_yandex_garsatia_overlay_Overlay_ = JNIEnv.GetMethodID (class_ref, "a", "(Lru/yandex/garsatia/overlay/Overlay;)I");
            JValue *__args = stackalloc JValue [1];
            // The argument is passed as a JNI object reference in the single slot.
            __args [0] = new JValue (p0);

            int __ret;
            // Both branches store into __ret and return it once; the branch choice is the same
            // ThresholdType rule as the other members.
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallIntMethod  (Handle, id_a_Lru_yandex_garsatia_overlay_Overlay_, __args);
            else
                __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lru/yandex/garsatia/overlay/Overlay;)I"), __args);
            return __ret;
        }

        /// <summary>
        /// Delegate for the addOverlayItem callback.
        /// </summary>
        static Delegate cb_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
#pragma warning disable 0169
        static Delegate GetAddOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
        {
            if (cb_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
                cb_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_);
            return cb_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
        }

        /// <summary>
        /// Maps the borrowed receiver and item references to wrappers, then calls the virtual
        /// AddOverlayItem.
        /// </summary>
        static void n_AddOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            OverlayItem p0 = global::Java.Lang.Object.GetObject<OverlayItem> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddOverlayItem (p0);
        }
#pragma warning restore 0169

        static IntPtr id_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='addOverlayItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
        [Register ("addOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetAddOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler")]
        public virtual unsafe void AddOverlayItem (OverlayItem p0)
        {
            // The descriptor takes one OverlayItem and returns void. The ID is cached after the
            // first call.
            if (id_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == IntPtr.Zero)
                id_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = JNIEnv.GetMethodID (class_ref, "addOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V");
            JValue *__args = stackalloc JValue [1];
            // The item's Java reference is passed as the only argument.
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_addOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V"), __args);
        }

        /// <summary>
        /// Delegate for the parameterless clearOverlayItems callback.
        /// </summary>
        static Delegate cb_clearOverlayItems;
#pragma warning disable 0169
        static Delegate GetClearOverlayItemsHandler ()
        {
            if (cb_clearOverlayItems == null)
                cb_clearOverlayItems = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearOverlayItems);
            return cb_clearOverlayItems;
        }

        /// <summary>
        /// Forwards the Java call to the virtual ClearOverlayItems so a subclass override runs.
        /// </summary>
        static void n_ClearOverlayItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClearOverlayItems ();
        }
#pragma warning restore 0169

        static IntPtr id_clearOverlayItems;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='clearOverlayItems' and count(parameter)=0]"
        [Register ("clearOverlayItems", "()V", "GetClearOverlayItemsHandler")]
        public virtual void ClearOverlayItems ()
        {
            // "()V" has no arguments and no return, so this is the one void method here called
            // without an argument buffer.
            if (id_clearOverlayItems == IntPtr.Zero)
                id_clearOverlayItems = JNIEnv.GetMethodID (class_ref, "clearOverlayItems", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_clearOverlayItems);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearOverlayItems", "()V"));
        }

        /// <summary>
        /// Delegate for onDoubleTap; the Func takes two floats and returns bool.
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
        /// Passes both floats unchanged and returns the managed override's bool to Java.
        /// </summary>
        static bool n_OnDoubleTap_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDoubleTap (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_onDoubleTap_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onDoubleTap' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("onDoubleTap", "(FF)Z", "GetOnDoubleTap_FFHandler")]
        public virtual unsafe bool OnDoubleTap (float p0, float p1)
        {
            // "(FF)Z": two float arguments and a boolean return.
            if (id_onDoubleTap_FF == IntPtr.Zero)
                id_onDoubleTap_FF = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "(FF)Z");
            // Two floats go in slots 0 and 1 in the order of the Java parameters.
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_onDoubleTap_FF, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDoubleTap", "(FF)Z"), __args);
        }

        /// <summary>
        /// Delegate for onDown, which has the same (FF)Z shape as onDoubleTap.
        /// </summary>
        static Delegate cb_onDown_FF;
#pragma warning disable 0169
        static Delegate GetOnDown_FFHandler ()
        {
            if (cb_onDown_FF == null)
                cb_onDown_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnDown_FF);
            return cb_onDown_FF;
        }

        static bool n_OnDown_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            // Calls the virtual OnDown with the two floats unchanged and hands its bool result to
            // Java.
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDown (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_onDown_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onDown' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("onDown", "(FF)Z", "GetOnDown_FFHandler")]
        public virtual unsafe bool OnDown (float p0, float p1)
        {
            // Caches the onDown ID. The pattern is the same as the other two-float gesture
            // methods, but each has its own ID field.
            if (id_onDown_FF == IntPtr.Zero)
                id_onDown_FF = JNIEnv.GetMethodID (class_ref, "onDown", "(FF)Z");
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_onDown_FF, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDown", "(FF)Z"), __args);
        }

        /// <summary>
        /// Delegate for onLongPress, another (FF)Z gesture callback.
        /// </summary>
        static Delegate cb_onLongPress_FF;
#pragma warning disable 0169
        static Delegate GetOnLongPress_FFHandler ()
        {
            if (cb_onLongPress_FF == null)
                cb_onLongPress_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnLongPress_FF);
            return cb_onLongPress_FF;
        }

        static bool n_OnLongPress_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            // Forwards the two floats to the virtual OnLongPress.
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnLongPress (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_onLongPress_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onLongPress' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("onLongPress", "(FF)Z", "GetOnLongPress_FFHandler")]
        public virtual unsafe bool OnLongPress (float p0, float p1)
        {
            // Lazy lookup of the onLongPress method ID.
            if (id_onLongPress_FF == IntPtr.Zero)
                id_onLongPress_FF = JNIEnv.GetMethodID (class_ref, "onLongPress", "(FF)Z");
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_onLongPress_FF, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLongPress", "(FF)Z"), __args);
        }

        /// <summary>
        /// Delegate for onScroll; the Func lists four floats before the bool return.
        /// </summary>
        static Delegate cb_onScroll_FFFF;
#pragma warning disable 0169
        static Delegate GetOnScroll_FFFFHandler ()
        {
            if (cb_onScroll_FFFF == null)
                cb_onScroll_FFFF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, float, bool>) n_OnScroll_FFFF);
            return cb_onScroll_FFFF;
        }

        static bool n_OnScroll_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
        {
            // Passes all four floats in order p0 to p3 to the virtual OnScroll.
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnScroll (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        static IntPtr id_onScroll_FFFF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onScroll' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
        [Register ("onScroll", "(FFFF)Z", "GetOnScroll_FFFFHandler")]
        public virtual unsafe bool OnScroll (float p0, float p1, float p2, float p3)
        {
            // "(FFFF)Z": four float arguments and a boolean return.
            if (id_onScroll_FFFF == IntPtr.Zero)
                id_onScroll_FFFF = JNIEnv.GetMethodID (class_ref, "onScroll", "(FFFF)Z");
            // Four stack slots; index 0 to 3 must follow the Java parameter order, or the values
            // reach the wrong parameters.
            JValue *__args = stackalloc JValue [4];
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
        /// Delegate for onSingleTapUp, the last (FF)Z gesture callback of this shape here.
        /// </summary>
        static Delegate cb_onSingleTapUp_FF;
#pragma warning disable 0169
        static Delegate GetOnSingleTapUp_FFHandler ()
        {
            if (cb_onSingleTapUp_FF == null)
                cb_onSingleTapUp_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnSingleTapUp_FF);
            return cb_onSingleTapUp_FF;
        }

        static bool n_OnSingleTapUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            // Forwards the two floats to the virtual OnSingleTapUp and returns its bool.
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnSingleTapUp (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_onSingleTapUp_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onSingleTapUp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("onSingleTapUp", "(FF)Z", "GetOnSingleTapUp_FFHandler")]
        public virtual unsafe bool OnSingleTapUp (float p0, float p1)
        {
            // Lazy lookup of the onSingleTapUp ID.
            if (id_onSingleTapUp_FF == IntPtr.Zero)
                id_onSingleTapUp_FF = JNIEnv.GetMethodID (class_ref, "onSingleTapUp", "(FF)Z");
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_onSingleTapUp_FF, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSingleTapUp", "(FF)Z"), __args);
        }

        /// <summary>
        /// Delegate for onTouchEvent, whose single argument is an Android MotionEvent reference.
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
        /// The MotionEvent reference is borrowed from the JNI frame, so it is wrapped with
        /// DoNotTransfer before the virtual OnTouchEvent runs.
        /// </summary>
        static bool n_OnTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.OnTouchEvent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
        [Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnTouchEvent (global::Android.Views.MotionEvent p0)
        {
            // The descriptor names android.view.MotionEvent, so the lookup matches only the Java
            // overload that takes that type.
            if (id_onTouchEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
                id_onTouchEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouchEvent", "(Landroid/view/MotionEvent;)Z");
            JValue *__args = stackalloc JValue [1];
            // The MotionEvent wrapper's Java reference fills the single argument slot.
            __args [0] = new JValue (p0);

            bool __ret;
            // The result goes into __ret on either branch and is returned once.
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod  (Handle, id_onTouchEvent_Landroid_view_MotionEvent_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchEvent", "(Landroid/view/MotionEvent;)Z"), __args);
            return __ret;
        }

        /// <summary>
        /// Delegate for onTrackballEvent, which has the same MotionEvent-to-boolean shape as
        /// onTouchEvent.
        /// </summary>
        static Delegate cb_onTrackballEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
        static Delegate GetOnTrackballEvent_Landroid_view_MotionEvent_Handler ()
        {
            if (cb_onTrackballEvent_Landroid_view_MotionEvent_ == null)
                cb_onTrackballEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTrackballEvent_Landroid_view_MotionEvent_);
            return cb_onTrackballEvent_Landroid_view_MotionEvent_;
        }

        static bool n_OnTrackballEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Wraps the borrowed receiver and MotionEvent references, then calls the virtual
            // OnTrackballEvent.
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.OnTrackballEvent (p0);
        }
#pragma warning restore 0169

        static IntPtr id_onTrackballEvent_Landroid_view_MotionEvent_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onTrackballEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
        [Register ("onTrackballEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTrackballEvent_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnTrackballEvent (global::Android.Views.MotionEvent p0)
        {
            // Lazy lookup of the onTrackballEvent ID; its descriptor is the same as
            // onTouchEvent's, only the method name differs.
            if (id_onTrackballEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
                id_onTrackballEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTrackballEvent", "(Landroid/view/MotionEvent;)Z");
            JValue *__args = stackalloc JValue [1];
            __args [0] = new JValue (p0);

            bool __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod  (Handle, id_onTrackballEvent_Landroid_view_MotionEvent_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTrackballEvent", "(Landroid/view/MotionEvent;)Z"), __args);
            return __ret;
        }

        /// <summary>
        /// Delegate for onUp, another two-float gesture callback returning bool.
        /// </summary>
        static Delegate cb_onUp_FF;
#pragma warning disable 0169
        static Delegate GetOnUp_FFHandler ()
        {
            if (cb_onUp_FF == null)
                cb_onUp_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnUp_FF);
            return cb_onUp_FF;
        }

        static bool n_OnUp_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            // Forwards both floats to the virtual OnUp.
            return global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnUp (p0, p1);
        }
#pragma warning restore 0169

        static IntPtr id_onUp_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='onUp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("onUp", "(FF)Z", "GetOnUp_FFHandler")]
        public virtual unsafe bool OnUp (float p0, float p1)
        {
            // Lazy lookup of the onUp ID, with descriptor "(FF)Z".
            if (id_onUp_FF == IntPtr.Zero)
                id_onUp_FF = JNIEnv.GetMethodID (class_ref, "onUp", "(FF)Z");
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_onUp_FF, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUp", "(FF)Z"), __args);
        }

        /// <summary>
        /// Delegate for the prepareDraw callback, which returns a list.
        /// </summary>
        static Delegate cb_prepareDraw;
#pragma warning disable 0169
        static Delegate GetPrepareDrawHandler ()
        {
            if (cb_prepareDraw == null)
                cb_prepareDraw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PrepareDraw);
            return cb_prepareDraw;
        }

        static IntPtr n_PrepareDraw (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the IList returned by the virtual PrepareDraw into a local Java list
            // reference for the caller.
            return JavaList.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PrepareDraw ());
        }
#pragma warning restore 0169

        static IntPtr id_prepareDraw;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='prepareDraw' and count(parameter)=0]"
        [Register ("prepareDraw", "()Ljava/util/List;", "GetPrepareDrawHandler")]
        public virtual IList PrepareDraw ()
        {
            // "()Ljava/util/List;": no arguments and a list return. It is called as a method,
            // unlike the PrepareDrawList property above.
            if (id_prepareDraw == IntPtr.Zero)
                id_prepareDraw = JNIEnv.GetMethodID (class_ref, "prepareDraw", "()Ljava/util/List;");
            // The returned list reference is taken over by JavaList.FromJniHandle through
            // TransferLocalRef.
            if (GetType () == ThresholdType)
                return JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_prepareDraw), JniHandleOwnership.TransferLocalRef);
            else
                return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDraw", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate for the removeOverlayItem callback.
        /// </summary>
        static Delegate cb_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
#pragma warning disable 0169
        static Delegate GetRemoveOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler ()
        {
            if (cb_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == null)
                cb_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_);
            return cb_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
        }

        static void n_RemoveOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Maps the borrowed receiver and item references, then calls the virtual
            // RemoveOverlayItem.
            Overlay __this = global::Java.Lang.Object.GetObject<Overlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            OverlayItem p0 = global::Java.Lang.Object.GetObject<OverlayItem> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveOverlayItem (p0);
        }
#pragma warning restore 0169

        static IntPtr id_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/class[@name='Overlay']/method[@name='removeOverlayItem' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
        [Register ("removeOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetRemoveOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_Handler")]
        public virtual unsafe void RemoveOverlayItem (OverlayItem p0)
        {
            // Lazy lookup with the same OverlayItem-to-void descriptor that AddOverlayItem uses,
            // but under the Java method name removeOverlayItem.
            if (id_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ == IntPtr.Zero)
                id_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_ = JNIEnv.GetMethodID (class_ref, "removeOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V");
            JValue *__args = stackalloc JValue [1];
            // The item's Java reference fills the single argument slot.
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_removeOverlayItem_Lru_yandex_garsatia_overlay_OverlayItem_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeOverlayItem", "(Lru/yandex/garsatia/overlay/OverlayItem;)V"), __args);
        }

        /// <summary>
        /// Implements the Java comparison interface on the managed side only: no Java method is
        /// called. It returns 0 for every o, including null, so any two overlays compare as equal
        /// through this interface.
        /// </summary>
        public int CompareTo (global::Java.Lang.Object o) {
            return 0;
        }

    }
}
