namespace RU.Yandex.Garsatia.Overlay.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/interface[@name='OnMyLocationListener']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/location/OnMyLocationListener", "", "RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerInvoker")]
	public interface IOnMyLocationListener : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.location']/interface[@name='OnMyLocationListener']/method[@name='onMyLocationChange' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.location.MyLocationItem']]"
		[global::Android.Runtime.Register ("onMyLocationChange", "(Lru/yandex/garsatia/overlay/location/MyLocationItem;)V", "GetOnMyLocationChange_Lru_yandex_garsatia_overlay_location_MyLocationItem_Handler:RU.Yandex.Garsatia.Overlay.Location.IOnMyLocationListenerInvoker, RU.Yandex.Garsatia")]
		void OnMyLocationChange (RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0);
	}
}
