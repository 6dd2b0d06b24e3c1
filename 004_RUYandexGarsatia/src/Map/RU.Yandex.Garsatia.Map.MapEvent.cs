using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Map {
	/// <summary>
	/// What happened to the map, as OnMapListener.OnMapActionEvent receives it and
	/// MapEventArgs carries it. The binding only passes it on.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.map']/class[@name='MapEvent']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/map/MapEvent", DoNotGenerateAcw=true)]
	public class MapEvent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/map/MapEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MapEvent); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected MapEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
