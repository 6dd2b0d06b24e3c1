/*
 * Renders a tabular report in a RecyclerView, either as generated cell rows or as a row layout
 * supplied by the caller. In default mode the list is a header row, one row per report item, and
 * an optional footer row whose cells sum or average numeric columns. Custom mode shows only the
 * items. Columns are registered with AddColumn, which also turns on the footer, and every view
 * holder shares that column list and builds one TextView per column on each bind. Tapping a data
 * row serializes the criteria returned by the drill-through function and opens the configured
 * activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Reporting;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportRecyclerAdapter<R, C> : RecyclerView.Adapter where R : ReportItem<R, C>, new()
    {
        /// <summary>
        /// Shared by reference with every view holder this adapter creates, and AddColumn appends
        /// to it.
        /// </summary>
        private List<ReportColumn<R>> columns;

        private float? generalColumnWidth;

        /// <summary>
        /// Maps a tapped row to the criteria object for the drill-through screen. When it is null,
        /// taps do nothing.
        /// </summary>
        private Func<R, object> DrillThroughAction;
        private Type DrillThroughActivityType;

        /// <summary>
        /// Set by AddColumn once any column has a footer function, and never reset.
        /// </summary>
        private bool hasFooter;

        public List<R> ReportList { get; set; }

        /// <summary>
        /// When set, rows inflate this layout and are filled by tag in BindTemplate, and there is
        /// no header or footer row.
        /// </summary>
        public int? CustomRowLayoutId { get; set; }

        /// <summary>
        /// Falls back to 160 when unset, and the value is copied onto each new view holder.
        /// </summary>
        public float? GeneralColumnWidth
        {
            get
            {
                if (!generalColumnWidth.HasValue)
                {
                    return 160;
                }
                return generalColumnWidth;
            }
            set => generalColumnWidth = value;
        }

        public ReportRecyclerAdapter()
        {
            ReportList = new List<R>();
            columns = new List<ReportColumn<R>>();
        }

        public ReportRecyclerAdapter(List<R> reportList, Func<R, object> drillThroughAction, Type drillThroughActivityType, int? customRowLayoutId)
        {
            // The list is held by reference, so SetAdapterItems and the footer totals work on the
            // caller's list.
            ReportList = reportList;
            columns = new List<ReportColumn<R>>();
            DrillThroughAction = drillThroughAction;
            DrillThroughActivityType = drillThroughActivityType;
            CustomRowLayoutId = customRowLayoutId;
        }

        public void SetAdapterItems(List<R> reportList)
        {
            // Refills the held list in place, then forces a full rebind so that rows and footer
            // totals are recomputed.
            ReportList.Clear();
            ReportList.AddRange(reportList);
            NotifyDataSetChanged();
        }

        public override int ItemCount
        {
            get
            {
                // Default mode adds one header row, plus one footer row when a column has a footer
                // function; for example, 5 items with a footer give 7 rows. Custom mode returns
                // just the item count.
                var count = ReportList.Count + (CustomRowLayoutId.HasValue ? 0 : 1) + (!CustomRowLayoutId.HasValue && hasFooter ? 1 : 0);
                return count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // In default mode position 0 is the header, so the data index is the position minus
            // one.
            var dataItemPosition = position - 1;
            int itemType = GetItemViewType(position);

            var viewHolder = holder as ReportItemViewHolder<R, C>;
            // In custom mode the item at the adapter position itself (position - 1 + 1) is bound
            // by tag, and the view type is not consulted.
            if (CustomRowLayoutId.HasValue)
            {
                //Custom row, bind
                var dataItem = ReportList[dataItemPosition + 1];
                viewHolder.BindTemplate(dataItem);
            }
            else
            {
                //Default row, no need to bind, just detect itemType and proceed from there
                if (itemType == (int)ItemTypes.Header)
                {
                    viewHolder.CreateHeaders();
                }
                else if (itemType == (int)ItemTypes.Detail)
                {
                    var dataItem = ReportList[dataItemPosition];
                    viewHolder.CreateColumns(dataItem);
                }
                else
                {
                    // Any position past the last item is the footer, and it appears only when
                    // ItemCount included it.
                    viewHolder.CreateFooters();
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Every view type inflates the same layout, and the view type only decides how the
            // holder fills it.
            var itemView = LayoutInflater.From(parent.Context).Inflate(CustomRowLayoutId ?? Resource.Layout.report_item_layout, parent, false);

            var holder = new ReportItemViewHolder<R, C>(itemView, columns, viewType, this, parent.Context) { GeneralColumnWidth = GeneralColumnWidth };

            // Taps map the position to a data index. The header offset applies only in default
            // mode, since custom mode has no header row.
            holder.ItemClick += (sender, itemPosition) =>
            {
                var dataIndex = CustomRowLayoutId.HasValue ? itemPosition : itemPosition - 1;
                // This rejects the header (index -1) and the footer (index equal to Count); for
                // example, with 3 items a footer tap at position 4 gives index 3 and is ignored.
                if (dataIndex >= 0 && (dataIndex < ReportList.Count) && DrillThroughAction != null)
                {
                    var reportItem = ReportList[dataIndex];

                    Intent intent = new Intent(parent.Context, DrillThroughActivityType);
                    // The criteria object from DrillThroughAction travels as JSON under the
                    // CriteriaJSON extra.
                    intent.PutExtra("CriteriaJSON", DrillThroughAction(reportItem).ToJsonString());

                    parent.Context.StartActivity(intent);
                }
            };

            return holder;
        }

        /// <summary>
        /// Returns header for position 0, detail for positions 1 through Count, and footer beyond
        /// that; with 3 items, position 4 is the footer.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return (int)ItemTypes.Header;
            }
            else if (position <= ReportList.Count)
            {
                return (int)ItemTypes.Detail;
            }
            else
            {
                return (int)ItemTypes.Footer;
            }
        }

        //"Shortcut" method to add columns
        public void AddColumn(ReportColumn<R> column)
        {
            // Columns must be added before items are shown, because hasFooter feeds ItemCount and
            // the holders build their cells from this same list.
            columns.Add(column);

            //Define footer
            if (column.ColumnFooterFunction != null && column.ColumnFooterFunction != ReportColumnFooterFunction.None)
            {
                hasFooter = true;
            }
        }

        /// <summary>
        /// Builds one row's cells from the shared column list. Its itemType is fixed at creation,
        /// so the RecyclerView only reuses a holder for the same kind of row.
        /// </summary>
        internal class ReportItemViewHolder<K, P> : RecyclerView.ViewHolder where K : ReportItem<K, P>, new()
        {
            private View parentView;
            private LinearLayout rootLayout;
            private int itemType;
            private List<ReportColumn<K>> columns;
            private ReportRecyclerAdapter<K, P> ownerAdapter;
            private Context context;

            public int ItemPosition { get; set; }
            public float? GeneralColumnWidth { get; set; }

            public event EventHandler<int> ItemClick;

            public void CreateColumns(K item)
            {
                // Cells are rebuilt from scratch on each bind, because the holder may have been
                // recycled from another item. The weights are summed over all columns, and a
                // missing weight counts as 0.
                rootLayout.RemoveAllViews();
                rootLayout.WeightSum = columns.Sum(c => c.ColumnWeight.GetValueOrDefault());

                int index = 0;

                // A group header row is a single cell spanning the full row width, built from the
                // first column, and the other columns are skipped.
                if (item.IsGroupHeader)
                {
                    var tvGroupText = GetTextView(item, columns.FirstOrDefault(), itemType, index);
                    rootLayout.AddView(tvGroupText);
                    index++;

                    return;
                }

                foreach (var column in columns)
                {
                    var tvColumn = GetTextView(item, column, itemType, index);

                    rootLayout.AddView(tvColumn);

                    index++;
                }
            }

            public void CreateHeaders()
            {
                rootLayout.RemoveAllViews();
                rootLayout.WeightSum = columns.Sum(c => c.ColumnWeight.GetValueOrDefault());

                int index = 0;

                // Header cells take no data, so a newly constructed item is passed to give
                // GetTextView an item to read flags from.
                var defaultItem = new K();

                foreach (var column in columns)
                {
                    var tvColumn = GetTextView(defaultItem, column, itemType, index);

                    rootLayout.AddView(tvColumn);

                    index++;
                }
            }

            public void CreateFooters()
            {
                rootLayout.RemoveAllViews();
                rootLayout.WeightSum = columns.Sum(c => c.ColumnWeight.GetValueOrDefault());

                int index = 0;

                // As with headers, a newly constructed item is passed, and the footer totals are
                // read from the owner adapter's full list.
                var defaultItem = new K();

                foreach (var column in columns)
                {
                    var tvColumn = GetTextView(defaultItem, column, itemType, index);

                    rootLayout.AddView(tvColumn);

                    index++;
                }
            }

            /// <summary>
            /// For custom layouts, each column's text goes into the view whose tag equals the
            /// column's property name. Columns with no matching view are skipped, and a match that
            /// is not a TextView raises an ArgumentException.
            /// </summary>
            public void BindTemplate(K item)
            {
                foreach (var column in columns)
                {
                    try
                    {
                        var view = parentView.FindViewWithTag(column.PropertyName);

                        if (view != null)
                        {
                            ((TextView)view).Text = column.Predicate(item);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new ArgumentException("Not supported binding: Only binding to TextViews is supported");
                    }
                }
            }

            public ReportItemViewHolder(View itemView, List<ReportColumn<K>> columns, int itemType, ReportRecyclerAdapter<K, P> adapter, Context context)
                : base(itemView)
            {
                this.parentView = itemView;
                this.rootLayout = parentView.FindViewById<LinearLayout>(Resource.Id.report_item_root);

                this.columns = columns;
                this.itemType = itemType;
                this.ownerAdapter = adapter;
                this.context = context;

                // Reports the holder's adapter position at tap time, so the adapter can map it to
                // a data index even after rows shift.
                itemView.Click += (s, e) =>
                {
                    if (ItemClick != null)
                    {
                        ItemClick(this, this.AdapterPosition);
                    }
                };
            }

            private TextView GetTextView(K dataItem, ReportColumn<K> column, int itemType, int index)
            {
                var columnText = string.Empty;

                if (itemType == (int)ItemTypes.Header)
                {
                    // A header with the @string/ marker is looked up by name as a string resource;
                    // if the lookup or GetString throws, the raw header text is shown.
                    if (column.Header.Contains("@string/"))
                    {
                        var resourceCode = column.Header.Replace("@string/", "");
                        try
                        {
                            int resId = context.Resources.GetIdentifier(resourceCode, "string", "tr.com.cyrivex.ZenviRo.Android");
                            columnText = context.GetString(resId);
                        }
                        catch (Exception e)
                        {
                            columnText = column.Header;
                        }
                    }
                    else
                    {
                        columnText = column.Header;
                    }
                }
                else if (itemType == (int)ItemTypes.Detail)
                {
                    // Group header rows show the item's group header text instead of a column
                    // value.
                    if (dataItem.IsGroupHeader)
                    {
                        columnText = dataItem.GroupHeaderText;
                    }
                    else
                    {
                        columnText = column.Predicate(dataItem);
                    }
                }
                else
                {
                    // For footers, a numeric Sum column adds each row's value, and rows whose
                    // value gives null count as 0. A numeric Average column divides that sum by
                    // the row count, so 10, 20 and a blank give 30/3 = 10. Other columns leave the
                    // footer cell empty.
                    if (column.DataType == ReportColumnDataType.Numeric && column.ColumnFooterFunction == ReportColumnFooterFunction.Sum)
                    {
                        columnText = ownerAdapter.ReportList.Sum(d => column.Predicate(d).ToNullable<double>().GetValueOrDefault()).ToString();
                    }
                    else if (column.DataType == ReportColumnDataType.Numeric && column.ColumnFooterFunction == ReportColumnFooterFunction.Average)
                    {
                        columnText = (ownerAdapter.ReportList.Sum(d => column.Predicate(d).ToNullable<double>().GetValueOrDefault()) / ownerAdapter.ReportList.Count).ToString();
                    }
                }

                TextView textView = new TextView(rootLayout.Context)
                {
                    Text = columnText
                };

                // Header cells alternate two header colours by column index, and even indices get
                // the lighter colour.
                if (this.itemType == (int)ItemTypes.Header)
                {
                    var backgroundColor = (index % 2 == 0) ? textView.Context.Resources.GetColor(Resource.Color.report_header_lighter) : textView.Context.Resources.GetColor(Resource.Color.report_header);
                    textView.SetBackgroundColor(backgroundColor);
                    textView.SetTextColor(Android.Graphics.Color.White);
                }
                else if (dataItem.IsGroupHeader)
                {
                    var backgroundColor = textView.Context.Resources.GetColor(Resource.Color.report_header);
                    textView.SetBackgroundColor(backgroundColor);
                    textView.SetTextColor(Android.Graphics.Color.White);
                }
                else
                {
                    var backgroundColor = (index % 2 == 0) ? textView.Context.Resources.GetColor(Resource.Color.report_item_darker) : textView.Context.Resources.GetColor(Resource.Color.report_item_lighter);
                    textView.SetTextColor(textView.Context.Resources.GetColor(Resource.Color.item_text));
                }

                var density = textView.Context.Resources.DisplayMetrics.Density;

                // The group header width is the sum of every column's width, and a column without
                // a fixed width counts as 160; for example, widths 100 and unset give
                // ConvertToDp(100) + ConvertToDp(160).
                var groupHeaderColumnWidth = columns.Sum(c => c.ColumnWidth != null ? c.ColumnWidth.Value.ConvertToDp(textView.Context) : 160.ConvertToDp(textView.Context));

                // An ordinary cell uses its fixed width if one is set. Otherwise a weighted column
                // gets width 0 so its weight alone sizes it, and an unweighted column gets 160
                // converted.
                var width = (dataItem.IsGroupHeader) ?
                    groupHeaderColumnWidth : (column.ColumnWidth != null) ? column.ColumnWidth.Value.ConvertToDp(textView.Context) : ((column.ColumnWeight != null) ? 0 : 160.ConvertToDp(textView.Context));

                // The height fills the row, and the weight defaults to 0 when unset, which gives
                // the cell no share of spare space.
                LinearLayout.LayoutParams textViewLayoutParams = new LinearLayout.LayoutParams(width, LinearLayout.LayoutParams.FillParent, column.ColumnWeight.GetValueOrDefault());
                textView.LayoutParameters = textViewLayoutParams;

                var padding = 5.ConvertToDp(textView.Context);
                textView.SetPadding(padding, padding, padding, padding);

                // Left, Right and Center set the matching gravity, Justify also centers, and any
                // other value aligns left. Columns without an alignment are centered.
                if (column.Alignment != null)
                {
                    switch (column.Alignment)
                    {
                        case ReportColumnAlignment.Left:
                            {
                                textView.Gravity = GravityFlags.Left;
                                break;
                            }
                        case ReportColumnAlignment.Right:
                            {
                                textView.Gravity = GravityFlags.Right;
                                break;
                            }
                        case ReportColumnAlignment.Center:
                            {
                                textView.Gravity = GravityFlags.Center;
                                break;
                            }
                        case ReportColumnAlignment.Justify:
                            {
                                textView.Gravity = GravityFlags.Center;
                                break;
                            }
                        default:
                            {
                                textView.Gravity = GravityFlags.Left;
                                break;
                            }
                    };
                }
                else
                {
                    textView.Gravity = GravityFlags.Center;
                }

                // Highlighted columns get a translucent background that overrides any colour set
                // above.
                if (dataItem.HighlightedColumns.Contains(column.PropertyName))
                {
                    textView.SetBackgroundColor(Color.Argb(80, 245, 215, 110));
                }

                if (this.itemType == (int)ItemTypes.Header || this.itemType == (int)ItemTypes.Footer || dataItem.IsSummaryLine)
                {
                    textView.SetTypeface(null, TypefaceStyle.Bold);
                }

                return textView;
            }


        }

        /// <summary>
        /// These are the values GetItemViewType returns and each holder stores; GetItemViewType
        /// never returns None.
        /// </summary>
        internal enum ItemTypes
        {
            None = 0,
            Header = 1,
            Detail = 2,
            Footer = 3
        }
    }
}
