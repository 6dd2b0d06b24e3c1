using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Net {
	/// <summary>
	/// The map kit's downloader, as MapController.Downloader hands it out. The binding only
	/// passes it on.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.net']/class[@name='Downloader']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/net/Downloader", DoNotGenerateAcw=true)]
	public class Downloader : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/net/Downloader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Downloader); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected Downloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
