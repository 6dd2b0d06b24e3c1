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
        public View RootView => Parent is View parent ? parent.RootView : this;

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public virtual bool PerformClick()
        {
            if (!Enabled || Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public bool PerformLongClick()
        {
            if (!Enabled || LongClick == null)
                return false;
            LongClick(this, new LongClickEventArgs(true));
            return true;
        }

        public void SetOnClickListener(IOnClickListener l) { Click += (s, e) => l?.OnClick(this); }

        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = Context.Resources.GetDrawable(resid); }
        public bool RequestFocus() => true;
        public void Invalidate() { }
        public void RequestLayout() { }
        public bool Post(Action action) => Android.OS.Handler.Main.Post(action);
        public bool PostDelayed(Action action, long delayMillis) => Android.OS.Handler.Main.PostDelayed(action, delayMillis);

        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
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
        public virtual void AddView(View child, int index)
        {
            (child.Parent as ViewGroup)?.RemoveView(child);
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
        }
        public void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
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
        public bool ShowSoftInput(View view, ShowFlags flags) { IsActive = true; return true; }
    }
}
