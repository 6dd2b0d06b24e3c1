/*
 * Shows a seven-column, scrollable grid of ActivityApplication items grouped by integer key, with
 * white divider lines drawn between cells. Setting Items puts the groups into an owned dictionary
 * and builds a new WeekDayListAdapter over it. A tapped item reported by the adapter is raised
 * again as ItemSelected. The nested decoration reads the theme's list divider, tints it, reserves
 * space next to each cell and paints the dividers after the cells are drawn.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;

using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;

using TSM;

namespace ZenviRo.Droid.UI.Views
{
    public class WeekListView : LinearLayout
    {
        private WeekDayListAdapter _weekDayListAdapter;
        private RecyclerView _rcvList;
        private Dictionary<int, List<ActivityApplication>> _items;

        /// <summary>
        /// The getter returns the owned dictionary itself. A null value clears it and returns
        /// before updateLayout, so the current adapter stays attached. Any other value is added and
        /// a new adapter is built.
        /// </summary>
        public Dictionary<int, List<ActivityApplication>> Items
        {
            get { return _items; }
            set
            {
                _items.Clear();

                if (value == null)
                    return;

                _items.AddRange(value);

                updateLayout();
            }
        }

        public event EventHandler<ActivityApplication> ItemSelected;

        public WeekListView(Context context) : base(context)
        {
            initControl();
        }

        public WeekListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            initControl();
        }

        public WeekListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            initControl();
        }

        private void initControl()
        {
            var inflater = Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            inflater.Inflate(Resource.Layout.WeekCalendarListLayout, this);

            // The dictionary is created during construction, so the setter's Clear always has an
            // instance to act on.
            _items = new Dictionary<int, List<ActivityApplication>>();
            assignUIElements();
        }

        private void assignUIElements()
        {
            _rcvList = FindViewById<RecyclerView>(Resource.Id.rcvList);

            // Scrolling is turned on here, unlike in the calendar grid. Orientation 0 makes the
            // decoration draw vertical lines to the right of cells.
            _rcvList.SetLayoutManager(new CustomGridLayoutManager(Context, 7) { IsScrollEnabled = true });
            _rcvList.AddItemDecoration(new DividerItemDecoration(Context, 0));
        }

        private void updateLayout()
        {
            if(_items == null)
            {
                _rcvList.SetAdapter(null);
                return;
            }

            // A new adapter is made on every set. The handler is removed before it is added, so it
            // is attached to that adapter only once.
            _weekDayListAdapter = new WeekDayListAdapter(_items);
            _weekDayListAdapter.ItemClick -= WeekDayListAdapter_ItemClick;
            _weekDayListAdapter.ItemClick += WeekDayListAdapter_ItemClick;
            _rcvList.SetAdapter(_weekDayListAdapter);

        }

        private void WeekDayListAdapter_ItemClick(object sender, ActivityApplication e)
        {
            ItemSelected?.Invoke(sender, e);
        }

        internal class DividerItemDecoration : RecyclerView.ItemDecoration
        {

            /// <summary>
            /// Single-entry theme attribute list, so index 0 in the constructor's TypedArray is the
            /// list divider.
            /// </summary>
            private static readonly int[] ATTRS = new int[] { Android.Resource.Attribute.ListDivider };
            /// <summary>
            /// 0 and 1 are the only orientations SetOrientation accepts.
            /// </summary>
            private static readonly int HORIZANTAL_LIST = 0;

            private static readonly int VERTICAL_LIST = 1;

            private Drawable _mDivider;
            private int _mOrientation;

            public DividerItemDecoration(Context context, int orientation)
            {
                // Reads the theme's list divider drawable and tints it white with SrcAtop, which
                // keeps the drawable's shape and replaces its color. The TypedArray is recycled
                // once the drawable has been taken.
                TypedArray a = context.ObtainStyledAttributes(ATTRS);
                _mDivider = a.GetDrawable(0);
                _mDivider.SetColorFilter(new PorterDuffColorFilter(Color.White, PorterDuff.Mode.SrcAtop));
                a.Recycle();
                SetOrientation(orientation);
            }

            public void SetOrientation(int orientation)
            {
                if (orientation != HORIZANTAL_LIST && orientation != VERTICAL_LIST)
                {
                    // Any value other than 0 or 1 throws, with the InvalidOrientation string as
                    // the message.
                    throw new Exception(Global.Context.Resources.GetString(Resource.String.InvalidOrientation));
                }
                this._mOrientation = orientation;
            }

            /// <summary>
            /// OnDrawOver runs after the children are drawn, so the dividers are painted over the
            /// cells.
            /// </summary>
            public override void OnDrawOver(Canvas cValue, RecyclerView parent, RecyclerView.State state)
            {
                if (_mOrientation == VERTICAL_LIST)
                {
                    DrawVertical(cValue, parent);
                }
                else
                {
                    DrawHorizontal(cValue, parent);
                }
            }


            public void DrawVertical(Canvas c, RecyclerView parent)
            {
                int left = parent.PaddingLeft;
                int right = parent.Width - parent.PaddingRight;

                int childCount = parent.ChildCount;
                // The last child gets no line, so n visible children give n - 1 dividers.
                for (int i = 0; i < childCount - 1; i++)
                {
                    View child = parent.GetChildAt(i);

                    RecyclerView.LayoutParams pams = child.LayoutParameters.JavaCast<RecyclerView.LayoutParams>();
                    // Each line starts just below the child's bottom margin, is as tall as the
                    // drawable's intrinsic height and spans the padded width.
                    int top = child.Bottom + pams.BottomMargin;
                    int bottom = top + _mDivider.IntrinsicHeight;
                    _mDivider.SetBounds(left, top, right, bottom);
                    _mDivider.Draw(c);
                }
            }

            public void DrawHorizontal(Canvas c, RecyclerView parent)
            {
                int top = parent.PaddingTop;
                int bottom = parent.Height - parent.PaddingBottom;

                int childCount = parent.ChildCount;
                for (int i = 0; i < childCount - 1; i++)
                {
                    View child = parent.GetChildAt(i);
                    RecyclerView.LayoutParams pams = child.LayoutParameters.JavaCast<RecyclerView.LayoutParams>();
                    // Example: a child with Right 100 and RightMargin 4, and a divider with an
                    // intrinsic height of 2, gets a line from x 104 to 106 across the padded
                    // height.
                    int left = child.Right + pams.RightMargin;
                    int right = left + _mDivider.IntrinsicHeight;
                    _mDivider.SetBounds(left, top, right, bottom);
                    _mDivider.Draw(c);
                }
            }


            /// <summary>
            /// Space is reserved after every item, the last one included: below it in vertical mode
            /// and to its right otherwise, sized by the drawable's intrinsic height or width.
            /// </summary>
            public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
            {
                if (_mOrientation == VERTICAL_LIST)
                {
                    outRect.Set(0, 0, 0, _mDivider.IntrinsicHeight);
                }
                else
                {
                    outRect.Set(0, 0, _mDivider.IntrinsicWidth, 0);
                }
            }

        }
    }
}
