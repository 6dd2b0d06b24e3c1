using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Map {
	/// <summary>
	/// One layer of the map, as MapController lists it (ListMapLayer, MapLayers) and switches it
	/// (CurrentMapLayer). The binding only passes it between Java calls.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='MapLayer']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/MapLayer", DoNotGenerateAcw=true)]
	public class MapLayer : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/map/MapLayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MapLayer); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected MapLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
