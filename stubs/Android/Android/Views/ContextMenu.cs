// Stand-in for the Android platform (Mono.Android): context menus. A view registered by its activity shows
// one on a long press or ShowContextMenu: the activity fills it in OnCreateContextMenu and it stays open on
// the stand-in device (StandIn.Device.ContextMenu) until an item is selected (PerformIdentifierAction), which
// goes to the activity's OnContextItemSelected.
using System;
using Android.App;

namespace Android.Views
{
    public partial interface IContextMenuContextMenuInfo : Android.Runtime.IJavaObject
    {
    }

    public partial interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(string title);
        IContextMenu SetHeaderTitle(int titleRes);
    }

    sealed class ContextMenu : Menu, IContextMenu
    {
        readonly Activity activity;

        internal ContextMenu(Activity activity) : base(activity.OnContextItemSelected) { this.activity = activity; }

        public string HeaderTitle { get; private set; }
        public IContextMenu SetHeaderTitle(string title) { HeaderTitle = title; return this; }
        public IContextMenu SetHeaderTitle(int titleRes) => SetHeaderTitle(activity.GetString(titleRes));

        public override bool PerformIdentifierAction(int id, int flags)
        {
            StandIn.Device.ContextMenuClosed(this);
            return base.PerformIdentifierAction(id, flags);
        }
    }

    public partial class View
    {
        /// <summary>The activity that registered the view for a context menu.</summary>
        internal Activity ContextMenuOwner { get; set; }

        /// <summary>What the context menu is about (an adapter view's long-pressed item).</summary>
        internal virtual IContextMenuContextMenuInfo ContextMenuInfo => null;

        public bool ShowContextMenu()
        {
            if (ContextMenuOwner == null)
                return false;
            var menu = new ContextMenu(ContextMenuOwner);
            ContextMenuOwner.OnCreateContextMenu(menu, this, ContextMenuInfo);
            if (menu.Size() == 0)
                return false;
            StandIn.Device.ContextMenuShown(menu, menu.HeaderTitle);
            return true;
        }
    }
}

namespace Android.Widget
{
    public abstract partial class AdapterView
    {
        public partial class AdapterContextMenuInfo : Java.Lang.Object, Android.Views.IContextMenuContextMenuInfo
        {
            public AdapterContextMenuInfo(Android.Views.View targetView, int position, long id) { TargetView = targetView; Position = position; Id = id; }
            public Android.Views.View TargetView { get; }
            public int Position { get; }
            public long Id { get; }
        }

        AdapterContextMenuInfo longPressed;

        internal override Android.Views.IContextMenuContextMenuInfo ContextMenuInfo => longPressed;

        /// <summary>A long press on an item that no handler takes shows the context menu about that item.</summary>
        bool ShowItemContextMenu(int position)
        {
            longPressed = new AdapterContextMenuInfo(GetChildAt(position), position, Adapter?.GetItemId(position) ?? position);
            try
            {
                return ShowContextMenu();
            }
            finally
            {
                longPressed = null;
            }
        }
    }
}

namespace Android.App
{
    public partial class Activity
    {
        public void RegisterForContextMenu(Android.Views.View view) { view.ContextMenuOwner = this; }

        public virtual void OnCreateContextMenu(Android.Views.IContextMenu menu, Android.Views.View v, Android.Views.IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(Android.Views.IMenuItem item) => false;
    }
}
