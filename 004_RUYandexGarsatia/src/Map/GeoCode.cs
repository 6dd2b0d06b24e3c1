using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Map {
	/// <summary>
	/// The answer of a geocoding request, as GeoCodeListener.OnFinishGeoCode receives it.
	/// The binding only passes it on.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='GeoCode']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/GeoCode", DoNotGenerateAcw=true)]
	public class GeoCode : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/map/GeoCode", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GeoCode); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected GeoCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
