// Stand-in for the Android platform (Mono.Android): options menus, inflated from the project's
// Resources/menu XML (the items with their ids and titles). The stand-in device creates an activity's
// menu when it comes to the front, and selects an item on the device's `menu <id>` command.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Views
{
    public partial interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetTitle(string title);
        IMenuItem SetIcon(int iconRes);
        bool ExpandActionView();
    }

    public partial interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void Clear();
        /// <summary>Selects the item with the id, as the user's tap on it does.</summary>
        bool PerformIdentifierAction(int id, int flags);
    }

    class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        readonly System.Func<IMenuItem, bool> selected;

        internal Menu(System.Func<IMenuItem, bool> selected) { this.selected = selected; }

        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public void Clear() => items.Clear();

        /// <summary>
        /// groupId and order are ignored in this stub, which keeps items in the order they were
        /// added. Android sorts them by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(itemId, title);
            items.Add(item);
            return item;
        }

        public virtual bool PerformIdentifierAction(int id, int flags)
        {
            IMenuItem item = FindItem(id);
            return item != null && item.IsVisible && item.IsEnabled && selected(item);
        }
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title) { ItemId = id; Title = title; }

        public int ItemId { get; }
        public string Title { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public int Icon { get; private set; }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes; return this; }
        public bool IsActionViewExpanded { get; private set; }
        public bool ExpandActionView() { IsActionViewExpanded = true; return true; }
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            Resources res = context.Resources;
            // Items of a submenu join this menu here, and only id, title and visible are read.
            // Android keeps submenus apart and applies the other item attributes.
            foreach (XElement item in XDocument.Load(res.FileOf(menuRes)).Root.Descendants("item"))
            {
                string id = (string)item.Attribute(Resources.AndroidNs + "id");
                IMenuItem added = menu.Add(0, id == null ? 0 : res.IdOf("id", id.Substring(id.IndexOf('/') + 1)), 0, res.ResolveString((string)item.Attribute(Resources.AndroidNs + "title")));
                if ((string)item.Attribute(Resources.AndroidNs + "visible") == "false")
                    added.SetVisible(false);
            }
        }
    }
}

namespace Android.App
{
    public partial class Activity
    {
        public Android.Views.MenuInflater MenuInflater => new Android.Views.MenuInflater(this);

        /// <summary>The options menu, made when the activity first comes to the front.</summary>
        public Android.Views.IMenu OptionsMenu { get; private set; }

        public virtual bool OnCreateOptionsMenu(Android.Views.IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(Android.Views.IMenuItem item) => false;

        internal void CreateOptionsMenu()
        {
            if (OptionsMenu != null)
                return;
            var menu = new Android.Views.Menu(OnOptionsItemSelected);
            OptionsMenu = OnCreateOptionsMenu(menu) ? menu : null;
        }
    }
}
