/*
 * Exposes a Java tile class to managed code through JNI and lets managed subclasses override its
 * instance methods. Field properties read and write the Java object's fields directly, resolving
 * each field ID once into a static cache keyed off the shared class reference. Instance members
 * pick virtual or nonvirtual JNI dispatch depending on whether the runtime type is exactly Tile.
 * Each overridable member has a static delegate factory and a static n_ callback, which Java uses
 * to reach the managed override. Static Java methods are called directly and have no callback
 * path.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace RU.Yandex.Garsatia.Map
{
    /// <summary>
    /// DoNotGenerateAcw tells the build that the Java class already exists, so no Android callable
    /// wrapper is generated for this type itself; the string is the JNI class name that class_ref
    /// looks up.
    /// </summary>
    [Register("ru/yandex/garsatia/map/Tile", DoNotGenerateAcw = true)]
    public class Tile : Java.Lang.Object
    {
        #region Members

        /// <summary>
        /// Cached JNI field IDs, one per Java field. IntPtr.Zero means not yet resolved; each
        /// accessor fills its slot on first use, and every Tile instance shares it because field
        /// IDs belong to the class, not the object.
        /// </summary>
        private static IntPtr i_jfieldId;
        private static IntPtr l_jfieldId;
        private static IntPtr m_jfieldId;
        private static IntPtr n_jfieldId;
        private static IntPtr o_jfieldId;
        private static IntPtr p_jfieldId;
        private static IntPtr pureData_jfieldId;
        private static IntPtr q_jfieldId;
        private static IntPtr r_jfieldId;
        private static IntPtr s_jfieldId;
        private static IntPtr t_jfieldId;
        private static IntPtr type_jfieldId;
        private static IntPtr u_jfieldId;
        private static IntPtr v_jfieldId;
        private static IntPtr w_jfieldId;
        private static IntPtr x_jfieldId;
        private static IntPtr y_jfieldId;
        private static IntPtr z_jfieldId;
        private static IntPtr zoom_jfieldId;
        /// <summary>
        /// Holds the class handle that JNIEnv.FindClass fills by reference, so the class lookup
        /// behind class_ref is not repeated on every access.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached JNI method IDs, resolved lazily like the field IDs. Static and instance methods
        /// use separate lookups (GetStaticMethodID versus GetMethodID), so a static ID must never
        /// be used for an instance call.
        /// </summary>
        private static IntPtr id_getFactorScaleTile;
        private static IntPtr id_getFactorSizeTile;
        private static IntPtr id_getSizeTile;
        /// <summary>
        /// Each cb_ delegate is built once by its Get...Handler method and kept in a static field,
        /// so the marshaling delegate Java calls into is not rebuilt or collected between calls.
        /// </summary>
        private static Delegate cb_getTileScaleFactor;
        private static IntPtr id_getTileScaleFactor;
        private static Delegate cb_getTileVersion;
        private static IntPtr id_getTileVersion;
        private static Delegate cb_a;
        private static IntPtr id_a;
        private static IntPtr id_a_Landroid_content_Context_;
        private static Delegate cb_a_Landroid_graphics_Bitmap_;
        private static IntPtr id_a_Landroid_graphics_Bitmap_;
        private static IntPtr id_a_Z;
        private static Delegate cb_a_arrayB;
        private static IntPtr id_a_arrayB;
        private static Delegate cb_a_I;
        private static IntPtr id_a_I;
        private static IntPtr id_a_IIII;
        private static IntPtr id_a_Lru_yandex_garsatia_map_Tile_;
        private static Delegate cb_a_Lru_yandex_garsatia_map_TileRenderListener_;
        private static IntPtr id_a_Lru_yandex_garsatia_map_TileRenderListener_;
        private static Delegate cb_b;
        private static IntPtr id_b;
        private static IntPtr id_b_I;
        private static IntPtr id_b_Lru_yandex_garsatia_map_Tile_;
        private static Delegate cb_b_Lru_yandex_garsatia_map_TileRenderListener_;
        private static IntPtr id_b_Lru_yandex_garsatia_map_TileRenderListener_;
        private static Delegate cb_c;
        private static IntPtr id_c;
        private static Delegate cb_c_Lru_yandex_garsatia_map_TileRenderListener_;
        private static IntPtr id_c_Lru_yandex_garsatia_map_TileRenderListener_;
        private static Delegate cb_clearLayers;
        private static IntPtr id_clearLayers;
        private static Delegate cb_d;
        private static IntPtr id_d;
        private static Delegate cb_e;
        private static IntPtr id_e;
        private static Delegate cb_f;
        private static IntPtr id_f;
        private static Delegate cb_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_;
        private static IntPtr id_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_;
        private static Delegate cb_g;
        private static IntPtr id_g;
        private static Delegate cb_h;
        private static IntPtr id_h;
        private static Delegate cb_i;
        private static IntPtr id_i;
        private static IntPtr id_j;
        private static Delegate cb_k;
        private static IntPtr id_k;

        #endregion

        #region Fields

        /// <summary>
        /// Maps the Java int field "i" (descriptor "I") to a 32-bit managed int; reads and writes
        /// go straight to the Java object with no managed copy kept.
        /// </summary>
        [Register("i")]
        public int İ
        {
            get
            {
                // The field ID is resolved against class_ref only on the first access; later reads
                // and writes reuse the static slot.
                if (i_jfieldId == IntPtr.Zero)
                    i_jfieldId = JNIEnv.GetFieldID(class_ref, "i", "I");
                // Handle is this wrapper's reference to the Java instance, so the value always
                // reflects the Java object's current state, including writes made from Java.
                return JNIEnv.GetIntField(Handle, i_jfieldId);
            }
            set
            {
                if (i_jfieldId == IntPtr.Zero)
                    i_jfieldId = JNIEnv.GetFieldID(class_ref, "i", "I");
                JNIEnv.SetField(Handle, i_jfieldId, value);
            }
        }

        /// <summary>
        /// Descriptor "B" is a Java byte, which is signed, so it is surfaced as sbyte with range
        /// -128 to 127; a stored bit pattern of 0xFF reads back as -1.
        /// </summary>
        [Register("l")]
        public sbyte L
        {
            get
            {
                if (l_jfieldId == IntPtr.Zero)
                    l_jfieldId = JNIEnv.GetFieldID(class_ref, "l", "B");
                // GetByteField returns the signed value as is; widening it to int later keeps the
                // sign, so -1 stays -1 rather than becoming 255.
                return JNIEnv.GetByteField(Handle, l_jfieldId);
            }
            set
            {
                if (l_jfieldId == IntPtr.Zero)
                    l_jfieldId = JNIEnv.GetFieldID(class_ref, "l", "B");
                JNIEnv.SetField(Handle, l_jfieldId, value);
            }
        }

        /// <summary>
        /// Wraps the Java field "m", declared as java.util.List, behind the non-generic IList
        /// interface.
        /// </summary>
        [Register("m")]
        public System.Collections.IList M
        {
            get
            {
                if (m_jfieldId == IntPtr.Zero)
                    m_jfieldId = JNIEnv.GetFieldID(class_ref, "m", "Ljava/util/List;");
                // TransferLocalRef hands the local reference returned by GetObjectField to the
                // JavaList wrapper, which then becomes responsible for releasing it.
                return JavaList.FromJniHandle(JNIEnv.GetObjectField(Handle, m_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (m_jfieldId == IntPtr.Zero)
                    m_jfieldId = JNIEnv.GetFieldID(class_ref, "m", "Ljava/util/List;");
                // Converts the managed list into a local JNI reference so it can be stored in the
                // Java field.
                IntPtr handle = JavaList.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, m_jfieldId, handle);
                }
                finally
                {
                    // The Java field now keeps its own reference to the stored object, so the
                    // temporary local reference is released in finally even if SetField throws,
                    // which keeps the JNI local reference table from growing across repeated sets.
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        /// <summary>
        /// Java int field "n", same lazy-ID pattern as the other int fields.
        /// </summary>
        [Register("n")]
        public int N
        {
            get
            {
                if (n_jfieldId == IntPtr.Zero)
                    n_jfieldId = JNIEnv.GetFieldID(class_ref, "n", "I");
                return JNIEnv.GetIntField(Handle, n_jfieldId);
            }
            set
            {
                if (n_jfieldId == IntPtr.Zero)
                    n_jfieldId = JNIEnv.GetFieldID(class_ref, "n", "I");
                JNIEnv.SetField(Handle, n_jfieldId, value);
            }
        }

        /// <summary>
        /// Java int field "o"; reads and writes go directly to the Java object.
        /// </summary>
        [Register("o")]
        public int O
        {
            get
            {
                if (o_jfieldId == IntPtr.Zero)
                    o_jfieldId = JNIEnv.GetFieldID(class_ref, "o", "I");
                return JNIEnv.GetIntField(Handle, o_jfieldId);
            }
            set
            {
                if (o_jfieldId == IntPtr.Zero)
                    o_jfieldId = JNIEnv.GetFieldID(class_ref, "o", "I");
                JNIEnv.SetField(Handle, o_jfieldId, value);
            }
        }

        /// <summary>
        /// Java int field "p"; its ID is cached in p_jfieldId on first use.
        /// </summary>
        [Register("p")]
        public int P
        {
            get
            {
                if (p_jfieldId == IntPtr.Zero)
                    p_jfieldId = JNIEnv.GetFieldID(class_ref, "p", "I");
                return JNIEnv.GetIntField(Handle, p_jfieldId);
            }
            set
            {
                if (p_jfieldId == IntPtr.Zero)
                    p_jfieldId = JNIEnv.GetFieldID(class_ref, "p", "I");
                JNIEnv.SetField(Handle, p_jfieldId, value);
            }
        }

        /// <summary>
        /// Java field "pureData" with descriptor "[B", a byte array, exposed as IList&lt;byte&gt;
        /// through a JavaArray wrapper around the Java array.
        /// </summary>
        [Register("pureData")]
        public IList<byte> PureData
        {
            get
            {
                if (pureData_jfieldId == IntPtr.Zero)
                    pureData_jfieldId = JNIEnv.GetFieldID(class_ref, "pureData", "[B");
                // The wrapper takes ownership of the local reference to the array object read from
                // the field.
                return JavaArray<byte>.FromJniHandle(JNIEnv.GetObjectField(Handle, pureData_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (pureData_jfieldId == IntPtr.Zero)
                    pureData_jfieldId = JNIEnv.GetFieldID(class_ref, "pureData", "[B");
                // Builds a local reference to a Java byte array from the managed list, stores it,
                // and deletes the local reference afterwards; the field keeps its own reference.
                IntPtr handle = JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, pureData_jfieldId, handle);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        /// <summary>
        /// Java String field "q"; getter and setter convert between managed strings and Java
        /// strings on every access.
        /// </summary>
        [Register("q")]
        public string Q
        {
            get
            {
                if (q_jfieldId == IntPtr.Zero)
                    q_jfieldId = JNIEnv.GetFieldID(class_ref, "q", "Ljava/lang/String;");
                // GetString reads the Java string into a managed string and, with
                // TransferLocalRef, releases the local reference returned by GetObjectField.
                return JNIEnv.GetString(JNIEnv.GetObjectField(Handle, q_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (q_jfieldId == IntPtr.Zero)
                    q_jfieldId = JNIEnv.GetFieldID(class_ref, "q", "Ljava/lang/String;");
                // NewString creates a fresh Java string each time the setter runs; its local
                // reference is dropped in finally once the field holds the value.
                IntPtr handle = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, q_jfieldId, handle);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        /// <summary>
        /// Java int field "r".
        /// </summary>
        [Register("r")]
        public int R
        {
            get
            {
                if (r_jfieldId == IntPtr.Zero)
                    r_jfieldId = JNIEnv.GetFieldID(class_ref, "r", "I");
                return JNIEnv.GetIntField(Handle, r_jfieldId);
            }
            set
            {
                if (r_jfieldId == IntPtr.Zero)
                    r_jfieldId = JNIEnv.GetFieldID(class_ref, "r", "I");
                JNIEnv.SetField(Handle, r_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "s" (descriptor "Z"), mapped to a managed bool.
        /// </summary>
        [Register("s")]
        public bool S
        {
            get
            {
                if (s_jfieldId == IntPtr.Zero)
                    s_jfieldId = JNIEnv.GetFieldID(class_ref, "s", "Z");
                return JNIEnv.GetBooleanField(Handle, s_jfieldId);
            }
            set
            {
                if (s_jfieldId == IntPtr.Zero)
                    s_jfieldId = JNIEnv.GetFieldID(class_ref, "s", "Z");
                JNIEnv.SetField(Handle, s_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "t".
        /// </summary>
        [Register("t")]
        public bool T
        {
            get
            {
                if (t_jfieldId == IntPtr.Zero)
                    t_jfieldId = JNIEnv.GetFieldID(class_ref, "t", "Z");
                return JNIEnv.GetBooleanField(Handle, t_jfieldId);
            }
            set
            {
                if (t_jfieldId == IntPtr.Zero)
                    t_jfieldId = JNIEnv.GetFieldID(class_ref, "t", "Z");
                JNIEnv.SetField(Handle, t_jfieldId, value);
            }
        }

        /// <summary>
        /// Java int field "type", accessed the same way as the other int fields.
        /// </summary>
        [Register("type")]
        public int Type
        {
            get
            {
                if (type_jfieldId == IntPtr.Zero)
                    type_jfieldId = JNIEnv.GetFieldID(class_ref, "type", "I");
                return JNIEnv.GetIntField(Handle, type_jfieldId);
            }
            set
            {
                if (type_jfieldId == IntPtr.Zero)
                    type_jfieldId = JNIEnv.GetFieldID(class_ref, "type", "I");
                JNIEnv.SetField(Handle, type_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "u".
        /// </summary>
        [Register("u")]
        public bool U
        {
            get
            {
                if (u_jfieldId == IntPtr.Zero)
                    u_jfieldId = JNIEnv.GetFieldID(class_ref, "u", "Z");
                return JNIEnv.GetBooleanField(Handle, u_jfieldId);
            }
            set
            {
                if (u_jfieldId == IntPtr.Zero)
                    u_jfieldId = JNIEnv.GetFieldID(class_ref, "u", "Z");
                JNIEnv.SetField(Handle, u_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "v".
        /// </summary>
        [Register("v")]
        public bool V
        {
            get
            {
                if (v_jfieldId == IntPtr.Zero)
                    v_jfieldId = JNIEnv.GetFieldID(class_ref, "v", "Z");
                return JNIEnv.GetBooleanField(Handle, v_jfieldId);
            }
            set
            {
                if (v_jfieldId == IntPtr.Zero)
                    v_jfieldId = JNIEnv.GetFieldID(class_ref, "v", "Z");
                JNIEnv.SetField(Handle, v_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "w".
        /// </summary>
        [Register("w")]
        public bool W
        {
            get
            {
                if (w_jfieldId == IntPtr.Zero)
                    w_jfieldId = JNIEnv.GetFieldID(class_ref, "w", "Z");
                return JNIEnv.GetBooleanField(Handle, w_jfieldId);
            }
            set
            {
                if (w_jfieldId == IntPtr.Zero)
                    w_jfieldId = JNIEnv.GetFieldID(class_ref, "w", "Z");
                JNIEnv.SetField(Handle, w_jfieldId, value);
            }
        }

        /// <summary>
        /// Java boolean field "x".
        /// </summary>
        [Register("x")]
        public bool X
        {
            get
            {
                if (x_jfieldId == IntPtr.Zero)
                    x_jfieldId = JNIEnv.GetFieldID(class_ref, "x", "Z");
                return JNIEnv.GetBooleanField(Handle, x_jfieldId);
            }
            set
            {
                if (x_jfieldId == IntPtr.Zero)
                    x_jfieldId = JNIEnv.GetFieldID(class_ref, "x", "Z");
                JNIEnv.SetField(Handle, x_jfieldId, value);
            }
        }

        /// <summary>
        /// Java field "y" holds a reference to another Tile; the getter returns the managed wrapper
        /// for that Java object.
        /// </summary>
        [Register("y")]
        public Tile Y
        {
            get
            {
                if (y_jfieldId == IntPtr.Zero)
                    y_jfieldId = JNIEnv.GetFieldID(class_ref, "y", "Lru/yandex/garsatia/map/Tile;");
                // GetObject maps the Java reference to a Tile wrapper and takes ownership of the
                // local reference from GetObjectField.
                return Java.Lang.Object.GetObject<Tile>(JNIEnv.GetObjectField(Handle, y_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (y_jfieldId == IntPtr.Zero)
                    y_jfieldId = JNIEnv.GetFieldID(class_ref, "y", "Lru/yandex/garsatia/map/Tile;");
                // ToLocalJniHandle yields a local reference to the value's Java peer; it is
                // deleted after SetField because the field holds its own reference.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, y_jfieldId, handle);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        /// <summary>
        /// Java field "z", another Tile reference with the same read and write handling as Y.
        /// </summary>
        [Register("z")]
        public Tile Z
        {
            get
            {
                if (z_jfieldId == IntPtr.Zero)
                    z_jfieldId = JNIEnv.GetFieldID(class_ref, "z", "Lru/yandex/garsatia/map/Tile;");
                return Java.Lang.Object.GetObject<Tile>(JNIEnv.GetObjectField(Handle, z_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (z_jfieldId == IntPtr.Zero)
                    z_jfieldId = JNIEnv.GetFieldID(class_ref, "z", "Lru/yandex/garsatia/map/Tile;");
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, z_jfieldId, handle);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        /// <summary>
        /// Java int field "zoom".
        /// </summary>
        [Register("zoom")]
        public int Zoom
        {
            get
            {
                if (zoom_jfieldId == IntPtr.Zero)
                    zoom_jfieldId = JNIEnv.GetFieldID(class_ref, "zoom", "I");
                return JNIEnv.GetIntField(Handle, zoom_jfieldId);
            }
            set
            {
                if (zoom_jfieldId == IntPtr.Zero)
                    zoom_jfieldId = JNIEnv.GetFieldID(class_ref, "zoom", "I");
                JNIEnv.SetField(Handle, zoom_jfieldId, value);
            }
        }

        #endregion

        #region Class

        /// <summary>
        /// Resolves the Java class on first use and caches it in java_class_handle; every field and
        /// method ID in this type is looked up against this reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("ru/yandex/garsatia/map/Tile", ref java_class_handle); }
        }

        /// <summary>
        /// The Java class that nonvirtual calls target when the managed object is a subclass of
        /// Tile.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every instance member: an exact match means virtual JNI
        /// dispatch, any subclass means nonvirtual dispatch to this class's Java code.
        /// </summary>
        protected override System.Type ThresholdType
        {
            get { return typeof(Tile); }
        }

        /// <summary>
        /// Wraps an existing Java object by handle; transfer says whether this wrapper takes over
        /// the reference. Only this protected constructor is declared here, so the runtime or a
        /// subclass creates instances from existing Java handles.
        /// </summary>
        protected Tile(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static getter calling Java getFactorScaleTile, signature "()F", returning a float;
        /// static methods cannot be overridden, so there is no dispatch branch and no callback
        /// path.
        /// </summary>
        public static float FactorScaleTile
        {
            [Register("getFactorScaleTile", "()F", "GetGetFactorScaleTileHandler")]
            get
            {
                if (id_getFactorScaleTile == IntPtr.Zero)
                    id_getFactorScaleTile = JNIEnv.GetStaticMethodID(class_ref, "getFactorScaleTile", "()F");
                // Static calls go through the class reference rather than an instance handle.
                return JNIEnv.CallStaticFloatMethod(class_ref, id_getFactorScaleTile);
            }
        }

        /// <summary>
        /// Static getter calling Java getFactorSizeTile, returning a float.
        /// </summary>
        public static float FactorSizeTile
        {
            [Register("getFactorSizeTile", "()F", "GetGetFactorSizeTileHandler")]
            get
            {
                if (id_getFactorSizeTile == IntPtr.Zero)
                    id_getFactorSizeTile = JNIEnv.GetStaticMethodID(class_ref, "getFactorSizeTile", "()F");
                return JNIEnv.CallStaticFloatMethod(class_ref, id_getFactorSizeTile);
            }
        }

        /// <summary>
        /// Static getter calling Java getSizeTile, signature "()I", returning an int.
        /// </summary>
        public static int SizeTile
        {
            [Register("getSizeTile", "()I", "GetGetSizeTileHandler")]
            get
            {
                if (id_getSizeTile == IntPtr.Zero)
                    id_getSizeTile = JNIEnv.GetStaticMethodID(class_ref, "getSizeTile", "()I");
                return JNIEnv.CallStaticIntMethod(class_ref, id_getSizeTile);
            }
        }

        /// <summary>
        /// Named in the Register attribute on TileScaleFactor; creates the marshaling delegate once
        /// so Java can call n_GetTileScaleFactor when a managed subclass overrides the property.
        /// </summary>
        private static Delegate GetGetTileScaleFactorHandler()
        {
            if (cb_getTileScaleFactor == null)
                cb_getTileScaleFactor = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetTileScaleFactor));
            return cb_getTileScaleFactor;
        }

        /// <summary>
        /// Entry point from Java: finds the managed peer for the Java this reference without taking
        /// ownership, since the caller still owns it, then reads the virtual property so a managed
        /// override runs.
        /// </summary>
        private static int n_GetTileScaleFactor(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.TileScaleFactor;
        }

        /// <summary>
        /// Virtual wrapper over Java getTileScaleFactor, signature "()I".
        /// </summary>
        public virtual int TileScaleFactor
        {
            [Register("getTileScaleFactor", "()I", "GetGetTileScaleFactorHandler")]
            get
            {
                if (id_getTileScaleFactor == IntPtr.Zero)
                    id_getTileScaleFactor = JNIEnv.GetMethodID(class_ref, "getTileScaleFactor", "()I");
                // When the object is exactly Tile, a virtual JNI call reaches any Java-side
                // override. When it is a managed subclass, a virtual call would come back through
                // n_GetTileScaleFactor into the override, and then into base again without end.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getTileScaleFactor);
                // The nonvirtual path looks up the method ID on ThresholdClass at each call
                // instead of using the cached field, then invokes Tile's own Java implementation.
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTileScaleFactor", "()I"));
            }
        }

        /// <summary>
        /// Creates and caches the delegate that routes Java calls of getTileVersion to
        /// n_GetTileVersion.
        /// </summary>
        private static Delegate GetGetTileVersionHandler()
        {
            if (cb_getTileVersion == null)
                cb_getTileVersion = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetTileVersion));
            return cb_getTileVersion;
        }

        /// <summary>
        /// Resolves the managed peer and returns its TileVersion, letting a subclass override
        /// answer the Java caller.
        /// </summary>
        private static int n_GetTileVersion(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.TileVersion;
        }

        /// <summary>
        /// Virtual wrapper over Java getTileVersion; same two-way dispatch as TileScaleFactor.
        /// </summary>
        public virtual int TileVersion
        {
            [Register("getTileVersion", "()I", "GetGetTileVersionHandler")]
            get
            {
                if (id_getTileVersion == IntPtr.Zero)
                    id_getTileVersion = JNIEnv.GetMethodID(class_ref, "getTileVersion", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getTileVersion);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTileVersion", "()I"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handler factory for the no-argument, void Java method "a".
        /// </summary>
        private static Delegate GetAHandler()
        {
            if (cb_a == null)
                cb_a = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_A));
            return cb_a;
        }

        /// <summary>
        /// Callback Java invokes on a managed subclass's peer; the result is void, so nothing is
        /// marshaled back.
        /// </summary>
        private static void n_A(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.A();
        }

        /// <summary>
        /// Virtual wrapper over Java "a" with signature "()V".
        /// </summary>
        [Register("a", "()V", "GetAHandler")]
        public virtual void A()
        {
            if (id_a == IntPtr.Zero)
                id_a = JNIEnv.GetMethodID(class_ref, "a", "()V");
            // The early return keeps the virtual call and the nonvirtual fallback mutually
            // exclusive.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_a);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "a", "()V"));
        }

        /// <summary>
        /// Static wrapper over Java "a" taking an Android Context and returning
        /// BitmapFactory.Options; the empty third Register argument means there is no handler, as
        /// static methods are not overridable.
        /// </summary>
        [Register("a", "(Landroid/content/Context;)Landroid/graphics/BitmapFactory$Options;", "")]
        public static unsafe Android.Graphics.BitmapFactory.Options A(Android.Content.Context p0)
        {
            if (id_a_Landroid_content_Context_ == IntPtr.Zero)
                id_a_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "a", "(Landroid/content/Context;)Landroid/graphics/BitmapFactory$Options;");
            // stackalloc places the JNI argument array on the stack, so it lives only for this
            // call; each JValue holds one marshaled argument in Java parameter order.
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            IntPtr result = JNIEnv.CallStaticObjectMethod(class_ref, id_a_Landroid_content_Context_, args);
            // The returned local reference is handed to the Options wrapper, which takes ownership
            // of it.
            return Java.Lang.Object.GetObject<Android.Graphics.BitmapFactory.Options>(result, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler factory for the overload taking an Android Bitmap.
        /// </summary>
        private static Delegate GetA_Landroid_graphics_Bitmap_Handler()
        {
            if (cb_a_Landroid_graphics_Bitmap_ == null)
                cb_a_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_A_Landroid_graphics_Bitmap_));
            return cb_a_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Wraps both the Java this reference and the Bitmap argument without taking ownership,
        /// because JNI owns those local references for the length of the callback.
        /// </summary>
        private static void n_A_Landroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Bitmap is looked up from the raw handle; only the instance lookup receives
            // jnienv.
            Android.Graphics.Bitmap bitmap = Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(native_p0, JniHandleOwnership.DoNotTransfer);
            instance.A(bitmap);
        }

        /// <summary>
        /// Virtual wrapper over Java "a(Bitmap)".
        /// </summary>
        [Register("a", "(Landroid/graphics/Bitmap;)V", "GetA_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe void A(Android.Graphics.Bitmap p0)
        {
            if (id_a_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                id_a_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID(class_ref, "a", "(Landroid/graphics/Bitmap;)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_a_Landroid_graphics_Bitmap_, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "a", "(Landroid/graphics/Bitmap;)V"), args);
        }

        /// <summary>
        /// Static wrapper over Java "a(Z)": passes a managed bool as a Java boolean with no return
        /// value.
        /// </summary>
        [Register("a", "(Z)V", "")]
        public static unsafe void A(bool p0)
        {
            if (id_a_Z == IntPtr.Zero)
                id_a_Z = JNIEnv.GetStaticMethodID(class_ref, "a", "(Z)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallStaticVoidMethod(class_ref, id_a_Z, args);
        }

        /// <summary>
        /// Handler factory for the byte-array overload of "a".
        /// </summary>
        private static Delegate GetA_arrayBHandler()
        {
            if (cb_a_arrayB == null)
                cb_a_arrayB = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_A_arrayB));
            return cb_a_arrayB;
        }

        /// <summary>
        /// Callback for Java "a([B)": copies the Java array into a new managed array, runs the
        /// managed method, then copies the managed contents back.
        /// </summary>
        private static void n_A_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray with DoNotTransfer builds a managed byte[] from the Java array; the Java
            // caller keeps ownership of native_p0.
            byte[] data = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            instance.A(data);
            // Copying back makes changes the managed override wrote into data visible to the Java
            // caller's array; with a null array there is nothing to copy.
            if (data != null)
                JNIEnv.CopyArray(data, native_p0);
        }

        /// <summary>
        /// Virtual wrapper over Java "a([B)"; the managed array is passed by copy in both
        /// directions.
        /// </summary>
        [Register("a", "([B)V", "GetA_arrayBHandler")]
        public virtual unsafe void A(byte[] p0)
        {
            if (id_a_arrayB == IntPtr.Zero)
                id_a_arrayB = JNIEnv.GetMethodID(class_ref, "a", "([B)V");
            // NewArray creates a Java byte array holding a copy of p0, so Java never sees the
            // managed buffer directly.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(native_p0);
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_a_arrayB, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "a", "([B)V"), args);
            }
            finally
            {
                // The finally block also runs after the early return in the virtual branch. For a
                // null p0 no Java array needs copying back or deleting.
                if (p0 != null)
                {
                    // Copies the Java array back into p0, so writes made by the Java method appear
                    // in the caller's array; for a 4-byte p0, all 4 bytes are overwritten with the
                    // Java array's current contents.
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        /// <summary>
        /// Handler factory for the int overload of "a".
        /// </summary>
        private static Delegate GetA_IHandler()
        {
            if (cb_a_I == null)
                cb_a_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_A_I));
            return cb_a_I;
        }

        /// <summary>
        /// Ints pass through JNI as values, so no peer lookup is needed for the argument.
        /// </summary>
        private static void n_A_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.A(p0);
        }

        /// <summary>
        /// Virtual wrapper over Java "a(I)".
        /// </summary>
        [Register("a", "(I)V", "GetA_IHandler")]
        public virtual unsafe void A(int p0)
        {
            if (id_a_I == IntPtr.Zero)
                id_a_I = JNIEnv.GetMethodID(class_ref, "a", "(I)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_a_I, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "a", "(I)V"), args);
        }

        /// <summary>
        /// Static wrapper over Java "a(IIII)J": four ints in, one 64-bit long out; the arguments
        /// fill args[0] to args[3] in declaration order.
        /// </summary>
        [Register("a", "(IIII)J", "")]
        public static unsafe long A(int p0, int p1, int p2, int p3)
        {
            if (id_a_IIII == IntPtr.Zero)
                id_a_IIII = JNIEnv.GetStaticMethodID(class_ref, "a", "(IIII)J");
            JValue* args = stackalloc JValue[4];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);
            args[3] = new JValue(p3);
            return JNIEnv.CallStaticLongMethod(class_ref, id_a_IIII, args);
        }

        /// <summary>
        /// Static wrapper over Java "a(Tile)Z": passes another Tile's Java peer and returns a
        /// boolean.
        /// </summary>
        [Register("a", "(Lru/yandex/garsatia/map/Tile;)Z", "")]
        public static unsafe bool A(Tile p0)
        {
            if (id_a_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
                id_a_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetStaticMethodID(class_ref, "a", "(Lru/yandex/garsatia/map/Tile;)Z");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            return JNIEnv.CallStaticBooleanMethod(class_ref, id_a_Lru_yandex_garsatia_map_Tile_, args);
        }

        /// <summary>
        /// Handler factory for the overload of "a" that takes a TileRenderListener.
        /// </summary>
        private static Delegate GetA_Lru_yandex_garsatia_map_TileRenderListener_Handler()
        {
            if (cb_a_Lru_yandex_garsatia_map_TileRenderListener_ == null)
                cb_a_Lru_yandex_garsatia_map_TileRenderListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_A_Lru_yandex_garsatia_map_TileRenderListener_));
            return cb_a_Lru_yandex_garsatia_map_TileRenderListener_;
        }

        /// <summary>
        /// Converts the raw listener reference to its managed interface wrapper without taking
        /// ownership, then calls the managed method.
        /// </summary>
        private static void n_A_Lru_yandex_garsatia_map_TileRenderListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITileRenderListener listener = Java.Lang.Object.GetObject<ITileRenderListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            instance.A(listener);
        }

        /// <summary>
        /// Virtual wrapper over Java "a(TileRenderListener)V"; the listener is passed as its Java
        /// peer through JValue.
        /// </summary>
        [Register("a", "(Lru/yandex/garsatia/map/TileRenderListener;)V", "GetA_Lru_yandex_garsatia_map_TileRenderListener_Handler")]
        public virtual unsafe void A(ITileRenderListener p0)
        {
            if (id_a_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
                id_a_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID(class_ref, "a", "(Lru/yandex/garsatia/map/TileRenderListener;)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_a_Lru_yandex_garsatia_map_TileRenderListener_, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "a", "(Lru/yandex/garsatia/map/TileRenderListener;)V"), args);
        }

        /// <summary>
        /// Handler factory for the no-argument boolean method "b".
        /// </summary>
        private static Delegate GetBHandler()
        {
            if (cb_b == null)
                cb_b = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_B));
            return cb_b;
        }

        /// <summary>
        /// Returns the managed override's bool straight to Java; JNI marshals it as a Java boolean.
        /// </summary>
        private static bool n_B(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.B();
        }

        /// <summary>
        /// Virtual wrapper over Java "b()Z".
        /// </summary>
        [Register("b", "()Z", "GetBHandler")]
        public virtual bool B()
        {
            if (id_b == IntPtr.Zero)
                id_b = JNIEnv.GetMethodID(class_ref, "b", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b", "()Z"));
        }

        /// <summary>
        /// Static wrapper over Java "b(I)V".
        /// </summary>
        [Register("b", "(I)V", "")]
        public static unsafe void B(int p0)
        {
            if (id_b_I == IntPtr.Zero)
                id_b_I = JNIEnv.GetStaticMethodID(class_ref, "b", "(I)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallStaticVoidMethod(class_ref, id_b_I, args);
        }

        /// <summary>
        /// Static wrapper over Java "b(Tile)", which returns an Android Bitmap; the wrapper takes
        /// ownership of the returned local reference.
        /// </summary>
        [Register("b", "(Lru/yandex/garsatia/map/Tile;)Landroid/graphics/Bitmap;", "")]
        public static unsafe Android.Graphics.Bitmap B(Tile p0)
        {
            if (id_b_Lru_yandex_garsatia_map_Tile_ == IntPtr.Zero)
                id_b_Lru_yandex_garsatia_map_Tile_ = JNIEnv.GetStaticMethodID(class_ref, "b", "(Lru/yandex/garsatia/map/Tile;)Landroid/graphics/Bitmap;");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            IntPtr result = JNIEnv.CallStaticObjectMethod(class_ref, id_b_Lru_yandex_garsatia_map_Tile_, args);
            return Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(result, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler factory for "b" with a TileRenderListener, returning boolean.
        /// </summary>
        private static Delegate GetB_Lru_yandex_garsatia_map_TileRenderListener_Handler()
        {
            if (cb_b_Lru_yandex_garsatia_map_TileRenderListener_ == null)
                cb_b_Lru_yandex_garsatia_map_TileRenderListener_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_B_Lru_yandex_garsatia_map_TileRenderListener_));
            return cb_b_Lru_yandex_garsatia_map_TileRenderListener_;
        }

        /// <summary>
        /// Wraps the instance and the listener, then returns the managed result to Java.
        /// </summary>
        private static bool n_B_Lru_yandex_garsatia_map_TileRenderListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITileRenderListener listener = Java.Lang.Object.GetObject<ITileRenderListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            return instance.B(listener);
        }

        /// <summary>
        /// Virtual wrapper over Java "b(TileRenderListener)Z".
        /// </summary>
        [Register("b", "(Lru/yandex/garsatia/map/TileRenderListener;)Z", "GetB_Lru_yandex_garsatia_map_TileRenderListener_Handler")]
        public virtual unsafe bool B(ITileRenderListener p0)
        {
            if (id_b_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
                id_b_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID(class_ref, "b", "(Lru/yandex/garsatia/map/TileRenderListener;)Z");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_b_Lru_yandex_garsatia_map_TileRenderListener_, args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "b", "(Lru/yandex/garsatia/map/TileRenderListener;)Z"), args);
        }

        /// <summary>
        /// Handler factory for the no-argument boolean method "c".
        /// </summary>
        private static Delegate GetCHandler()
        {
            if (cb_c == null)
                cb_c = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_C));
            return cb_c;
        }

        /// <summary>
        /// Callback routing Java "c()" to the managed C().
        /// </summary>
        private static bool n_C(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.C();
        }

        /// <summary>
        /// Virtual wrapper over Java "c()Z"; a subclass override reaches Java through n_C.
        /// </summary>
        [Register("c", "()Z", "GetCHandler")]
        public virtual bool C()
        {
            if (id_c == IntPtr.Zero)
                id_c = JNIEnv.GetMethodID(class_ref, "c", "()Z");
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_c);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "c", "()Z"));
        }

        /// <summary>
        /// Handler factory for "c" with a TileRenderListener.
        /// </summary>
        private static Delegate GetC_Lru_yandex_garsatia_map_TileRenderListener_Handler()
        {
            if (cb_c_Lru_yandex_garsatia_map_TileRenderListener_ == null)
                cb_c_Lru_yandex_garsatia_map_TileRenderListener_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_C_Lru_yandex_garsatia_map_TileRenderListener_));
            return cb_c_Lru_yandex_garsatia_map_TileRenderListener_;
        }

        /// <summary>
        /// Wraps both references without ownership transfer and forwards to the managed
        /// C(listener).
        /// </summary>
        private static bool n_C_Lru_yandex_garsatia_map_TileRenderListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITileRenderListener listener = Java.Lang.Object.GetObject<ITileRenderListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            return instance.C(listener);
        }

        /// <summary>
        /// Virtual wrapper over Java "c(TileRenderListener)Z".
        /// </summary>
        [Register("c", "(Lru/yandex/garsatia/map/TileRenderListener;)Z", "GetC_Lru_yandex_garsatia_map_TileRenderListener_Handler")]
        public virtual unsafe bool C(ITileRenderListener p0)
        {
            if (id_c_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
                id_c_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID(class_ref, "c", "(Lru/yandex/garsatia/map/TileRenderListener;)Z");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_c_Lru_yandex_garsatia_map_TileRenderListener_, args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "c", "(Lru/yandex/garsatia/map/TileRenderListener;)Z"), args);
        }

        /// <summary>
        /// Handler factory for Java clearLayers.
        /// </summary>
        private static Delegate GetClearLayersHandler()
        {
            if (cb_clearLayers == null)
                cb_clearLayers = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ClearLayers));
            return cb_clearLayers;
        }

        /// <summary>
        /// Callback that runs the managed ClearLayers on the peer of the Java object.
        /// </summary>
        private static void n_ClearLayers(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.ClearLayers();
        }

        /// <summary>
        /// Virtual wrapper over Java clearLayers "()V".
        /// </summary>
        [Register("clearLayers", "()V", "GetClearLayersHandler")]
        public virtual void ClearLayers()
        {
            if (id_clearLayers == IntPtr.Zero)
                id_clearLayers = JNIEnv.GetMethodID(class_ref, "clearLayers", "()V");
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_clearLayers);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "clearLayers", "()V"));
        }

        /// <summary>
        /// Handler factory for the void method "d".
        /// </summary>
        private static Delegate GetDHandler()
        {
            if (cb_d == null)
                cb_d = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_D));
            return cb_d;
        }

        /// <summary>
        /// Callback routing Java "d()" to the managed D().
        /// </summary>
        private static void n_D(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.D();
        }

        /// <summary>
        /// Virtual wrapper over Java "d()V".
        /// </summary>
        [Register("d", "()V", "GetDHandler")]
        public virtual void D()
        {
            if (id_d == IntPtr.Zero)
                id_d = JNIEnv.GetMethodID(class_ref, "d", "()V");
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_d);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "d", "()V"));
        }

        /// <summary>
        /// Handler factory for "e", which returns a byte array.
        /// </summary>
        private static Delegate GetEHandler()
        {
            if (cb_e == null)
                cb_e = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_E));
            return cb_e;
        }

        /// <summary>
        /// The managed result must reach Java as a Java array, so it is converted before returning.
        /// </summary>
        private static IntPtr n_E(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed byte[] into a new Java array and returns a local
            // reference for the Java caller.
            return JNIEnv.NewArray(instance.E());
        }

        /// <summary>
        /// Virtual wrapper over Java "e()[B"; the result is copied into a managed byte[].
        /// </summary>
        [Register("e", "()[B", "GetEHandler")]
        public virtual byte[] E()
        {
            if (id_e == IntPtr.Zero)
                id_e = JNIEnv.GetMethodID(class_ref, "e", "()[B");
            // GetArray copies the Java array's contents into a managed array and, with
            // TransferLocalRef, releases the returned local reference.
            if (GetType() == ThresholdType)
                return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_e), JniHandleOwnership.TransferLocalRef, typeof(byte));
            return (byte[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "e", "()[B")), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Handler factory for "f", which returns a Java String.
        /// </summary>
        private static Delegate GetFHandler()
        {
            if (cb_f == null)
                cb_f = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_F));
            return cb_f;
        }

        /// <summary>
        /// Callback converting the managed string result into a Java String for the caller.
        /// </summary>
        private static IntPtr n_F(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates the Java string whose local reference is returned across JNI.
            return JNIEnv.NewString(instance.F());
        }

        /// <summary>
        /// Virtual wrapper over Java "f()" returning a String; both branches convert the result
        /// with GetString and release the local reference.
        /// </summary>
        [Register("f", "()Ljava/lang/String;", "GetFHandler")]
        public virtual string F()
        {
            if (id_f == IntPtr.Zero)
                id_f = JNIEnv.GetMethodID(class_ref, "f", "()Ljava/lang/String;");
            if (GetType() == ThresholdType)
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_f), JniHandleOwnership.TransferLocalRef);
            return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "f", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler factory for findRenderEntry.
        /// </summary>
        private static Delegate GetFindRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_Handler()
        {
            if (cb_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_ == null)
                cb_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_FindRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_));
            return cb_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_;
        }

        /// <summary>
        /// Callback forwarding a Java findRenderEntry call to the managed override and returning
        /// its TileRenderEntry as a JNI reference.
        /// </summary>
        private static IntPtr n_FindRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITileRenderListener listener = Java.Lang.Object.GetObject<ITileRenderListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed result into a local reference that Java receives
            // as the return value.
            return JNIEnv.ToLocalJniHandle(instance.FindRenderEntry(listener));
        }

        /// <summary>
        /// Virtual wrapper over Java findRenderEntry, taking a TileRenderListener and returning a
        /// TileRenderEntry.
        /// </summary>
        [Register("findRenderEntry", "(Lru/yandex/garsatia/map/TileRenderListener;)Lru/yandex/garsatia/map/TileRenderEntry;", "GetFindRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_Handler")]
        public virtual unsafe TileRenderEntry FindRenderEntry(ITileRenderListener p0)
        {
            if (id_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_ == IntPtr.Zero)
                id_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_ = JNIEnv.GetMethodID(class_ref, "findRenderEntry", "(Lru/yandex/garsatia/map/TileRenderListener;)Lru/yandex/garsatia/map/TileRenderEntry;");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            IntPtr result;
            // Both dispatch branches store the raw result here so the single wrap step below
            // serves either path.
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_findRenderEntry_Lru_yandex_garsatia_map_TileRenderListener_, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "findRenderEntry", "(Lru/yandex/garsatia/map/TileRenderListener;)Lru/yandex/garsatia/map/TileRenderEntry;"), args);
            // The TileRenderEntry wrapper takes ownership of the returned local reference.
            return Java.Lang.Object.GetObject<TileRenderEntry>(result, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler factory for "g", which returns a Bitmap.
        /// </summary>
        private static Delegate GetGHandler()
        {
            if (cb_g == null)
                cb_g = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_G));
            return cb_g;
        }

        /// <summary>
        /// Callback returning the managed override's Bitmap to Java.
        /// </summary>
        private static IntPtr n_G(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Bitmap wrapper is converted to a local reference to its Java object for the Java
            // caller.
            return JNIEnv.ToLocalJniHandle(instance.G());
        }

        /// <summary>
        /// Virtual wrapper over Java "g()" returning an Android Bitmap; the wrapper takes ownership
        /// of the result reference.
        /// </summary>
        [Register("g", "()Landroid/graphics/Bitmap;", "GetGHandler")]
        public virtual Android.Graphics.Bitmap G()
        {
            if (id_g == IntPtr.Zero)
                id_g = JNIEnv.GetMethodID(class_ref, "g", "()Landroid/graphics/Bitmap;");
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(JNIEnv.CallObjectMethod(Handle, id_g), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "g", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler factory for "h", which returns a byte array.
        /// </summary>
        private static Delegate GetHHandler()
        {
            if (cb_h == null)
                cb_h = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_H));
            return cb_h;
        }

        /// <summary>
        /// Callback returning the managed byte[] to Java as a new Java array.
        /// </summary>
        private static IntPtr n_H(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed array into a new Java array whose local reference goes
            // back to Java.
            return JNIEnv.NewArray(instance.H());
        }

        /// <summary>
        /// Virtual wrapper over Java "h()[B", copying the Java result into a managed byte[].
        /// </summary>
        [Register("h", "()[B", "GetHHandler")]
        public virtual byte[] H()
        {
            if (id_h == IntPtr.Zero)
                id_h = JNIEnv.GetMethodID(class_ref, "h", "()[B");
            if (GetType() == ThresholdType)
                return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_h), JniHandleOwnership.TransferLocalRef, typeof(byte));
            return (byte[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "h", "()[B")), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Handler factory for "i", which returns a long.
        /// </summary>
        private static Delegate GetIHandler()
        {
            if (cb_i == null)
                cb_i = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, long>(n_I));
            return cb_i;
        }

        /// <summary>
        /// Callback passing the managed 64-bit result back to Java as a Java long.
        /// </summary>
        private static long n_I(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.I();
        }

        /// <summary>
        /// Virtual wrapper over Java "i()J"; this is a method, separate from the int field "i"
        /// exposed as the İ property.
        /// </summary>
        [Register("i", "()J", "GetIHandler")]
        public virtual long I()
        {
            if (id_i == IntPtr.Zero)
                id_i = JNIEnv.GetMethodID(class_ref, "i", "()J");
            if (GetType() == ThresholdType)
                return JNIEnv.CallLongMethod(Handle, id_i);
            return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "i", "()J"));
        }

        /// <summary>
        /// Static wrapper over Java "j()Z"; with no arguments, no JValue array is allocated.
        /// </summary>
        [Register("j", "()Z", "")]
        public static bool J()
        {
            if (id_j == IntPtr.Zero)
                id_j = JNIEnv.GetStaticMethodID(class_ref, "j", "()Z");
            return JNIEnv.CallStaticBooleanMethod(class_ref, id_j);
        }

        /// <summary>
        /// Handler factory for "k", which returns a Bitmap.
        /// </summary>
        private static Delegate GetKHandler()
        {
            if (cb_k == null)
                cb_k = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_K));
            return cb_k;
        }

        /// <summary>
        /// Callback converting the managed override's Bitmap into a local JNI reference for Java.
        /// </summary>
        private static IntPtr n_K(IntPtr jnienv, IntPtr native__this)
        {
            Tile instance = Java.Lang.Object.GetObject<Tile>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(instance.K());
        }

        /// <summary>
        /// Virtual wrapper over Java "k()" returning an Android Bitmap, with the same dispatch and
        /// ownership handling as G.
        /// </summary>
        [Register("k", "()Landroid/graphics/Bitmap;", "GetKHandler")]
        public virtual Android.Graphics.Bitmap K()
        {
            if (id_k == IntPtr.Zero)
                id_k = JNIEnv.GetMethodID(class_ref, "k", "()Landroid/graphics/Bitmap;");
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(JNIEnv.CallObjectMethod(Handle, id_k), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Android.Graphics.Bitmap>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "k", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
        }

        #endregion
    }
}
