/*
 * Turns balloon callbacks arriving from Java into C# events. A listener object with a Java peer
 * receives each callback with a BalloonItem, plus the clicked View for clicks. It wraps those
 * arguments in the matching EventArgs class and invokes the corresponding delegate, passing the
 * sender given at construction. Each EventArgs class only stores its constructor arguments and
 * exposes them read-only.
 */
using Android.Runtime;
using System;


namespace RU.Yandex.Garsatia.Overlay.Balloon {
    public class BalloonAnimationEndEventArgs : EventArgs {
		BalloonItem p0;
		public BalloonAnimationEndEventArgs(BalloonItem p0) {
			this.p0 = p0;
		}

		public BalloonItem P0 {
			get { return p0; }
		}
	}

	public class BalloonAnimationStartEventArgs : EventArgs {
		BalloonItem p0;
		public BalloonAnimationStartEventArgs(BalloonItem p0) {
			this.p0 = p0;
		}

		public BalloonItem P0 {
			get { return p0; }
		}
	}

	public class BalloonHideEventArgs : EventArgs {
		BalloonItem p0;
		public BalloonHideEventArgs(BalloonItem p0) {
			this.p0 = p0;
		}

		public BalloonItem P0 {
			get { return p0; }
		}
	}

	public class BalloonShowEventArgs : EventArgs {
		BalloonItem p0;
		public BalloonShowEventArgs(BalloonItem p0) {
			this.p0 = p0;
		}

		public BalloonItem P0 {
			get { return p0; }
		}
	}

	public class BalloonViewClickEventArgs : EventArgs {
		BalloonItem p0;
		Android.Views.View p1;
		public BalloonViewClickEventArgs(BalloonItem p0, Android.Views.View p1) {
			this.p0 = p0;
			this.p1 = p1;
		}

		public BalloonItem P0 {
			get { return p0; }
		}
		public Android.Views.View P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// The registered Java name must match the one passed to StartCreateInstance in the
	/// constructor, so both strings change together.
	/// </summary>
	[Register ("mono/ru/yandex/garsatia/overlay/balloon/OnBalloonListenerImplementor")]
	internal sealed class IOnBalloonListenerImplementor : Java.Lang.Object, IOnBalloonListener {
		object sender;

		public EventHandler<BalloonAnimationEndEventArgs> OnBalloonAnimationEndHandler;
		public EventHandler<BalloonAnimationStartEventArgs> OnBalloonAnimationStartHandler;
		public EventHandler<BalloonHideEventArgs> OnBalloonHideHandler;
		public EventHandler<BalloonShowEventArgs> OnBalloonShowHandler;
		public EventHandler<BalloonViewClickEventArgs> OnBalloonViewClickHandler;

		public IOnBalloonListenerImplementor (object sender) : base (
			Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/yandex/garsatia/overlay/balloon/OnBalloonListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Completes construction of the Java peer through its no-argument "()V" constructor,
			// after the base call has taken ownership of the local reference returned by
			// StartCreateInstance.
			Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnBalloonAnimationEnd(BalloonItem p0) {
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			var __h = OnBalloonAnimationEndHandler;
			if (__h != null)
				__h (sender, new BalloonAnimationEndEventArgs(p0));
		}

		public void OnBalloonAnimationStart(BalloonItem p0) {
			var __h = OnBalloonAnimationStartHandler;
			if (__h != null)
				__h (sender, new BalloonAnimationStartEventArgs(p0));
		}

		public void OnBalloonHide(BalloonItem p0) {
			var __h = OnBalloonHideHandler;
			if (__h != null)
				__h (sender, new BalloonHideEventArgs(p0));
		}

		public void OnBalloonShow(BalloonItem p0) {
			var __h = OnBalloonShowHandler;
			if (__h != null)
				__h (sender, new BalloonShowEventArgs(p0));
		}

		public void OnBalloonViewClick(BalloonItem p0, Android.Views.View p1) {
			var __h = OnBalloonViewClickHandler;
			if (__h != null)
				__h (sender, new BalloonViewClickEventArgs(p0, p1));
		}
		/// <summary>
		/// True only when all five handler fields are null; value itself must be non-null because
		/// its fields are read directly.
		/// </summary>
		internal static bool __IsEmpty (IOnBalloonListenerImplementor value)
		{
			return value.OnBalloonAnimationEndHandler == null && value.OnBalloonAnimationStartHandler == null && value.OnBalloonHideHandler == null && value.OnBalloonShowHandler == null && value.OnBalloonViewClickHandler == null;
		}

	}
}
