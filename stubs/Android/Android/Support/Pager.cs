// Stand-in for the Android support library (v4 ViewPager and pager adapters): a view pager creates every
// page of its adapter (a fragment pager adapter adds each page's fragment into the pager through the
// fragment manager), keeps the current page and raises PageSelected when it changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;
        public const int POSITION_UNCHANGED = PositionUnchanged;
        public const int POSITION_NONE = PositionNone;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal event Action Changed;

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            => throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            => throw new Java.Lang.RuntimeException("Required method destroyItem was not overridden");
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    /// <summary>Creates all pages of its adapter (pages are kept, whatever the off-screen limit).</summary>
    public partial class ViewPager : ViewGroup
    {
        readonly List<(Java.Lang.Object Item, int Position)> pages = new List<(Java.Lang.Object, int)>();
        PagerAdapter adapter;
        int currentItem;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        internal event Action AdapterChanged;

        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Changed -= DataSetChanged;
                    adapter.StartUpdate(this);
                    foreach ((Java.Lang.Object item, int position) in pages)
                        adapter.DestroyItem(this, position, item);
                    adapter.FinishUpdate(this);
                    pages.Clear();
                }
                adapter = value;
                currentItem = 0;
                if (adapter != null)
                {
                    adapter.Changed += DataSetChanged;
                    Populate();
                }
                AdapterChanged?.Invoke();
            }
        }

        public int CurrentItem
        {
            get => currentItem;
            set => SetCurrentItem(value, false);
        }

        /// <summary>
        /// On Android a smooth scroll animates to the page; here smoothScroll is ignored and the
        /// page changes at once.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == currentItem)
                return;
            currentItem = item;
            Java.Lang.Object primary = pages.FirstOrDefault(p => p.Position == item).Item;
            if (primary != null)
                adapter.SetPrimaryItem(this, item, primary);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void Populate()
        {
            adapter.StartUpdate(this);
            for (int position = 0; position < adapter.Count; position++)
                if (!pages.Any(p => p.Position == position))
                    pages.Add((adapter.InstantiateItem(this, position), position));
            pages.Sort((a, b) => a.Position.CompareTo(b.Position));
            Java.Lang.Object primary = pages.FirstOrDefault(p => p.Position == currentItem).Item;
            if (primary != null)
                adapter.SetPrimaryItem(this, currentItem, primary);
            adapter.FinishUpdate(this);
        }

        /// <summary>As Android: pages the adapter no longer has (POSITION_NONE) are destroyed, missing ones created.</summary>
        void DataSetChanged()
        {
            int count = adapter.Count;
            adapter.StartUpdate(this);
            for (int i = pages.Count - 1; i >= 0; i--)
            {
                (Java.Lang.Object item, int position) = pages[i];
                int newPosition = adapter.GetItemPosition(item);
                if (newPosition == PagerAdapter.PositionUnchanged && position < count)
                    continue;
                pages.RemoveAt(i);
                if (newPosition == PagerAdapter.PositionNone || newPosition >= count || (newPosition == PagerAdapter.PositionUnchanged && position >= count))
                    adapter.DestroyItem(this, position, item);
                else
                    pages.Add((item, newPosition));
            }
            adapter.FinishUpdate(this);
            if (count > 0 && currentItem >= count)
                currentItem = count - 1;
            Populate();
        }

        public partial class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public static partial class MenuItemCompat
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IMenuItem, View> actionViews = new System.Runtime.CompilerServices.ConditionalWeakTable<IMenuItem, View>();

        /// <summary>The item's action view: the project's menus declare search views (actionViewClass), made on first use.</summary>
        public static View GetActionView(IMenuItem item)
        {
            if (item == null)
                return null;
            return actionViews.GetValue(item, _ => new Android.Support.V7.Widget.SearchView(StandIn.Device.CurrentActivity ?? Android.App.Application.Context));
        }

        public static IMenuItem SetActionView(IMenuItem item, View view)
        {
            actionViews.AddOrUpdate(item, view);
            return item;
        }
    }

    public static partial class MotionEventCompat
    {
        /// <summary>The event's masked action (MotionEvent.ActionMasked) as a number.</summary>
        public static int GetActionMasked(MotionEvent e) => Convert.ToInt32(typeof(MotionEvent).GetProperty("ActionMasked")?.GetValue(e) ?? 0);
    }

    public static partial class ViewCompat
    {
        /// <summary>
        /// Both do nothing in this stub; the support library sets the view's translation Z and
        /// elevation on devices that have them.
        /// </summary>
        public static void SetTranslationZ(View view, float translationZ) { }
        public static void SetElevation(View view, float elevation) { }
    }
}

namespace Android.Support.V4.App
{
    using Android.Support.V4.View;
    using View = Android.Views.View;

    /// <summary>
    /// Adds each page's fragment into the pager, tagged by the pager's id and the item id, as Android does;
    /// only the current page's fragment has its menu shown.
    /// </summary>
    public abstract partial class FragmentPagerAdapter : PagerAdapter
    {
        readonly FragmentManager manager;
        Fragment primary;

        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment GetItem(int position);
        public virtual long GetItemId(int position) => position;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            string name = "android:switcher:" + container.Id + ":" + GetItemId(position);
            Fragment fragment = manager.FindFragmentByTag(name);
            if (fragment != null && fragment.IsAdded)
                return fragment;
            fragment = GetItem(position);
            if (fragment != primary)
            {
                fragment.SetMenuVisibility(false);
                fragment.UserVisibleHint = false;
            }
            manager.BeginTransaction().Add(container, fragment, name).CommitNowAllowingStateLoss();
            return fragment;
        }

        /// <summary>
        /// Android's FragmentPagerAdapter only detaches the fragment, so the manager keeps it and
        /// re-attaches it later; this stub removes it.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            => manager.BeginTransaction().Remove((Fragment)@object).CommitNowAllowingStateLoss();

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
            => primary = PagerFragments.SetPrimary(primary, (Fragment)@object);

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }

    public abstract partial class FragmentStatePagerAdapter : PagerAdapter
    {
        readonly FragmentManager manager;
        Fragment primary;

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            Fragment fragment = GetItem(position);
            fragment.SetMenuVisibility(false);
            fragment.UserVisibleHint = false;
            manager.BeginTransaction().Add(container, fragment, null).CommitNowAllowingStateLoss();
            return fragment;
        }

        /// <summary>
        /// Android's FragmentStatePagerAdapter saves the removed fragment's state and gives it back
        /// when the page is made again; this stub keeps no state.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            => manager.BeginTransaction().Remove((Fragment)@object).CommitNowAllowingStateLoss();

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
            => primary = PagerFragments.SetPrimary(primary, (Fragment)@object);

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }

    static class PagerFragments
    {
        /// <summary>The current page's fragment becomes the visible one (its menu shown), the previous one not.</summary>
        internal static Fragment SetPrimary(Fragment previous, Fragment current)
        {
            if (current == previous)
                return current;
            if (previous != null)
            {
                previous.SetMenuVisibility(false);
                previous.UserVisibleHint = false;
            }
            if (current != null)
            {
                current.SetMenuVisibility(true);
                current.UserVisibleHint = true;
            }
            return current;
        }
    }
}
