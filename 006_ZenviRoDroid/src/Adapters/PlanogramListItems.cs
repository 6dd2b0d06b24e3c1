/*
 * Row models for PlanogramListAdapter: a header carrying a category title and an item carrying a
 * planogram, each reporting the ListItem type constant that the adapter uses to pick a layout.
 */
using Android.Support.V7.Widget;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
    class PlanogramListHeaderItem : ListItem
    {
        public string Title { get; set; }

        public override int GetType() => TYPE_HEADER;
    }

    class PlanogramListItem : ListItem
    {
        public SUR.AepPlanogram Item { get; set; }

        public override int GetType() => TYPE_ITEM;
    }
}
