// Stand-in for the Android support libraries (v4 compat, v7 AppCompat and RecyclerView): the types the
// project uses. Permissions are granted on the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        public static Permission CheckSelfPermission(Context context, string permission) => StandIn.Device.IsGranted(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>A file's content URI under the provider's authority (content://authority/path).</summary>
    public partial class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
    }
}

namespace Android.Support.V4.Content.Res
{
    using Android.Content.Res;

    public static partial class ResourcesCompat
    {
        public static Drawable GetDrawable(Resources res, int id, Resources.Theme theme) => res.GetDrawable(id, theme);
        public static int GetColor(Resources res, int id, Resources.Theme theme) => res.GetColor(id, theme);
    }
}

namespace Android.Support.V4.Graphics.Drawable
{
    using Drawable = Android.Graphics.Drawables.Drawable;

    public static partial class DrawableCompat
    {
        public static Drawable Wrap(Drawable drawable) => drawable;
        /// <summary>
        /// This does nothing here; Android tints the drawable.
        /// </summary>
        public static void SetTint(Drawable drawable, int tint) { }
    }
}

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        /// <summary>The stand-in device grants what is asked; the answer comes as posted work.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
                results[i] = StandIn.Device.Grant(permissions[i]) ? Permission.Granted : Permission.Denied;
            // The user answers the system's dialog later: the result comes back as posted work.
            Android.OS.Looper.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}

namespace Android.Support.V4.App
{
    public partial class ShareCompat : Java.Lang.Object
    {
        /// <summary>Builds the send intent: subject and text as extras, the stream as its data.</summary>
        public partial class IntentBuilder : Java.Lang.Object
        {
            readonly Intent intent = new Intent("android.intent.action.SEND");

            IntentBuilder() { }

            public static IntentBuilder From(Activity launchingActivity) => new IntentBuilder();

            public string Type { get; private set; }

            /// <summary>
            /// The type is only kept in Type here; Android sets it on the intent.
            /// </summary>
            public IntentBuilder SetType(string mimeType) { Type = mimeType; return this; }
            public IntentBuilder SetSubject(string subject) { intent.PutExtra("android.intent.extra.SUBJECT", subject); return this; }
            public IntentBuilder SetText(string text) { intent.PutExtra("android.intent.extra.TEXT", text); return this; }
            /// <summary>
            /// Android puts the stream in the EXTRA_STREAM extra; this stub makes it the intent's
            /// data.
            /// </summary>
            public IntentBuilder AddStream(Android.Net.Uri streamUri) { intent.Data = streamUri; return this; }
            public Intent Intent => intent;
            /// <summary>
            /// Android wraps the send intent in a chooser intent; this stub returns the send intent
            /// itself.
            /// </summary>
            public Intent CreateChooserIntent() => intent;
        }
    }
}

namespace Android.Support.V7.Widget
{
    public partial class AppCompatCheckBox : CheckBox
    {
        public AppCompatCheckBox(Context context) : base(context) { }
        public AppCompatCheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AppCompatCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A recycler view creates and binds a holder for every item of its adapter.</summary>
    public partial class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;
        public const int NoPosition = -1;
        public const long NoId = -1;

        Adapter adapter;
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly List<IOnItemTouchListener> itemTouchListeners = new List<IOnItemTouchListener>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>An item's layout params, with its margins.</summary>
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source.Width, source.Height) { }
        }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public void SetLayoutManager(LayoutManager layout) { layoutManager = layout; if (layout != null) layout.RecyclerView = this; }

        public bool HasFixedSize { get; set; }
        /// <summary>Items are bound at once: the layout is never being computed when the app asks.</summary>
        public bool IsComputingLayout => false;
        public int ScrollState { get; private set; }

        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
            {
                this.adapter.Changed -= Rebind;
                this.adapter.OnDetachedFromRecyclerView(this);
            }
            this.adapter = adapter;
            if (adapter != null)
            {
                adapter.Changed += Rebind;
                adapter.OnAttachedToRecyclerView(this);
            }
            Rebind();
        }

        bool layoutPassPosted;

        public void AddItemDecoration(ItemDecoration decor) { decorations.Add(decor); Rebind(); }
        public void RemoveItemDecoration(ItemDecoration decor) { if (decorations.Remove(decor)) Rebind(); }

        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void RemoveOnScrollListener(OnScrollListener listener) => scrollListeners.Remove(listener);
        public void AddOnItemTouchListener(IOnItemTouchListener listener) => itemTouchListeners.Add(listener);
        public void RemoveOnItemTouchListener(IOnItemTouchListener listener) => itemTouchListeners.Remove(listener);

        /// <summary>Every item is laid out: scrolling to one only tells the scroll listeners.</summary>
        public virtual void ScrollToPosition(int position)
        {
            foreach (OnScrollListener listener in scrollListeners.ToList())
                listener.OnScrolled(this, 0, 0);
        }

        public void SmoothScrollToPosition(int position) => ScrollToPosition(position);

        /// <summary>
        /// Binds the items now and, as Android's layout pass does, once more after the code that changed the list has
        /// returned, so what that code changed after (a table's columns) shows.
        /// </summary>
        void Rebind()
        {
            if (!layoutPassPosted && Android.OS.Looper.MainLooper != null)
            {
                layoutPassPosted = true;
                Android.OS.Looper.Post(() => { layoutPassPosted = false; Bind(); });
            }
            Bind();
        }

        void Bind()
        {
            RemoveAllViews();
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                ViewHolder holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                // Rows lie one under the other, a screen's width wide.
                holder.ItemView.Layout(0, i * RowHeight, ScreenWidth, (i + 1) * RowHeight);
                AddView(holder.ItemView);
            }
            var state = new State { ItemCount = adapter.ItemCount };
            for (int i = 0; i < ChildCount; i++)
                foreach (ItemDecoration decoration in decorations)
                    decoration.GetItemOffsets(new Rect(), GetChildAt(i), this, state);
        }

        const int RowHeight = 100, ScreenWidth = 1080;

        /// <summary>
        /// A person's finger across a row, to the left or the right: down, moves and up. As on Android, the
        /// item touch listeners see each event until one intercepts, which then gets the rest.
        /// </summary>
        public void Swipe(int position, bool right)
        {
            View row = GetChildAt(position);
            float y = row.Top + RowHeight / 2, from = right ? ScreenWidth / 4 : ScreenWidth * 3 / 4, to = ScreenWidth - from;
            IOnItemTouchListener taking = null;
            foreach ((MotionEventActions action, float x) in new[] { (MotionEventActions.Down, from), (MotionEventActions.Move, (from + to) / 2), (MotionEventActions.Move, to), (MotionEventActions.Up, to) })
            {
                MotionEvent e = MotionEvent.Obtain(0, 0, action, x, y, 0);
                if (taking != null)
                    taking.OnTouchEvent(this, e);
                else
                    taking = itemTouchListeners.ToList().FirstOrDefault(listener => listener.OnInterceptTouchEvent(this, e));
            }
        }

        public int GetChildAdapterPosition(View child)
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) == child)
                    return i;
            return -1;
        }

        public int GetChildLayoutPosition(View child) => GetChildAdapterPosition(child);

        public partial interface IOnItemTouchListener
        {
            bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent e);
            void OnTouchEvent(RecyclerView recyclerView, MotionEvent e);
            void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept);
        }

        public abstract partial class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }
            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView) { }

            public void NotifyDataSetChanged() => Changed?.Invoke();
            /// <summary>
            /// Every notice here rebinds all items; Android updates only the positions named.
            /// </summary>
            public void NotifyItemChanged(int position) => Changed?.Invoke();
            public void NotifyItemInserted(int position) => Changed?.Invoke();
            public void NotifyItemRemoved(int position) => Changed?.Invoke();
            public void NotifyItemMoved(int fromPosition, int toPosition) => Changed?.Invoke();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed?.Invoke();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed?.Invoke();
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed?.Invoke();
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }

            public View ItemView { get; }
            internal int Position { get; set; }
            public int AdapterPosition => Position;
            public int LayoutPosition => Position;
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public virtual bool CanScrollHorizontally() => false;
            public virtual bool CanScrollVertically() => false;
            public virtual void ScrollToPosition(int position) => RecyclerView?.ScrollToPosition(position);
        }

        public partial class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }

        /// <summary>Offsets are asked for each item; nothing is drawn, so OnDraw and OnDrawOver are not called.</summary>
        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) => outRect.Set(0, 0, 0, 0);
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }

        public int Orientation { get; set; } = Vertical;

        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        public override bool CanScrollVertically() => Orientation == Vertical;
    }

    public partial class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }

        public int SpanCount { get; set; }
    }
}
