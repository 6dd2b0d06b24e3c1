// Stand-in for the Android support libraries (v4 compat, v7 AppCompat and RecyclerView): the types the
// project uses. Permissions are granted on the stand-in device.
using System;
using System.Collections.Generic;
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

namespace Android.Support.V4.App
{
    public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        /// <summary>The stand-in device grants what is asked and answers at once.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
                results[i] = StandIn.Device.Grant(permissions[i]) ? Permission.Granted : Permission.Denied;
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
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
        Adapter adapter;
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public void SetLayoutManager(LayoutManager layout) { layoutManager = layout; }

        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
                this.adapter.Changed -= Rebind;
            this.adapter = adapter;
            if (adapter != null)
                adapter.Changed += Rebind;
            Rebind();
        }

        public void AddItemDecoration(ItemDecoration decor) { decorations.Add(decor); Rebind(); }

        void Rebind()
        {
            RemoveAllViews();
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                ViewHolder holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
            var state = new State { ItemCount = adapter.ItemCount };
            for (int i = 0; i < ChildCount; i++)
                foreach (ItemDecoration decoration in decorations)
                    decoration.GetItemOffsets(new Rect(), GetChildAt(i), this, state);
        }

        public int GetChildAdapterPosition(View child)
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) == child)
                    return i;
            return -1;
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged() => Changed?.Invoke();
            public void NotifyItemChanged(int position) => Changed?.Invoke();
            public void NotifyItemInserted(int position) => Changed?.Invoke();
            public void NotifyItemRemoved(int position) => Changed?.Invoke();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed?.Invoke();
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
        }

        public partial class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }

        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) => outRect.Set(0, 0, 0, 0);
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }

        public int Orientation { get; set; } = Vertical;
    }

    public partial class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }

        public int SpanCount { get; set; }
    }
}
