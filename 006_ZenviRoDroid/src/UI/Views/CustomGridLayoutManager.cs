/*
 * Grid layout manager whose scrolling can be switched off. Both scroll checks return false unless
 * IsScrollEnabled is set, and it is off by default. The calendar grid keeps it off, while
 * WeekListView turns it on.
 */
using Android.Content;
using Android.Support.V7.Widget;

namespace ZenviRo.Droid.UI.Views
{
    public class CustomGridLayoutManager : GridLayoutManager
    {
        private bool _isScrollEnabled = false;

        public CustomGridLayoutManager(Context context, int spanCount) : base(context, spanCount)
        {
        }


        public bool IsScrollEnabled
        {
            get { return _isScrollEnabled; }
            set { _isScrollEnabled = value; }
        }

        public override bool CanScrollVertically()
        {
            return base.CanScrollVertically() && _isScrollEnabled;
        }

        public override bool CanScrollHorizontally()
        {
            return base.CanScrollHorizontally() && _isScrollEnabled;
        }

    }
}
