/*
 * Exposes two Java map view classes to C# through JNI: one draws on a SurfaceView, the other on a
 * TextureView. Each wrapper holds a handle to its Java object, so all map state lives on the Java
 * side. Each field accessor and forwarding method looks up its JNI field or method ID on first
 * use, caches it in a static, and then calls into the Java object. A constructor must create and
 * bind the Java instance before any other member runs, and every lookup depends on class_ref
 * resolving the Java class. Both classes expose the same fields, methods and constants; they
 * differ only in which surface lifecycle callbacks they forward.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this type to an existing Java class, so no Java callable
    /// wrapper is produced for it.
    /// </summary>
    [Android.Runtime.Register("ru/yandex/garsatia/MapSurfaceView", DoNotGenerateAcw = true)]
    public sealed class MapSurfaceView : global::Android.Views.SurfaceView, global::Android.Views.ISurfaceHolderCallback, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Lang.IRunnable, global::RU.Yandex.Garsatia.IMapViewInterface
    {

        /// <summary>
        /// Caches the JNI field ID for bufPoint. Zero means it has not been looked up yet. Field
        /// IDs belong to the Java class, not to an instance, so one static serves every wrapper.
        /// </summary>
        static IntPtr bufPoint_jfieldId;
        [Android.Runtime.Register("bufPoint")]
        public global::RU.Yandex.Garsatia.Utils.Point BufPoint
        {
            get
            {
                // The lookup runs once, on first access. The descriptor string must match the Java
                // field's declared type exactly, or GetFieldID fails.
                if (bufPoint_jfieldId == IntPtr.Zero)
                    bufPoint_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPoint", "Lru/yandex/garsatia/utils/Point;");
                // GetObjectField returns a local reference. TransferLocalRef hands that reference
                // to the returned wrapper, which then releases it, so nothing is deleted here.
                return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point>(Android.Runtime.JNIEnv.GetObjectField(Handle, bufPoint_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bufPoint_jfieldId == IntPtr.Zero)
                    bufPoint_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPoint", "Lru/yandex/garsatia/utils/Point;");
                // Converts the managed value into a JNI local reference that SetField can store.
                IntPtr local_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    // The Java field keeps its own reference to the stored object, so deleting the
                    // local reference afterwards does not clear the field.
                    Android.Runtime.JNIEnv.SetField(Handle, bufPoint_jfieldId, local_value);
                }
                finally
                {
                    // Runs in finally so the local reference is freed even when SetField throws.
                    // Repeated setter calls therefore do not fill the limited JNI local reference
                    // table.
                    Android.Runtime.JNIEnv.DeleteLocalRef(local_value);
                }
        }
        }
            
        
        /// <summary>
        /// Caches the JNI field ID for bufPointF, filled on first access just like bufPoint's.
        /// </summary>
        static IntPtr bufPointF_jfieldId;
        [Android.Runtime.Register("bufPointF")]
        public global::Android.Graphics.PointF BufPointF
        {
            get
            {
                if (bufPointF_jfieldId == IntPtr.Zero)
                    bufPointF_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPointF", "Landroid/graphics/PointF;");
                // The field is read as an Android PointF wrapper. The returned local reference
                // becomes owned by that wrapper.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(Android.Runtime.JNIEnv.GetObjectField(Handle, bufPointF_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bufPointF_jfieldId == IntPtr.Zero)
                    bufPointF_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPointF", "Landroid/graphics/PointF;");
                // Same pattern as the bufPoint setter: the local reference lives only for the
                // SetField call and is deleted in finally.
                IntPtr local_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    Android.Runtime.JNIEnv.SetField(Handle, bufPointF_jfieldId, local_value);
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(local_value);
                }
        }
        }
            
        
        /// <summary>
        /// Caches the JNI field ID for mapMoved. "Z" is the JNI descriptor for a Java boolean.
        /// </summary>
        static IntPtr mapMoved_jfieldId;
        [Android.Runtime.Register("mapMoved")]
        public bool MapMoved
        {
            get
            {
                if (mapMoved_jfieldId == IntPtr.Zero)
                    mapMoved_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "mapMoved", "Z");
                // A primitive boolean is read directly, so no reference needs to be created or
                // released.
                return Android.Runtime.JNIEnv.GetBooleanField(Handle, mapMoved_jfieldId);
            }
            set
            {
                if (mapMoved_jfieldId == IntPtr.Zero)
                    mapMoved_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "mapMoved", "Z");
                // Writes the primitive straight into the Java field, with no local reference to
                // manage.
                Android.Runtime.JNIEnv.SetField(Handle, mapMoved_jfieldId, value);
            }
        }
            

        /// <summary>
        /// Holds the resolved Java class reference for this type. The new modifier hides the base
        /// view's member of the same name, so lookups here resolve against MapSurfaceView's own
        /// Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            // FindClass fills java_class_handle on the first call and reuses it afterwards. Every
            // field, method and constructor lookup in this class starts from this value.
            get { return Android.Runtime.JNIEnv.FindClass("ru/yandex/garsatia/MapSurfaceView", ref java_class_handle); }
        }

        /// <summary>
        /// Reports this wrapper's Java class to the Java.Lang.Object runtime binding in the base
        /// types.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass: gives the managed type that matches that Java class.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(MapSurfaceView); }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value tells the wrapper whether it takes
        /// over the incoming reference.
        /// </summary>
        internal MapSurfaceView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Caches the method ID of the Java constructor that takes a Context and a MapView.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_;
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", "")]
        public unsafe MapSurfaceView (global::Android.Content.Context p0, global::RU.Yandex.Garsatia.MapView p1) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) 
        {
            // Returns early when a handle is already bound, so a second Java instance is never
            // created for this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The argument block lives on the stack. That is enough here because each JNI call
                // below finishes before the constructor returns.
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [2];
                // Argument order must follow the descriptor: the Context first, then the MapView.
                __args [0] = new Android.Runtime.JValue (p0);
                __args [1] = new Android.Runtime.JValue (p1);
                // When the runtime type differs from MapSurfaceView, the Java object is created
                // from that type and the descriptor string instead of the cached constructor ID.
                if (GetType () != typeof (MapSurfaceView)) {
                    SetHandle (
                        Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args),
                        Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args);
                    return;
                }

                // "<init>" is the JNI name for a constructor. The ID is looked up once and reused
                // by later instances.
                if (id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V");
                // Allocation and the constructor call are split in two. SetHandle binds the new
                // object to this wrapper before FinishCreateInstance runs the Java constructor
                // body.
                SetHandle (
                    Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args),
                    Android.Runtime.JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Caches the method ID of the three-argument Java constructor, which adds an AttributeSet
        /// between the Context and the MapView.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_;
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", "")]
        public unsafe MapSurfaceView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, global::RU.Yandex.Garsatia.MapView p2) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) 
        {
            // Same guard as the two-argument constructor: an already bound handle means no new
            // Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Three slots, filled in descriptor order: Context, AttributeSet, MapView.
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [3];
                __args [0] = new Android.Runtime.JValue (p0);
                __args [1] = new Android.Runtime.JValue (p1);
                __args [2] = new Android.Runtime.JValue (p2);
                if (GetType () != typeof (MapSurfaceView)) {
                    SetHandle (
                        Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args),
                        Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args);
                    return;
                }

                // Looks up this overload's "<init>" ID once, using the three-argument descriptor.
                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V");
                // Allocates the object, binds its handle, and then runs the Java constructor, just
                // as the two-argument overload does.
                SetHandle (
                    Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args),
                    Android.Runtime.JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Caches the method ID of the Java getter getMapController.
        /// </summary>
        static IntPtr id_getMapController;
        public unsafe global::RU.Yandex.Garsatia.MapController MapController
        {
            [Android.Runtime.Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler")]
            get {
                if (id_getMapController == IntPtr.Zero)
                    id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");
                // The Java getter runs on every access, with no managed-side caching of the
                // result. The local reference it returns is owned by the MapController wrapper.
                return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallObjectMethod  (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID for doQuit, resolved on the first call.
        /// </summary>
        static IntPtr id_doQuit;
        [Android.Runtime.Register("doQuit", "()V", "")]
        public void DoQuit ()
        {
            if (id_doQuit == IntPtr.Zero)
                id_doQuit = JNIEnv.GetMethodID (class_ref, "doQuit", "()V");
            // Forwards synchronously on the calling thread; whatever doQuit does on the Java side
            // is not visible from here.
            JNIEnv.CallVoidMethod (Handle, id_doQuit);
        }

        /// <summary>
        /// Caches the method ID for doRepaint.
        /// </summary>
        static IntPtr id_doRepaint;
        [Android.Runtime.Register("doRepaint", "()V", "")]
        public void DoRepaint ()
        {
            if (id_doRepaint == IntPtr.Zero)
                id_doRepaint = JNIEnv.GetMethodID (class_ref, "doRepaint", "()V");
            // Calls the Java doRepaint on the current thread and returns when it returns.
            JNIEnv.CallVoidMethod (Handle, id_doRepaint);
        }

        /// <summary>
        /// Caches the method ID for notifyRepaint.
        /// </summary>
        static IntPtr id_notifyRepaint;
        [Android.Runtime.Register("notifyRepaint", "()V", "")]
        public void NotifyRepaint ()
        {
            if (id_notifyRepaint == IntPtr.Zero)
                id_notifyRepaint = JNIEnv.GetMethodID (class_ref, "notifyRepaint", "()V");
            // Forwards directly to the Java notifyRepaint, with no arguments and no result.
            JNIEnv.CallVoidMethod (Handle, id_notifyRepaint);
        }

        /// <summary>
        /// Caches the method ID for run, which implements Java's Runnable on this view.
        /// </summary>
        static IntPtr id_run;
        [Android.Runtime.Register("run", "()V", "")]
        public void Run ()
        {
            if (id_run == IntPtr.Zero)
                id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
            // Calling Run from C# executes the Java run body on the calling thread, not on any
            // thread the Java side may have started.
            JNIEnv.CallVoidMethod (Handle, id_run);
        }

        /// <summary>
        /// Caches the method ID for setInvalidate, whose descriptor takes a single Java boolean.
        /// </summary>
        static IntPtr id_setInvalidate_Z;
        [Android.Runtime.Register("setInvalidate", "(Z)V", "")]
        public unsafe void SetInvalidate (bool p0)
        {
            if (id_setInvalidate_Z == IntPtr.Zero)
                id_setInvalidate_Z = JNIEnv.GetMethodID (class_ref, "setInvalidate", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            // The managed bool is packed as a JNI boolean in the only argument slot.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_setInvalidate_Z, __args);
        }

        /// <summary>
        /// Caches the method ID for surfaceChanged, part of the SurfaceHolder callback that this
        /// view implements.
        /// </summary>
        static IntPtr id_surfaceChanged_Landroid_view_SurfaceHolder_III;
        [Android.Runtime.Register("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "")]
        public unsafe void SurfaceChanged (global::Android.Views.ISurfaceHolder p0, [Android.Runtime.GeneratedEnum] global::Android.Graphics.Format p1, int p2, int p3)
        {
            if (id_surfaceChanged_Landroid_view_SurfaceHolder_III == IntPtr.Zero)
                id_surfaceChanged_Landroid_view_SurfaceHolder_III = JNIEnv.GetMethodID (class_ref, "surfaceChanged", "(Landroid/view/SurfaceHolder;III)V");
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0);
            // The Java signature takes an int for the format. The Format enum is cast back to its
            // integer value, which the GeneratedEnum attribute marks as mapped from an int.
            __args [1] = new JValue ((int) p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (Handle, id_surfaceChanged_Landroid_view_SurfaceHolder_III, __args);
        }

        /// <summary>
        /// Caches the method ID for surfaceCreated, which is forwarded with its SurfaceHolder
        /// argument.
        /// </summary>
        static IntPtr id_surfaceCreated_Landroid_view_SurfaceHolder_;
        [Android.Runtime.Register("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "")]
        public unsafe void SurfaceCreated (global::Android.Views.ISurfaceHolder p0)
        {
            if (id_surfaceCreated_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
                id_surfaceCreated_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID (class_ref, "surfaceCreated", "(Landroid/view/SurfaceHolder;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Passes the holder to the Java implementation, which handles creation of the drawing
            // surface.
            JNIEnv.CallVoidMethod (Handle, id_surfaceCreated_Landroid_view_SurfaceHolder_, __args);
        }

        /// <summary>
        /// Caches the method ID for surfaceDestroyed.
        /// </summary>
        static IntPtr id_surfaceDestroyed_Landroid_view_SurfaceHolder_;
        [Android.Runtime.Register("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "")]
        public unsafe void SurfaceDestroyed (global::Android.Views.ISurfaceHolder p0)
        {
            if (id_surfaceDestroyed_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
                id_surfaceDestroyed_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID (class_ref, "surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Forwards the holder unchanged. Any cleanup of Java-side drawing state happens inside
            // the Java method.
            JNIEnv.CallVoidMethod (Handle, id_surfaceDestroyed_Landroid_view_SurfaceHolder_, __args);
        }

        /// <summary>
        /// Mirrors the Java constant MSG_NONE. As a C# const, its value is copied into calling code
        /// at build time, so a change on the Java side reaches callers only after a rebuild.
        /// </summary>
        [Android.Runtime.Register ("MSG_NONE")]
        public const int MsgNone = -1;

        /// <summary>
        /// Mirrors MSG_QUIT with the value 1.
        /// </summary>
        [Android.Runtime.Register ("MSG_QUIT")]
        public const int MsgQuıt = 1;

        /// <summary>
        /// Mirrors MSG_REPAINT with the value 0. Together with the two constants above it, this
        /// gives three distinct message values: -1, 0 and 1.
        /// </summary>
        [Android.Runtime.Register ("MSG_REPAINT")]
        public const int MsgRepaınt = 0;
    }

    /// <summary>
    /// The same binding over a TextureView. It forwards SurfaceTexture listener callbacks instead
    /// of SurfaceHolder callbacks.
    /// </summary>
    [Android.Runtime.Register("ru/yandex/garsatia/MapTextureView", DoNotGenerateAcw = true)]
    public sealed class MapTextureView : global::Android.Views.TextureView, global::Android.Views.TextureView.ISurfaceTextureListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Lang.IRunnable, global::RU.Yandex.Garsatia.IMapViewInterface
    {
        /// <summary>
        /// This class has its own static field ID because IDs belong to the Java class they were
        /// looked up on; MapSurfaceView's cached ID must not be used here.
        /// </summary>
        static IntPtr bufPoint_jfieldId;
        [Android.Runtime.Register("bufPoint")]
        public global::RU.Yandex.Garsatia.Utils.Point BufPoint
        {
            get
            {
                if (bufPoint_jfieldId == IntPtr.Zero)
                    bufPoint_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPoint", "Lru/yandex/garsatia/utils/Point;");
                // Reads through MapTextureView's class_ref. The returned local reference is owned
                // by the Point wrapper.
                return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.Point>(Android.Runtime.JNIEnv.GetObjectField(Handle, bufPoint_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bufPoint_jfieldId == IntPtr.Zero)
                    bufPoint_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPoint", "Lru/yandex/garsatia/utils/Point;");
                // The local reference made for the value is released in finally once SetField
                // completes or throws.
                IntPtr local_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    Android.Runtime.JNIEnv.SetField(Handle, bufPoint_jfieldId, local_value);
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(local_value);
                }
        }
        }
            
        
        /// <summary>
        /// Caches the bufPointF field ID, resolved against MapTextureView's Java class.
        /// </summary>
        static IntPtr bufPointF_jfieldId;
        [Android.Runtime.Register("bufPointF")]
        public global::Android.Graphics.PointF BufPointF
        {
            get
            {
                if (bufPointF_jfieldId == IntPtr.Zero)
                    bufPointF_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPointF", "Landroid/graphics/PointF;");
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(Android.Runtime.JNIEnv.GetObjectField(Handle, bufPointF_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (bufPointF_jfieldId == IntPtr.Zero)
                    bufPointF_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "bufPointF", "Landroid/graphics/PointF;");
                // Follows the same create, store and delete order as the other object setters.
                IntPtr local_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    Android.Runtime.JNIEnv.SetField(Handle, bufPointF_jfieldId, local_value);
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(local_value);
                }
        }
        }
            
        
        /// <summary>
        /// Caches the mapMoved field ID for this class. The "Z" descriptor marks a Java boolean.
        /// </summary>
        static IntPtr mapMoved_jfieldId;
        [Android.Runtime.Register("mapMoved")]
        public bool MapMoved
        {
            get
            {
                if (mapMoved_jfieldId == IntPtr.Zero)
                    mapMoved_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "mapMoved", "Z");
                return Android.Runtime.JNIEnv.GetBooleanField(Handle, mapMoved_jfieldId);
            }
            set
            {
                if (mapMoved_jfieldId == IntPtr.Zero)
                    mapMoved_jfieldId = Android.Runtime.JNIEnv.GetFieldID(class_ref, "mapMoved", "Z");
                Android.Runtime.JNIEnv.SetField(Handle, mapMoved_jfieldId, value);
            }
        }
            

        /// <summary>
        /// Resolved class reference for MapTextureView. The new modifier hides the base member so
        /// lookups use this Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            // Filled on the first call and reused after; all lookups in MapTextureView depend on
            // it.
            get { return Android.Runtime.JNIEnv.FindClass("ru/yandex/garsatia/MapTextureView", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(MapTextureView); }
        }

        /// <summary>
        /// Wraps an existing Java MapTextureView, with reference ownership given by transfer.
        /// </summary>
        internal MapTextureView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static IntPtr id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_;
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", "")]
        public unsafe MapTextureView (global::Android.Content.Context p0, global::RU.Yandex.Garsatia.MapView p1) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) 
        {
            // Returns early when the handle is already bound, so only one Java object backs this
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [2];
                __args [0] = new Android.Runtime.JValue (p0);
                __args [1] = new Android.Runtime.JValue (p1);
                // A different runtime type is created from its type and the descriptor string;
                // otherwise the cached constructor ID below is used.
                if (GetType () != typeof (MapTextureView)) {
                    SetHandle (
                        Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args),
                        Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V", __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lru/yandex/garsatia/MapView;)V");
                // Binds the freshly allocated Java object to this wrapper before
                // FinishCreateInstance runs its constructor.
                SetHandle (
                    Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args),
                    Android.Runtime.JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lru_yandex_garsatia_MapView_, __args);
            } finally {
            }
        }

        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_;
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", "")]
        public unsafe MapTextureView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, global::RU.Yandex.Garsatia.MapView p2) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) 
        {
            // Same early-return guard for the overload that also takes an AttributeSet.
            if (Handle != IntPtr.Zero)
                return;

            try {
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [3];
                __args [0] = new Android.Runtime.JValue (p0);
                __args [1] = new Android.Runtime.JValue (p1);
                __args [2] = new Android.Runtime.JValue (p2);
                if (GetType () != typeof (MapTextureView)) {
                    SetHandle (
                        Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args),
                        Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V", __args);
                    return;
                }

                // The "<init>" ID for the three-argument descriptor is looked up once.
                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;Lru/yandex/garsatia/MapView;)V");
                SetHandle (
                    Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args),
                    Android.Runtime.JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_Lru_yandex_garsatia_MapView_, __args);
            } finally {
            }
        }

        static IntPtr id_getMapController;
        public unsafe global::RU.Yandex.Garsatia.MapController MapController
        {
            [Android.Runtime.Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler")]
            get {
                if (id_getMapController == IntPtr.Zero)
                    id_getMapController = JNIEnv.GetMethodID (class_ref, "getMapController", "()Lru/yandex/garsatia/MapController;");
                // The Java getter is called on every access. The returned reference is owned by
                // the new MapController wrapper.
                return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.MapController> (JNIEnv.CallObjectMethod  (Handle, id_getMapController), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_doQuit;
        [Android.Runtime.Register("doQuit", "()V", "")]
        public void DoQuit ()
        {
            if (id_doQuit == IntPtr.Zero)
                id_doQuit = JNIEnv.GetMethodID (class_ref, "doQuit", "()V");
            // Forwards synchronously to the Java doQuit on the calling thread.
            JNIEnv.CallVoidMethod (Handle, id_doQuit);
        }

        static IntPtr id_doRepaint;
        [Android.Runtime.Register("doRepaint", "()V", "")]
        public void DoRepaint ()
        {
            if (id_doRepaint == IntPtr.Zero)
                id_doRepaint = JNIEnv.GetMethodID (class_ref, "doRepaint", "()V");
            // Forwards synchronously to the Java doRepaint.
            JNIEnv.CallVoidMethod (Handle, id_doRepaint);
        }

        static IntPtr id_notifyRepaint;
        [Android.Runtime.Register("notifyRepaint", "()V", "")]
        public void NotifyRepaint ()
        {
            if (id_notifyRepaint == IntPtr.Zero)
                id_notifyRepaint = JNIEnv.GetMethodID (class_ref, "notifyRepaint", "()V");
            // Forwards synchronously to the Java notifyRepaint.
            JNIEnv.CallVoidMethod (Handle, id_notifyRepaint);
        }

        /// <summary>
        /// Caches the method ID for onSurfaceTextureAvailable, which receives the texture together
        /// with two ints.
        /// </summary>
        static IntPtr id_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
        [Android.Runtime.Register("onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V", "")]
        public unsafe void OnSurfaceTextureAvailable (global::Android.Graphics.SurfaceTexture p0, int p1, int p2)
        {
            if (id_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II == IntPtr.Zero)
                id_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II = JNIEnv.GetMethodID (class_ref, "onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V");
            JValue* __args = stackalloc JValue [3];
            // Slots follow the descriptor: the SurfaceTexture, then p1 and p2 as the two ints.
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II, __args);
        }

        static IntPtr id_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
        /// <summary>
        /// The descriptor ends in Z, so this listener method returns a Java boolean.
        /// </summary>
        [Android.Runtime.Register("onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z", "")]
        public unsafe bool OnSurfaceTextureDestroyed (global::Android.Graphics.SurfaceTexture p0)
        {
            if (id_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ == IntPtr.Zero)
                id_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ = JNIEnv.GetMethodID (class_ref, "onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The Java method's result is returned unchanged. Under TextureView's listener
            // contract, that value tells the view whether it should release the SurfaceTexture.
            return JNIEnv.CallBooleanMethod (Handle, id_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_, __args);
        }

        /// <summary>
        /// Caches the method ID for onSurfaceTextureSizeChanged.
        /// </summary>
        static IntPtr id_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
        [Android.Runtime.Register("onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V", "")]
        public unsafe void OnSurfaceTextureSizeChanged (global::Android.Graphics.SurfaceTexture p0, int p1, int p2)
        {
            if (id_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II == IntPtr.Zero)
                id_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II = JNIEnv.GetMethodID (class_ref, "onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // Passes the texture and the two ints in descriptor order.
            JNIEnv.CallVoidMethod (Handle, id_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II, __args);
        }

        /// <summary>
        /// Caches the method ID for onSurfaceTextureUpdated.
        /// </summary>
        static IntPtr id_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
        [Android.Runtime.Register("onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V", "")]
        public unsafe void OnSurfaceTextureUpdated (global::Android.Graphics.SurfaceTexture p0)
        {
            if (id_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ == IntPtr.Zero)
                id_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ = JNIEnv.GetMethodID (class_ref, "onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Forwards the texture to the Java handler and returns nothing.
            JNIEnv.CallVoidMethod (Handle, id_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_, __args);
        }

        static IntPtr id_run;
        [Android.Runtime.Register("run", "()V", "")]
        public void Run ()
        {
            if (id_run == IntPtr.Zero)
                id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
            // Runs the Java run body on the caller's thread, as in MapSurfaceView.
            JNIEnv.CallVoidMethod (Handle, id_run);
        }

        static IntPtr id_setInvalidate_Z;
        [Android.Runtime.Register("setInvalidate", "(Z)V", "")]
        public unsafe void SetInvalidate (bool p0)
        {
            if (id_setInvalidate_Z == IntPtr.Zero)
                id_setInvalidate_Z = JNIEnv.GetMethodID (class_ref, "setInvalidate", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            // Packs the managed bool as the single JNI boolean argument.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_setInvalidate_Z, __args);
        }

        /// <summary>
        /// Same value as MapSurfaceView.MsgNone. Like every C# const, it is copied into callers at
        /// build time.
        /// </summary>
        [Android.Runtime.Register ("MSG_NONE")]
        public const int MsgNone = -1;

        [Android.Runtime.Register ("MSG_QUIT")]
        public const int MsgQuıt = 1;

        /// <summary>
        /// The three constants in this class match MapSurfaceView's values: -1, 1 and 0.
        /// </summary>
        [Android.Runtime.Register ("MSG_REPAINT")]
        public const int MsgRepaınt = 0;
    }
}
