using Android.Runtime;
using RU.Yandex.Garsatia.Overlay;
using Android.Views;

namespace RU.Yandex.Garsatia.Overlay.Balloon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']"
	[Register ("ru/yandex/garsatia/overlay/balloon/OnBalloonListener", "", "RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker")]
	public interface IOnBalloonListener : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']/method[@name='onBalloonAnimationEnd' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
		[Register ("onBalloonAnimationEnd", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonAnimationEnd_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler:RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker, RU.Yandex.Garsatia")]
		void OnBalloonAnimationEnd (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']/method[@name='onBalloonAnimationStart' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
		[Register ("onBalloonAnimationStart", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonAnimationStart_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler:RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker, RU.Yandex.Garsatia")]
		void OnBalloonAnimationStart (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']/method[@name='onBalloonHide' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
		[Register ("onBalloonHide", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonHide_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler:RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker, RU.Yandex.Garsatia")]
		void OnBalloonHide (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']/method[@name='onBalloonShow' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
		[Register ("onBalloonShow", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetOnBalloonShow_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler:RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker, RU.Yandex.Garsatia")]
		void OnBalloonShow (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/interface[@name='OnBalloonListener']/method[@name='onBalloonViewClick' and count(parameter)=2 and parameter[1][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem'] and parameter[2][@type='android.view.View']]"
		[Register ("onBalloonViewClick", "(Lru/yandex/garsatia/overlay/balloon/BalloonItem;Landroid/view/View;)V", "GetOnBalloonViewClick_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Landroid_view_View_Handler:RU.Yandex.Garsatia.Overlay.Balloon.IOnBalloonListenerInvoker, RU.Yandex.Garsatia")]
		void OnBalloonViewClick (RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p0, global::Android.Views.View p1);
	}
}
