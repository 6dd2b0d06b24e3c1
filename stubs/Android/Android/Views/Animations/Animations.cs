// Stand-in for the Android platform (Mono.Android): view animations. Nothing is drawn, so a started
// animation is at its end at once: AnimationEnd is raised on the UI thread right after the start.
using System;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Views.Animations
{
    public abstract partial class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void Run() => Android.OS.Looper.Post(() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this)));

        public partial class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
    }

    public partial class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
            FromXDelta = fromXDelta; ToXDelta = toXDelta; FromYDelta = fromYDelta; ToYDelta = toYDelta;
        }

        internal float FromXDelta { get; }
        internal float ToXDelta { get; }
        internal float FromYDelta { get; }
        internal float ToYDelta { get; }
    }

    public partial class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees, float pivotX, float pivotY)
        {
            FromDegrees = fromDegrees; ToDegrees = toDegrees;
        }

        internal float FromDegrees { get; }
        internal float ToDegrees { get; }
    }

    /// <summary>An animation read from a resource: it keeps its duration and fill-after.</summary>
    sealed class ResourceAnimation : Animation
    {
    }

    public partial class AnimationUtils : Java.Lang.Object
    {
        /// <summary>The platform's fades, or the project's res/anim XML (its root's duration and fillAfter).</summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            if (Android.Resource.Animation.IsPlatformAnimation(id))
                return new ResourceAnimation { Duration = 300 };
            XElement root = XDocument.Load(context.Resources.FileOf(id)).Root;
            return new ResourceAnimation
            {
                Duration = long.TryParse((string)root.Attribute(Resources.AndroidNs + "duration"), out long duration) ? duration : 0,
                FillAfter = (string)root.Attribute(Resources.AndroidNs + "fillAfter") == "true"
            };
        }
    }
}
