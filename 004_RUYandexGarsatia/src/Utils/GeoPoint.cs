using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='GeoPoint']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/utils/GeoPoint", DoNotGenerateAcw=true)]
	public sealed class GeoPoint : global::Java.Lang.Object {

		/// <summary>
		/// Latitude and longitude given to the managed constructor. They are kept on the managed
		/// side as well, so Lat and Lon answer them without a call into Java. A point that wraps a
		/// Java object made elsewhere has none and reads Java.
		/// </summary>
		bool has_values;
		double lat;
		double lon;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/utils/GeoPoint", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GeoPoint); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java point it already holds, for example one
		/// returned by MapController.MapCenter.
		/// </summary>
		internal GeoPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_DD;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='GeoPoint']/constructor[@name='GeoPoint' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register (".ctor", "(DD)V", "")]
		public unsafe GeoPoint (double p0, double p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Kept before the handle check, so the values are there whichever way the peer was
			// made.
			lat = p0;
			lon = p1;
			has_values = true;

			if (Handle != IntPtr.Zero)
				return;

			try {
				// Latitude first, then longitude, as in the (DD) signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (id_ctor_DD == IntPtr.Zero)
					id_ctor_DD = JNIEnv.GetMethodID (class_ref, "<init>", "(DD)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_DD, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DD, __args);
			} finally {
			}
		}

		static IntPtr id_getLat;
		public double Lat {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='GeoPoint']/method[@name='getLat' and count(parameter)=0]"
			[Register ("getLat", "()D", "")]
			get {
				if (has_values)
					return lat;
				if (id_getLat == IntPtr.Zero)
					id_getLat = JNIEnv.GetMethodID (class_ref, "getLat", "()D");
				return JNIEnv.CallDoubleMethod (Handle, id_getLat);
			}
		}

		static IntPtr id_getLon;
		public double Lon {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='GeoPoint']/method[@name='getLon' and count(parameter)=0]"
			[Register ("getLon", "()D", "")]
			get {
				if (has_values)
					return lon;
				if (id_getLon == IntPtr.Zero)
					id_getLon = JNIEnv.GetMethodID (class_ref, "getLon", "()D");
				return JNIEnv.CallDoubleMethod (Handle, id_getLon);
			}
		}
	}
}
