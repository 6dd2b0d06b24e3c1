/*
 * Carries the MyLocationItem from a location callback to EventHandler subscribers; the constructor
 * stores it and P0 returns it unchanged.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay.Location
{
	public class MyLocationEventArgs : global::System.EventArgs
	{

		public MyLocationEventArgs (global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0)
		{
			this.p0 = p0;
		}

		global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem p0;
		public global::RU.Yandex.Garsatia.Overlay.Location.MyLocationItem P0 {
			get { return p0; }
		}
	}
}
