namespace RU.Yandex.Garsatia.Overlay {
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='Render']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/IRender", "", "RU.Yandex.Garsatia.Overlay.IRenderInvoker")]
	public interface IRender : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay']/interface[@name='Render']/method[@name='draw' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='ru.yandex.garsatia.overlay.OverlayItem']]"
		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/OverlayItem;)V", "GetDraw_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_OverlayItem_Handler:RU.Yandex.Garsatia.Overlay.IRenderInvoker, RU.Yandex.Garsatia")]
		void Draw (global::Android.Graphics.Canvas p0, RU.Yandex.Garsatia.Overlay.OverlayItem p1);
	}
}
