/*
 * Implements INativePlugin on Android: shows messages as short toasts and reports whether the
 * caller runs on the UI thread.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.Res;
using Uri = Android.Net.Uri;

namespace meltenex.pep.stdlib
{
  public class NativePluginImpl : INativePlugin
  {
    public void ShowMessage(string message, string title = null)
    {
      // Uses the application context, so no activity reference is needed.
      Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
    }

    public bool IsMainThread()
    {
      // True only on the thread that owns the main looper.
      return Looper.MainLooper.IsCurrentThread;
    }
  }
}
