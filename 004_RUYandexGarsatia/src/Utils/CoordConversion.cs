/*
 * Gives managed code static access to the numeric and point-conversion methods of a Java utility
 * class. Each method resolves its static method ID once, stores it in a static field and packs its
 * arguments into JValues. It then calls the Java method, so every result comes from the Java
 * implementation and none is computed on the managed side. Methods that return objects wrap the
 * returned local reference as a managed peer. The three constants are copied into managed code as
 * fixed values, so callers compiled against them keep those values.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/utils/CoordConversion", DoNotGenerateAcw=true)]
	public sealed class CoordConversion : global::Java.Lang.Object {
		/// <summary>
		/// Cached class reference that every static method ID lookup and every static call goes
		/// through.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/utils/CoordConversion", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java and managed types this wrapper binds, for
		/// the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CoordConversion); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance it already holds. transfer says whether the
		/// wrapper owns that reference.
		/// </summary>
		internal CoordConversion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/constructor[@name='CoordConversion' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CoordConversion ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer already exists, so the object is never created
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (CoordConversion)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolves the no-argument constructor once. It then allocates the Java object and
				// runs its constructor in two steps, with the handle set in between.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/field[@name='R']"
		[Register ("R")]
		public const double R = (double) 6378137;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/field[@name='defaultFactor']"
		[Register ("defaultFactor")]
		public const double DefaultFactor = (double) 53.5865939582453;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/field[@name='earthEquatorLength2']"
		[Register ("earthEquatorLength2")]
		public const double EarthEquatorLength2 = (double) 2.0037508342789244E7;

		/// <summary>
		/// Static method ID, set on the first call and reused afterward. A zero value means it has
		/// not been looked up yet.
		/// </summary>
		static IntPtr id_GPS_Math_Deg_To_Rad_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='GPS_Math_Deg_To_Rad' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("GPS_Math_Deg_To_Rad", "(D)D", "")]

		public static unsafe double GPS_Math_Deg_To_Rad (double p0)
		{
			// GetStaticMethodID is needed because the Java method is static. A lookup with the
			// instance-method call would not find it.
			if (id_GPS_Math_Deg_To_Rad_D == IntPtr.Zero)
				id_GPS_Math_Deg_To_Rad_D = JNIEnv.GetStaticMethodID (class_ref, "GPS_Math_Deg_To_Rad", "(D)D");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The double is returned exactly as the Java method produced it, with no rounding
				// or check on the managed side.
				return JNIEnv.CallStaticDoubleMethod  (class_ref, id_GPS_Math_Deg_To_Rad_D, __args);
			} finally {
			}
		}

		static IntPtr id_GPS_Math_Rad_To_Deg_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='GPS_Math_Rad_To_Deg' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("GPS_Math_Rad_To_Deg", "(D)D", "")]

		public static unsafe double GPS_Math_Rad_To_Deg (double p0)
		{
			// Same lazy lookup, for the reverse conversion method.
			if (id_GPS_Math_Rad_To_Deg_D == IntPtr.Zero)
				id_GPS_Math_Rad_To_Deg_D = JNIEnv.GetStaticMethodID (class_ref, "GPS_Math_Rad_To_Deg", "(D)D");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallStaticDoubleMethod  (class_ref, id_GPS_Math_Rad_To_Deg_D, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID for the four-double overload. It shares the Java name getDistance with the GeoPoint
		/// overload, so only the signature string tells the two apart.
		/// </summary>
		static IntPtr id_getDistance_DDDD;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='getDistance' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("getDistance", "(DDDD)D", "")]

		public static unsafe double GetDistance (double p0, double p1, double p2, double p3)
		{
			if (id_getDistance_DDDD == IntPtr.Zero)
				id_getDistance_DDDD = JNIEnv.GetStaticMethodID (class_ref, "getDistance", "(DDDD)D");
			try {
				// The arguments go to Java in declared order, p0 through p3. All four are plain
				// doubles and nothing here checks them, so swapping two of them silently changes
				// what Java receives.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				return JNIEnv.CallStaticDoubleMethod  (class_ref, id_getDistance_DDDD, __args);
			} finally {
			}
		}

		static IntPtr id_getDistance_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_GeoPoint_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='getDistance' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint'] and parameter[2][@type='ru.yandex.garsatia.utils.GeoPoint']]"
		[global::Android.Runtime.Register ("getDistance", "(Lru/yandex/garsatia/utils/GeoPoint;Lru/yandex/garsatia/utils/GeoPoint;)D", "")]

		public static unsafe double GetDistance (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, global::RU.Yandex.Garsatia.Utils.GeoPoint p1)
		{
			// Separate ID for the GeoPoint overload, cached independently of the four-double one.
			if (id_getDistance_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ == IntPtr.Zero)
				id_getDistance_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_GeoPoint_ = JNIEnv.GetStaticMethodID (class_ref, "getDistance", "(Lru/yandex/garsatia/utils/GeoPoint;Lru/yandex/garsatia/utils/GeoPoint;)D");
			try {
				JValue* __args = stackalloc JValue [2];
				// Both points are passed by their peer handles, and the result is returned
				// unchanged.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallStaticDoubleMethod  (class_ref, id_getDistance_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_GeoPoint_, __args);
			} finally {
			}
		}

		static IntPtr id_getDistanceXY_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='getDistanceXY' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("getDistanceXY", "(JJ)D", "")]

		public static unsafe double GetDistanceXY (long p0, long p1)
		{
			// ID for getDistanceXY, whose two arguments are Java longs.
			if (id_getDistanceXY_JJ == IntPtr.Zero)
				id_getDistanceXY_JJ = JNIEnv.GetStaticMethodID (class_ref, "getDistanceXY", "(JJ)D");
			try {
				// Each long is passed as a 64-bit Java long, so the full value range reaches Java
				// without narrowing.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallStaticDoubleMethod  (class_ref, id_getDistanceXY_JJ, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID for the method that takes a GeoPoint and an int and returns a GeoPoint.
		/// </summary>
		static IntPtr id_getPointLLaddMetrs_Lru_yandex_garsatia_utils_GeoPoint_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='getPointLLaddMetrs' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPointLLaddMetrs", "(Lru/yandex/garsatia/utils/GeoPoint;I)Lru/yandex/garsatia/utils/GeoPoint;", "")]

		public static unsafe global::RU.Yandex.Garsatia.Utils.GeoPoint GetPointLLaddMetrs (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, int p1)
		{
			if (id_getPointLLaddMetrs_Lru_yandex_garsatia_utils_GeoPoint_I == IntPtr.Zero)
				id_getPointLLaddMetrs_Lru_yandex_garsatia_utils_GeoPoint_I = JNIEnv.GetStaticMethodID (class_ref, "getPointLLaddMetrs", "(Lru/yandex/garsatia/utils/GeoPoint;I)Lru/yandex/garsatia/utils/GeoPoint;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// GetObject with TransferLocalRef takes over the local reference returned by Java,
				// so the wrapper releases it and no reference leaks. A null result from Java comes
				// back as null.
				return global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPointLLaddMetrs_Lru_yandex_garsatia_utils_GeoPoint_I, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// ID for toLL, which maps a Point to a GeoPoint.
		/// </summary>
		static IntPtr id_toLL_Lru_yandex_garsatia_utils_Point_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='toLL' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.utils.Point']]"
		[global::Android.Runtime.Register ("toLL", "(Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/GeoPoint;", "")]

		public static unsafe global::RU.Yandex.Garsatia.Utils.GeoPoint ToLL (global::RU.Yandex.Garsatia.Utils.Point p0)
		{
			if (id_toLL_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
				id_toLL_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetStaticMethodID (class_ref, "toLL", "(Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/GeoPoint;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same ownership rule: the returned GeoPoint reference is taken over by the
				// managed wrapper.
				return global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toLL_Lru_yandex_garsatia_utils_Point_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// ID for toXY, which takes a GeoPoint and a Point and returns a Point.
		/// </summary>
		static IntPtr id_toXY_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_Point_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='CoordConversion']/method[@name='toXY' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.utils.GeoPoint'] and parameter[2][@type='ru.yandex.garsatia.utils.Point']]"
		[global::Android.Runtime.Register ("toXY", "(Lru/yandex/garsatia/utils/GeoPoint;Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;", "")]

		public static unsafe global::RU.Yandex.Garsatia.Utils.Point ToXY (global::RU.Yandex.Garsatia.Utils.GeoPoint p0, global::RU.Yandex.Garsatia.Utils.Point p1)
		{
			if (id_toXY_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_Point_ == IntPtr.Zero)
				id_toXY_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_Point_ = JNIEnv.GetStaticMethodID (class_ref, "toXY", "(Lru/yandex/garsatia/utils/GeoPoint;Lru/yandex/garsatia/utils/Point;)Lru/yandex/garsatia/utils/Point;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Returns a Point wrapper that owns the returned reference. Whether the result is
				// p1 itself or a new object is decided by the Java method.
				return global::Java.Lang.Object.GetObject<RU.Yandex.Garsatia.Utils.Point> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toXY_Lru_yandex_garsatia_utils_GeoPoint_Lru_yandex_garsatia_utils_Point_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		  }
}
