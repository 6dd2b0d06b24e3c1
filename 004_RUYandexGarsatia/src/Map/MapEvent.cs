/*
 * Bridges a .NET event handler to the Java map-action listener. IOnMapListenerImplementor is a
 * Java object whose OnMapActionEvent wraps the incoming MapEvent in a MapEventArgs and passes it
 * to Handler with the stored sender; no result goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Yandex.Garsatia.Map {
	public partial class MapEventArgs : global::System.EventArgs {

		public MapEventArgs (global::RU.Yandex.Garsatia.Map.MapEvent p0)
		{
			this.p0 = p0;
		}

		global::RU.Yandex.Garsatia.Map.MapEvent p0;
		public global::RU.Yandex.Garsatia.Map.MapEvent P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/ru/yandex/garsatia/map/OnMapListenerImplementor")]
	internal sealed partial class IOnMapListenerImplementor : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Map.IOnMapListener {

		object sender;

		public IOnMapListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/yandex/garsatia/map/OnMapListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::RU.Yandex.Garsatia.Map.MapEventArgs> Handler;
		public void OnMapActionEvent (global::RU.Yandex.Garsatia.Map.MapEvent p0)
		{
			var __h = Handler;
			// With no subscriber the event is dropped silently.
			if (__h != null)
				__h (sender, new global::RU.Yandex.Garsatia.Map.MapEventArgs (p0));
		}
		/// <summary>
		/// True once Handler holds no delegates, for example after every subscriber has been
		/// removed.
		/// </summary>
		internal static bool __IsEmpty (IOnMapListenerImplementor value) {
			return value.Handler == null;
		}
	}
}
