/*
 * Implements the image loader's listener interface by forwarding each callback to an optional
 * delegate, so callers set only the actions they need. Extending Java.Lang.Object lets the managed
 * class be passed to the Java library as a listener. Cancelled, complete and failed each run their
 * own action and then LoadingEndAction, which gives one place to react to any finish.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Listener;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Process;


namespace ZenviRo.Droid.Library
{
	public class DefaultImageLoadingListener : Java.Lang.Object,IImageLoadingListener
	{
		public Context Context { get; private set; }
		public Action<string, View> LoadingCancelledAction { get; set; }
		public Action<string, View, Bitmap> LoadingCompleteAction { get; set; }
		public Action<string, View, FailReason> LoadingFailedAction { get; set; }
		public Action<string, View> LoadingStartedAction { get; set; }
		public Action<string, View> LoadingEndAction { get; set; }

		public void OnLoadingCancelled(string imageUri, View view)
		{
			LoadingCancelledAction?.Invoke(imageUri, view);
			LoadingEnd(imageUri, view);
		}

		public void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage)
		{
			LoadingCompleteAction?.Invoke(imageUri, view, loadedImage);
			// The bitmap is disposed once the completion action returns, so the action must finish
			// using it before then rather than keep it for later.
			loadedImage?.Dispose();
			LoadingEnd(imageUri, view);
		}


		public void OnLoadingFailed(string imageUri, View view, FailReason failReason)
		{
			LoadingFailedAction?.Invoke(imageUri, view, failReason);
			LoadingEnd(imageUri, view);
		}

		public void OnLoadingStarted(string imageUri, View view)
		{
			LoadingStartedAction?.Invoke(imageUri, view);
			// The start hook runs after the caller's started action.
			LoadingStart(imageUri, view);
		}

		public DefaultImageLoadingListener(Context context)
		{
			Context = context;
		}

		void LoadingStart(string imageUri, View view)
		{

		}

		void LoadingEnd(string imageUri, View view)
		{
			LoadingEndAction?.Invoke(imageUri, view);
		}
	}
}
