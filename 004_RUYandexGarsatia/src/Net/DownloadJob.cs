using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Net {
	/// <summary>
	/// One download that the map kit's downloader runs for a DownloadHandler. The binding
	/// only passes it between Java calls.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.net']/class[@name='DownloadJob']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/net/DownloadJob", DoNotGenerateAcw=true)]
	public class DownloadJob : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/net/DownloadJob", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DownloadJob); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// </summary>
		protected DownloadJob (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
