// Stand-in for the Android support libraries (v4 widgets, v7 SearchView and ItemTouchHelper, design
// TabLayout, NavigationView, TextInputLayout): widgets keep their state; a search view raises its query
// events on SetQuery; a tab layout keeps its tabs in a strip (its first child), selects a tab on a click
// and follows the view pager it is set up with.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public static partial class CompoundButtonCompat
    {
        /// <summary>
        /// This does nothing here; Android tints the button.
        /// </summary>
        public static void SetButtonTintList(CompoundButton button, Android.Content.Res.ColorStateList tint) { }
    }

    /// <summary>Gravity of a drawer (here beside the drawer layout, where the project finds it).</summary>
    public static partial class GravityCompat
    {
        public const int Start = 8388611;
        public const int End = 8388613;
    }

    public partial class DrawerLayout : ViewGroup
    {
        readonly HashSet<int> open = new HashSet<int>();

        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetDrawerShadow(int resId, int gravity) { }
        /// <summary>
        /// Android resolves Start and End against the layout direction and throws when no drawer
        /// has that gravity; this stub only records the number given.
        /// </summary>
        public void OpenDrawer(int gravity) { open.Add(gravity); }
        public void CloseDrawer(int gravity) { open.Remove(gravity); }
        public void CloseDrawers() { open.Clear(); }
        public bool IsDrawerOpen(int drawerGravity) => open.Contains(drawerGravity);
    }
}

namespace Android.Support.V7.Widget
{
    public partial class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SearchView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public string Query { get; private set; } = string.Empty;
        public string QueryHint { get; set; }

        public new void ClearFocus() { }

        /// <summary>The user's typing: the query changes (QueryTextChange) and, when submitted, QueryTextSubmit.</summary>
        public void SetQuery(string query, bool submit)
        {
            query = query ?? string.Empty;
            if (query != Query)
            {
                Query = query;
                QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, query));
            }
            if (submit)
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(false, query));
        }

        public partial class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public partial class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
    }
}

namespace Android.Support.V7.Widget.Helper
{
    public partial class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public ItemTouchHelper(Callback callback) { TouchCallback = callback; }

        internal Callback TouchCallback { get; }
        public RecyclerView RecyclerView { get; private set; }

        /// <summary>
        /// Android also adds the helper as an item decoration and touch listener; this stub only
        /// keeps the view, so no swipe or drag reaches the callback.
        /// </summary>
        public void AttachToRecyclerView(RecyclerView recyclerView) { RecyclerView = recyclerView; }

        public abstract partial class Callback : Java.Lang.Object
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;
    using View = Android.Views.View;

    /// <summary>The tabs' views are in a strip, the layout's first child, as on Android.</summary>
    public partial class TabLayout : FrameLayout
    {
        readonly List<Tab> tabs = new List<Tab>();
        readonly LinearLayout strip;
        ViewPager pager;

        public TabLayout(Context context) : this(context, null) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            strip = new LinearLayout(context);
            AddView(strip);
        }
        protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        public int TabCount => tabs.Count;
        public int SelectedTabPosition => SelectedTab?.Position ?? -1;
        Tab SelectedTab { get; set; }

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        /// <summary>The first tab added is selected.</summary>
        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);

        public void AddTab(Tab tab, bool setSelected)
        {
            tabs.Add(tab);
            strip.AddView(tab.View);
            if (setSelected)
                SelectTab(tab);
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            strip.RemoveAllViews();
            SelectedTab = null;
        }

        /// <summary>Tabs follow the pager's pages (titles from the adapter); a tab selects its page and a page its tab.</summary>
        public void SetupWithViewPager(ViewPager viewPager)
        {
            if (pager != null)
            {
                pager.PageSelected -= PagerPageSelected;
                pager.AdapterChanged -= PopulateFromPager;
            }
            pager = viewPager;
            if (pager == null)
            {
                RemoveAllTabs();
                return;
            }
            pager.PageSelected += PagerPageSelected;
            pager.AdapterChanged += PopulateFromPager;
            PopulateFromPager();
        }

        void PopulateFromPager()
        {
            RemoveAllTabs();
            PagerAdapter adapter = pager?.Adapter;
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
                AddTab(NewTab().SetText(adapter.GetPageTitle(i)), false);
            if (tabs.Count > 0)
                SelectTab(GetTabAt(Math.Min(pager.CurrentItem, tabs.Count - 1)));
        }

        void PagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (e.Position != SelectedTabPosition)
                SelectTab(GetTabAt(e.Position));
        }

        internal void SelectTab(Tab tab)
        {
            Tab previous = SelectedTab;
            if (tab == previous)
            {
                if (tab != null)
                    TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
                return;
            }
            SelectedTab = tab;
            if (previous != null)
                TabUnselected?.Invoke(this, new TabUnselectedEventArgs(previous));
            if (tab == null)
                return;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
            if (pager != null && pager.CurrentItem != tab.Position)
                pager.SetCurrentItem(tab.Position, true);
        }

        public partial class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;

            internal Tab(TabLayout parent)
            {
                this.parent = parent;
                View = new TabView(parent.Context, this);
            }

            internal TabView View { get; }
            public string Text { get; private set; }
            public View CustomView { get; private set; }
            public Drawable Icon { get; private set; }
            public Java.Lang.Object Tag { get; set; }
            public int Position => parent.tabs.IndexOf(this);
            public bool IsSelected => parent.SelectedTab == this;

            public Tab SetText(string text)
            {
                Text = text;
                View.Title.Text = text;
                return this;
            }

            public Tab SetText(int resId) => SetText(parent.Context.Resources.GetString(resId));

            public Tab SetIcon(int resId)
            {
                // The icon is kept but never shown in the tab's view, unlike Android.
                Icon = parent.Context.Resources.GetDrawable(resId);
                return this;
            }

            public Tab SetCustomView(View view)
            {
                if (CustomView != null)
                    View.RemoveView(CustomView);
                CustomView = view;
                if (view != null)
                    View.AddView(view);
                View.Title.Visibility = view == null ? ViewStates.Visible : ViewStates.Gone;
                return this;
            }

            public Tab SetTag(Java.Lang.Object tag)
            {
                Tag = tag;
                return this;
            }

            public void Select() => parent.SelectTab(this);
        }

        /// <summary>A tab's view in the strip: its title, or the custom view; a click selects the tab.</summary>
        public partial class TabView : LinearLayout
        {
            internal TabView(Context context, Tab tab) : base(context)
            {
                Title = new TextView(context);
                AddView(Title);
                Click += (s, e) => tab.Select();
            }

            internal TextView Title { get; }
        }

        public partial class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public partial class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public partial class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
    }

    public partial class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected NavigationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Hint { get; set; }
    }
}
