/*
 * Bridges a .NET event handler to the Java geocode listener. IGeoCodeListenerImplementor is a Java
 * object: when OnFinishGeoCode is called, it wraps the GeoCode in a GeoCodeEventArgs, passes it to
 * Handler with the stored sender, and returns the args' Handled flag to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Map {
	public partial class GeoCodeEventArgs : global::System.EventArgs {

		public GeoCodeEventArgs (bool handled, global::RU.Yandex.Garsatia.Map.GeoCode p0)
		{
			this.handled = handled;
			this.p0 = p0;
		}

		bool handled;
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}

		global::RU.Yandex.Garsatia.Map.GeoCode p0;
		public global::RU.Yandex.Garsatia.Map.GeoCode P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/ru/yandex/garsatia/map/GeoCodeListenerImplementor")]
	internal sealed partial class IGeoCodeListenerImplementor : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Map.IGeoCodeListener {

		object sender;

		public IGeoCodeListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/yandex/garsatia/map/GeoCodeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::RU.Yandex.Garsatia.Map.GeoCodeEventArgs> Handler;
		public bool OnFinishGeoCode (global::RU.Yandex.Garsatia.Map.GeoCode p0)
		{
			var __h = Handler;
			// With no subscriber the callback returns false, so the caller sees the result as not
			// handled.
			if (__h == null)
				return false;
			// Handled starts as true, so a handler must set it to false to report the geocode as
			// not consumed.
			var __e = new global::RU.Yandex.Garsatia.Map.GeoCodeEventArgs (true, p0);
			__h (sender, __e);
			return __e.Handled;
		}
		/// <summary>
		/// True once Handler holds no delegates, for example after every subscriber has been
		/// removed.
		/// </summary>
		internal static bool __IsEmpty (IGeoCodeListenerImplementor value) {
			return value.Handler == null;
		}
	}
}
