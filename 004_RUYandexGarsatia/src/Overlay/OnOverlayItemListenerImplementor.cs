/*
 * Lets managed code receive Java onClick callbacks as a C# event. A Java-visible listener object
 * forwards each onClick to its Handler delegate, passing the stored sender and the clicked item
 * wrapped in OverlayItemEventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Overlay {
	public class OverlayItemEventArgs : global::System.EventArgs {
		private global::RU.Yandex.Garsatia.Overlay.OverlayItem p0;

		public OverlayItemEventArgs (global::RU.Yandex.Garsatia.Overlay.OverlayItem p0)
		{
			this.p0 = p0;
		}

		public global::RU.Yandex.Garsatia.Overlay.OverlayItem P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/ru/yandex/garsatia/overlay/OnOverlayItemListenerImplementor")]
	internal sealed class IOnOverlayItemListenerImplementor : global::Java.Lang.Object, global::RU.Yandex.Garsatia.Overlay.IOnOverlayItemListener {

		object sender;

		/// <summary>
		/// The Java instance is started and finished around the base constructor, and its local
		/// reference is handed to the wrapper.
		/// </summary>
		public IOnOverlayItemListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/yandex/garsatia/overlay/OnOverlayItemListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::RU.Yandex.Garsatia.Overlay.OverlayItemEventArgs> Handler;

		/// <summary>
		/// Handler is copied to a local first, so a concurrent removal cannot null it between the
		/// check and the call. With no handler the click is ignored.
		/// </summary>
		public void OnClick (global::RU.Yandex.Garsatia.Overlay.OverlayItem p0)
		{
			EventHandler<global::RU.Yandex.Garsatia.Overlay.OverlayItemEventArgs> __h = Handler;
			if (__h != null)
				__h (this.sender, new global::RU.Yandex.Garsatia.Overlay.OverlayItemEventArgs (p0));
		}

		/// <summary>
		/// True once no handler remains attached, for example after every subscriber has been
		/// removed.
		/// </summary>
		internal static bool __IsEmpty (IOnOverlayItemListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
