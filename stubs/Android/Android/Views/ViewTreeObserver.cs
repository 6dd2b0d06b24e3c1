// Stand-in for the Android platform (Mono.Android): the view tree observer. Nothing is drawn on the stand-in
// device, so no pre-draw pass calls the listeners.
using System.Collections.Generic;

namespace Android.Views
{
    public sealed partial class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnPreDrawListener> preDrawListeners = new List<IOnPreDrawListener>();

        internal ViewTreeObserver() { }

        public void RemoveOnPreDrawListener(IOnPreDrawListener victim) => preDrawListeners.Remove(victim);

        public partial interface IOnPreDrawListener : Android.Runtime.IJavaObject
        {
            bool OnPreDraw();
        }
    }
}
