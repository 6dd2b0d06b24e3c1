using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Utils {
	/// <summary>
	/// A point in the map's own plane coordinates, as MapController.Get23Point and
	/// CoordConversion.ToXY give it. The binding only passes it between Java calls.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='Point']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/utils/Point", DoNotGenerateAcw=true)]
	public class Point : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/utils/Point", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Point); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
