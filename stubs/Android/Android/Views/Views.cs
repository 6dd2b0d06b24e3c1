// Stand-in for the Android platform (Mono.Android): views keep their properties; events fire on
// PerformClick and on the property changes that raise them on Android. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public Content.Res.Resources Resources => Context.Resources;
        public int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public float Rotation { get; set; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public IBinder WindowToken { get; } = new Binder();
        public IBinder ApplicationWindowToken => WindowToken;
        public View RootView => Parent is View parent ? parent.RootView : this;
        public float Alpha { get; set; } = 1f;
        public bool Selected { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int MinimumWidth { get; private set; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
        /// <summary>The animation started on the view (it has jumped to its end: nothing is drawn).</summary>
        public Animations.Animation Animation { get; private set; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public virtual bool PerformClick()
        {
            (Context as Android.App.Activity)?.OnUserInteraction();
            // Android's performClick calls the listener even on a disabled view, since only touch
            // events skip it. This stub returns false for one.
            if (!Enabled || Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>A long press that no handler takes shows the view's context menu, if it has one.</summary>
        public bool PerformLongClick()
        {
            if (!Enabled)
                return false;
            if (LongClick != null)
            {
                var e = new LongClickEventArgs(true);
                LongClick(this, e);
                if (e.Handled)
                    return true;
            }
            return ShowContextMenu();
        }

        /// <summary>
        /// Each call adds a handler in this stub, so earlier listeners still fire. On Android the
        /// new listener replaces the old one, and null clears it.
        /// </summary>
        public void SetOnClickListener(IOnClickListener l) { Click += (s, e) => l?.OnClick(this); }

        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = Context.Resources.GetDrawable(resid); }
        public void SetMinimumWidth(int minWidth) { MinimumWidth = minWidth; }

        static View focused;

        /// <summary>The view that has the device's focus.</summary>
        internal static View Focused => focused;
        public bool IsFocused => focused == this;

        public bool RequestFocus() => RequestFocus(FocusSearchDirection.Down);

        /// <summary>The view takes the focus from the one that had it; both hear of the change.</summary>
        public bool RequestFocus(FocusSearchDirection direction)
        {
            // Any view takes the focus here and true is returned. Android refuses, with false, a
            // view that is not focusable or not visible.
            View old = focused;
            if (old == this)
                return true;
            focused = this;
            old?.OnFocusChanged(false, direction, null);
            OnFocusChanged(true, direction, null);
            return true;
        }

        public void ClearFocus()
        {
            if (focused != this)
                return;
            focused = null;
            OnFocusChanged(false, FocusSearchDirection.Down, null);
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(gainFocus));
        }

        /// <summary>The next (Down, Right, Forward) or previous focusable view of the screen, in layout order: edit texts and views marked focusable.</summary>
        public View FocusSearch(FocusSearchDirection direction)
        {
            List<View> views = RootView.Descendants().Where(v => v == this || ((v.Focusable || v is Android.Widget.EditText) && v.Enabled && v.Visibility == ViewStates.Visible)).ToList();
            int index = views.IndexOf(this);
            bool back = direction == FocusSearchDirection.Up || direction == FocusSearchDirection.Left || direction == FocusSearchDirection.Backward;
            int next = back ? index - 1 : index + 1;
            return next >= 0 && next < views.Count ? views[next] : null;
        }

        public void BringToFront()
        {
            if (Parent is ViewGroup parent)
            {
                parent.RemoveView(this);
                parent.AddView(this);
            }
        }

        public View FindViewWithTag(Java.Lang.Object tag) => Descendants().FirstOrDefault(v => tag != null && tag.Equals(v.Tag));

        public void GetHitRect(Rect outRect) => outRect.Set(Left, Top, Right, Bottom);

        /// <summary>The parent gives the view its bounds (nothing is measured or drawn).</summary>
        public void Layout(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; Width = r - l; Height = b - t; }

        public void GetLocationOnScreen(int[] location)
        {
            // This stub gives only the view's Left and Top relative to its parent. Android adds
            // the offsets of every parent and of the window.
            location[0] = Left;
            location[1] = Top;
        }

        /// <summary>A view is laid out when it is added to its parent (its bounds stay as they are: nothing is measured).</summary>
        internal void LaidOut() => LayoutChange?.Invoke(this, new LayoutChangeEventArgs(Left, Top, Right, Bottom, Left, Top, Right, Bottom));

        /// <summary>No frames: the animation starts and ends at once.</summary>
        public void StartAnimation(Animations.Animation animation)
        {
            Animation = animation;
            animation?.Run();
        }

        public void ClearAnimation() { Animation = null; }
        public void Invalidate() { }
        public void RequestLayout() { }
        public bool Post(Action action) => Android.OS.Handler.Main.Post(action);
        public bool PostDelayed(Action action, long delayMillis) => Android.OS.Handler.Main.PostDelayed(action, delayMillis);

        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The spec's size is taken whatever its mode. Android uses the suggested minimum size
            // for Unspecified.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;
        public View FindViewById(int id) => FindViewTraversal(id);
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        /// <summary>This view and every view under it, in layout order.</summary>
        internal virtual IEnumerable<View> Descendants() { yield return this; }

        public partial class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public partial class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public partial class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left; Top = top; Right = right; Bottom = bottom;
                OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
            }
            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
            public int OldLeft { get; }
            public int OldTop { get; }
            public int OldRight { get; }
            public int OldBottom { get; }
        }

        public partial interface IOnClickListener
        {
            void OnClick(View v);
        }

        public void SetLayerType(LayerType layerType, Android.Graphics.Paint paint) { }

        public static partial class MeasureSpec
        {
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }
    }

    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130
    }

    [Flags]
    public enum GravityFlags
    {
        Left = 3,
        Right = 5,
        Center = 17,
        Top = 48,
        Start = 8388611
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648
    }

    public partial interface IViewParent
    {
    }

    public partial class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, children.Count);
        /// <summary>
        /// A child that already has a parent is moved in this stub, where Android throws
        /// IllegalStateException. An index out of range appends, where Android throws.
        /// </summary>
        public virtual void AddView(View child, int index)
        {
            (child.Parent as ViewGroup)?.RemoveView(child);
            if (child.LayoutParameters == null)
                child.LayoutParameters = GenerateDefaultLayoutParams();
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
            child.LaidOut();
        }
        public void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
        public virtual void RemoveAllViews() { foreach (View child in children.ToList()) RemoveView(child); }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (View child in children)
            {
                View found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override IEnumerable<View> Descendants() => new[] { this }.Concat(children.SelectMany(c => c.Descendants()));

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

}

namespace Android.OS
{
    public partial interface IBinder
    {
    }

    sealed class Binder : Java.Lang.Object, IBinder
    {
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2
    }

    /// <summary>The soft keyboard: it only remembers whether it is shown.</summary>
    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool IsActive { get; private set; }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { bool was = IsActive; IsActive = false; return was; }
        public void HideSoftInputFromInputMethod(Android.OS.IBinder token, HideSoftInputFlags flags) { IsActive = false; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsActive = true; return true; }
    }
}
