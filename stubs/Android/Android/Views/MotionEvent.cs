// Stand-in for the Android platform (Mono.Android): touch and key events, the velocity tracker and the view
// configuration. Nothing produces touches on the stand-in device; events keep the values they are made with.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public sealed partial class MotionEvent : Java.Lang.Object
    {
        float x;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent { ActionMasked = action, x = x, RawX = x, RawY = y, EventTime = eventTime };

        public MotionEventActions ActionMasked { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        public long EventTime { get; private set; }

        public float GetX() => x;
    }

    /// <summary>Keeps the movements added; the stand-in computes no velocity from them.</summary>
    public sealed partial class VelocityTracker : Java.Lang.Object
    {
        readonly List<MotionEvent> movements = new List<MotionEvent>();

        public static VelocityTracker Obtain() => new VelocityTracker();

        public void AddMovement(MotionEvent e) => movements.Add(e);
    }

    public partial class ViewConfiguration : Java.Lang.Object
    {
        public static ViewConfiguration Get(Context context) => new ViewConfiguration();

        /// <summary>The distance in pixels a touch can wander before it is a scroll.</summary>
        public int ScaledTouchSlop => 8;
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
        Multiple = 2
    }

    public enum Keycode
    {
        Back = 4,
        Enter = 66,
        Del = 67
    }

    public partial class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}
