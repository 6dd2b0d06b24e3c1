using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia']/interface[@name='MapViewInterface']"
	[Register ("ru/yandex/garsatia/MapViewInterface", "", "RU.Yandex.Garsatia.IMapViewInterfaceInvoker")]
	public partial interface IMapViewInterface : IJavaObject {

		/// <summary>
		/// The controller of the map that the view draws.
		/// </summary>
		MapController MapController {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/interface[@name='MapViewInterface']/method[@name='getMapController' and count(parameter)=0]"
			[Register ("getMapController", "()Lru/yandex/garsatia/MapController;", "GetGetMapControllerHandler:RU.Yandex.Garsatia.IMapViewInterfaceInvoker, RU.Yandex.Garsatia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/interface[@name='MapViewInterface']/method[@name='notifyRepaint' and count(parameter)=0]"
		[Register ("notifyRepaint", "()V", "GetNotifyRepaintHandler:RU.Yandex.Garsatia.IMapViewInterfaceInvoker, RU.Yandex.Garsatia")]
		void NotifyRepaint ();

	}
}
