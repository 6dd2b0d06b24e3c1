// Stand-in for the Android platform (Mono.Android): a toast keeps its text; Show makes it the last shown.
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public partial class Toast : Java.Lang.Object
    {
        public string Text { get; private set; }
        public ToastLength Duration { get; private set; }

        public static Toast LastShown { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { Text = text, Duration = duration };
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.GetString(resId), duration);

        public void Show()
        {
            LastShown = this;
        }
    }
}
