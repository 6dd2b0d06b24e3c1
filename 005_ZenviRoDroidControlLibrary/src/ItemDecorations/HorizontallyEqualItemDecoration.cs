/*
 * Spaces RecyclerView items so that every item gets the full margin on top and bottom. The outer
 * ends of the row get the full margin, and each gap between neighbours totals one margin, split
 * into two halves. An item with no adapter position (-1) keeps the full margin on all four sides.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace ZenviRo.Droid.ControlLibrary.ItemDecorations
{
    public class HorizontallyEqualItemDecoration : RecyclerView.ItemDecoration
    {
        public int MarginInDp { get; private set; }

        public HorizontallyEqualItemDecoration(int marginInDp)
        {
            MarginInDp = marginInDp;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            int position = parent.GetChildAdapterPosition(view);
            var itemCount = state.ItemCount;
            // Converts dp to pixels, rounding to nearest: 8 dp at density 2.0 gives (int)(16 +
            // 0.5) = 16 px, so each inner side gets 8 px.
            var margin = (int)(MarginInDp * view.Resources.DisplayMetrics.Density + 0.5f);
            var left = margin;
            var top = margin;
            var right = margin;
            var bottom = margin;

            if (position > 0)
            {
                left = margin / 2;
            }

            if (position >= 0 && position < itemCount - 1)
            {
                right = margin / 2;
            }

            outRect.Set(left, top, right, bottom);
        }
    }
}
