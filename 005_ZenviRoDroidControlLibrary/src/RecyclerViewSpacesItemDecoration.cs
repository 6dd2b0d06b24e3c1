/*
 * Spaces RecyclerView items by giving each item a top gap unless it is in the first row, and a
 * left gap unless it is in the first column. Rows and columns are derived from the adapter
 * position.
 */
using Android.Support.V7.Widget;
using Android.Graphics;
using Android.Views;

namespace ZenviRo.Droid.ControlLibrary
{
	public class RecyclerViewSpacesItemDecoration : RecyclerView.ItemDecoration
	{
		private int ItemSpace;
		private int ColumnCount;
		private bool IncludeEdge;

		public RecyclerViewSpacesItemDecoration(int space, bool includeEdge, int columnCount = 1)
		{
			ItemSpace = space;
			ColumnCount = columnCount;
			IncludeEdge = includeEdge;
		}

		public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			var position = 0;

			int column = 0;
			if (ColumnCount == 1)
			{
				position = parent.GetChildAdapterPosition(view);
			}
			else
			{
				position = parent.GetChildAdapterPosition(view);
				// With 3 columns, position 7 gives column 1 and row 2, so that item gets both a
				// top and a left gap.
				column = position % ColumnCount;
				position = position / ColumnCount;
			}

			if (position > 0)
				outRect.Top = ItemSpace;

			if (ColumnCount > 0 && column > 0)
				outRect.Left = ItemSpace;

			if (IncludeEdge)
			{
				// Re-applies the same padding to the whole list on every offset query.
				parent.SetPadding(ItemSpace, ItemSpace, ItemSpace, ItemSpace);
			}
		}
	}
}
