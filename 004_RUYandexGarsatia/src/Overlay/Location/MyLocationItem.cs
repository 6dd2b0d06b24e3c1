using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationItem']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/location/MyLocationItem", DoNotGenerateAcw=true)]
	public class MyLocationItem : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/location/MyLocationItem", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MyLocationItem); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap the item that MyLocationOverlay.MyLocationItem
		/// and OnMyLocationChange hand over. The item is made on the Java side only.
		/// </summary>
		protected MyLocationItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getGeoPoint;
#pragma warning disable 0169
		static Delegate GetGetGeoPointHandler ()
		{
			if (cb_getGeoPoint == null)
				cb_getGeoPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeoPoint);
			return cb_getGeoPoint;
		}

		static IntPtr n_GetGeoPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeoPoint);
		}
#pragma warning restore 0169

		static IntPtr id_getGeoPoint;
		/// <summary>
		/// The position of the device as the location layer last received it. Read from Java on
		/// every access.
		/// </summary>
		public virtual unsafe global::RU.Yandex.Garsatia.Utils.GeoPoint GeoPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/class[@name='MyLocationItem']/method[@name='getGeoPoint' and count(parameter)=0]"
			[Register ("getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;", "GetGetGeoPointHandler")]
			get {
				if (id_getGeoPoint == IntPtr.Zero)
					id_getGeoPoint = JNIEnv.GetMethodID (class_ref, "getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallObjectMethod (Handle, id_getGeoPoint), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Utils.GeoPoint> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeoPoint", "()Lru/yandex/garsatia/utils/GeoPoint;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
