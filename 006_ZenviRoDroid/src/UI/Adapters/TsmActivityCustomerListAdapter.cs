/*
 * Lists the customers of a TSM activity in a RecyclerView and builds colored customer markers as
 * drawables. The CustomerList setter sorts customers whose id is in DidTsmActivityCustomerIdList
 * to the top, and binding colors those rows red and the others with the default color. Taps go
 * from the view holder as a position and come back out of ItemClick as the Customer. The static
 * GetDrawableForCustomer picks a marker shape and color from visit, order and calendar state.
 * CreateDrawable then draws the chosen marker resource, tinted and optionally numbered, onto a
 * square bitmap sized by a dimension resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using CUS;
using ORD;
using ZenviRo.Droid.Library;
using Global = ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.UI.Adapters
{
    public class TsmActivityCustomerListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<Customer> ItemClick;

        /// <summary>
        /// Backing list; the list-taking constructor makes it the caller's own list object.
        /// </summary>
        List<Customer> customerList;
        /// <summary>
        /// Ids of customers marked as done for this activity. It must be set before CustomerList is
        /// assigned a non-null value or any row is bound, because both read it.
        /// </summary>
        public List<long?> DidTsmActivityCustomerIdList { get; set; }
        public List<Customer> CustomerList
        {
            get { return this.customerList; }
            set
            {
                // Sorting on a bool in descending order puts true first, and the sort is stable:
                // ids [7] with customers 3, 7, 9 give 7, 3, 9. ToList builds a new list before
                // Clear runs, so assigning the current list back keeps its rows.
                var sorted = value?.OrderByDescending(c => this.DidTsmActivityCustomerIdList.Contains(c.IdCustomer))
                    .ToList();
                this.customerList.Clear();
                // A null value leaves the list empty and returns before the notify call.
                if (sorted == null) return;

                this.customerList.AddRange(sorted);
                this.NotifyDataSetChanged();
            }
        }

        public TsmActivityCustomerListAdapter()
        {
            this.customerList = new List<Customer>();
        }

        public TsmActivityCustomerListAdapter(List<Customer> items) : this()
        {
            this.customerList = items;
        }

        public override int ItemCount
        {
            get
            {
                // Reports 0 when the list is null.
                return this.CustomerList?.Count ?? 0;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holder_ = holder as TsmActivityCustomerListViewHolder;
            var item = this.CustomerList[position];

            // Example: id 12, an empty ERP code and signboard Shop give "12 \ - - Shop".
            // IdCustomer must have a value here.
            holder_.tvCustomerTitle.Text = "{0} \\ {1} - {2}".With(item.IdCustomer.Value.ToString(),
                                                                   item.DsErpCode.IsNullOrEmpty() ? "-" : item.DsErpCode,
                                                                   item.DsSignboard);
            // Address and note are joined with " - " even when the note is empty.
            holder_.tvCustomerAddress.Text = string.Format("{0} - {1}", item.DsAddress, item.DsAddressNote);
            holder_.tvCustomerChannel.Text = item.DsChannelGroup;
            // The audited badge takes no space unless FlAudited is true.
            holder_.ivNumber.Visibility = item.FlAudited ? ViewStates.Visible : ViewStates.Gone;

            // Uses the same membership test as the sort, so the red rows are exactly the ones at
            // the top of the list.
            var colorId = this.DidTsmActivityCustomerIdList.Contains(item.IdCustomer.Value) ? Resource.Color.redBackground : Resource.Color.dataaccess_rule_mine;

            holder_.vwHeaderLine.SetBackgroundResource(colorId);
            // The color is resolved through Global.Context, not the row's own context.
            holder_.tvCustomerTitle.SetTextColor(Global.Context.Resources.GetColor(colorId));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TsmActivityCustomerListCell, parent, false);
            var viewHolder = new TsmActivityCustomerListViewHolder(view);

            viewHolder.ItemClick += (sender, position) =>
            {
                // AdapterPosition is -1 (NoPosition) while a row is detached or being removed;
                // this guard keeps the list from being indexed with it.
                if (position < 0)
                    return;
                this.ItemClick?.Invoke(sender, this.CustomerList[position]);
            };

            return viewHolder;
        }

        /// <summary>
        /// Returns the chosen color resource id and the marker drawable. The drawable is built only
        /// when the customer is in the visit list or createForMap is true, and is null otherwise.
        /// number, when given, is printed on the marker.
        /// </summary>
        public static Tuple<int, Drawable> GetDrawableForCustomer(Context context, long? idCustomer, bool isInVisitList, int? number, bool flPlanned, bool createForMap = false)
        {
            Drawable drawable = null;

            int colorResourceId = Resource.Color.dataaccess_rule_mine;
            ShapeTypes desiredShape = ShapeTypes.DefaultMapMarker;
            bool customerIsVisited = false;
            bool? customerHasAnyOrderWithNoVisit = null;

            // Shape: outside the visit list it is the default marker. In the list, planned
            // customers get the round marker and unplanned ones the triangle. The triangle becomes
            // the cell phone only when the customer is not visited and HasAnyOrderWithoutVisit has
            // a value.
            if (!isInVisitList)
            {
                desiredShape = ShapeTypes.DefaultMapMarker;
            }
            else
            {
                customerIsVisited = Customer.IsCustomerVisited(idCustomer);

                if (flPlanned)
                    desiredShape = ShapeTypes.RoundMapMarker;
                else
                {
                    desiredShape = ShapeTypes.Triangle;

                    if (!customerIsVisited)
                    {
                        // Read only for unplanned, unvisited customers; elsewhere it stays null,
                        // so the color branch below leaves planned unvisited customers on the
                        // default color.
                        customerHasAnyOrderWithNoVisit = Customer.GetInstance(idCustomer).HasAnyOrderWithoutVisit;

                        if (customerHasAnyOrderWithNoVisit.HasValue)
                            desiredShape = ShapeTypes.CellPhone;
                    }
                }
            }

            // Color in the visit list: a visited customer with any order gets the scheduled color,
            // one with the ongoing visit gets the did-activity color, and any other visited one
            // gets red. An unvisited customer with a known order flag gets red for true and the
            // scheduled color for false.
            if (isInVisitList)
            {
                if (customerIsVisited)
                {
                    // Global.Visit is read only when a visit is ongoing.
                    bool isVisitStarted = (!Global.IsVisitOnGoing) ? false : Global.Visit.IdCustomer.Equals(idCustomer);

                    if (ORD.Order.RetrieveByCustomer(idCustomer).Any())
                        colorResourceId = Resource.Color.background_scheduled;
                    else if (isVisitStarted)
                        colorResourceId = Resource.Color.background_did_tsm_activity;
                    else
                        colorResourceId = Resource.Color.redBackground;
                }
                else if (customerHasAnyOrderWithNoVisit.HasValue)
                    colorResourceId = (customerHasAnyOrderWithNoVisit.Value) ? Resource.Color.redBackground : Resource.Color.background_scheduled;
            }
            else
            {
                // Outside the visit list the default color stays unless the customer is not in the
                // calendar, which gives the delegated color.
                bool customerBelongsToCalendar = Customer.IsCustomerBelongsToZCalendar(idCustomer);

                if (!customerBelongsToCalendar)
                    colorResourceId = Resource.Color.dataaccess_rule_delegated;
            }

            if (isInVisitList || createForMap)
            {
                drawable = CreateDrawable(context, desiredShape, number, colorResourceId);
            }

            return new Tuple<int, Drawable>(colorResourceId, drawable);
        }

        /// <summary>
        /// Default and round markers have their own builders; Triangle and CellPhone share one
        /// builder that picks the resource.
        /// </summary>
        static Drawable CreateDrawable(Context context, ShapeTypes shapeType, int? number, int? colorResourceId = null)
        {
            Drawable drawable = null;

            if (shapeType == ShapeTypes.DefaultMapMarker)
                drawable = CreateDefaultMapMarkerDrawable(context, number, colorResourceId);
            else if (shapeType == ShapeTypes.RoundMapMarker)
                drawable = CreateRoundMapMarkerDrawable(context, number, colorResourceId);
            else
                drawable = CreateTriangleOrCellPhoneDrawable(context, shapeType, number, colorResourceId);

            return drawable;
        }

        static Drawable CreateTriangleOrCellPhoneDrawable(Context context, ShapeTypes shapeType, int? number, int? colorResourceId = null)
        {
            // The tint uses SrcAtop, so the color replaces the drawable's pixels while keeping its
            // transparency.
            using (Drawable preparer = context.Resources.GetDrawable((shapeType == ShapeTypes.Triangle) ? Resource.Drawable.marker_triangle : Resource.Drawable.marker_cellphone))
            {
                if (colorResourceId.HasValue)
                    preparer.SetColorFilter(context.Resources.GetColor(colorResourceId.Value), PorterDuff.Mode.SrcAtop);

                // The marker is rendered into a square bitmap whose side is this dimension
                // resource in pixels.
                int diameter = context.Resources.GetDimensionPixelSize(Resource.Dimension.ctvCustomerActivityBottomIcon_diameter);
                using (Bitmap bitmap = Bitmap.CreateBitmap(diameter, diameter, Bitmap.Config.Argb4444))
                {
                    var canvas = new Canvas(bitmap);
                    preparer.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number.HasValue)
                    {
                        var paint = new Paint { AntiAlias = true };
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.ctvCustomerActivityBottomIcon_textSize);

                        preparer.Draw(canvas);
                        // The text is drawn after the marker so it sits on top, centered
                        // horizontally with the baseline half a text size below the center. For
                        // example, diameter 40 and text size 20 put it at x 20, y 30.
                        canvas.DrawText(number.ToString(), diameter / 2, diameter / 2 + (paint.TextSize / 2), paint);
                    }
                    else
                    {
                        preparer.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, bitmap);
                }
            }
        }

        static Drawable CreateDefaultMapMarkerDrawable(Context context, int? number, int? colorResourceId = null)
        {
            using (LayerDrawable markerDrawable = context.Resources.GetDrawable(Resource.Drawable.marker_default) as LayerDrawable)
            {
                if (colorResourceId.HasValue)
                {
                    (markerDrawable.FindDrawableByLayerId(Resource.Id.item_circle_color) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));
                    (markerDrawable.FindDrawableByLayerId(Resource.Id.item_triangle_color) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));
                }

                int diameter = context.Resources.GetDimensionPixelSize(Resource.Dimension.ctvCustomerActivityBottomIcon_diameter);
                using (Bitmap bitmap = Bitmap.CreateBitmap(diameter, diameter, Bitmap.Config.Argb4444))
                {
                    var canvas = new Canvas(bitmap);
                    markerDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number.HasValue)
                    {
                        var paint = new Paint { AntiAlias = true };
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        // Unlike the other markers, this one uses a fixed 18 px text size and a
                        // fixed 5 px baseline offset.
                        paint.TextSize = 18F;

                        markerDrawable.Draw(canvas);
                        canvas.DrawText(number.ToString(), diameter / 2, (diameter / 2) + 5, paint);
                    }
                    else
                    {
                        markerDrawable.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, bitmap);
                }
            }
        }

        static Drawable CreateRoundMapMarkerDrawable(Context context, int? number, int? colorResourceId = null)
        {
            using (LayerDrawable markerDrawable = context.Resources.GetDrawable(Resource.Drawable.marker_round) as LayerDrawable)
            {
                if (colorResourceId.HasValue)
                {
                    (markerDrawable.FindDrawableByLayerId(Resource.Id.item_circle_color) as GradientDrawable).SetColor(context.Resources.GetColor(colorResourceId.Value));
                }

                int diameter = context.Resources.GetDimensionPixelSize(Resource.Dimension.ctvCustomerActivityBottomIcon_diameter);
                using (Bitmap bitmap = Bitmap.CreateBitmap(diameter, diameter, Bitmap.Config.Argb4444))
                {
                    var canvas = new Canvas(bitmap);
                    markerDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);

                    if (number.HasValue)
                    {
                        var paint = new Paint { AntiAlias = true };
                        paint.TextAlign = Paint.Align.Center;
                        paint.SetTypeface(Typeface.DefaultBold);
                        paint.Color = Color.White;
                        paint.TextSize = context.Resources.GetDimensionPixelSize(Resource.Dimension.ctvCustomerActivityBottomIcon_textSize);

                        markerDrawable.Draw(canvas);
                        // The baseline is lowered by a third of the text size: diameter 40 and
                        // text size 18 give y 26.
                        canvas.DrawText(number.ToString(), diameter / 2, (diameter / 2) + (paint.TextSize / 3), paint);
                    }
                    else
                    {
                        markerDrawable.Draw(canvas);
                    }

                    return new BitmapDrawable(context.Resources, bitmap);
                }
            }
        }

        /// <summary>
        /// Marker shapes chosen by GetDrawableForCustomer; CreateDrawable sends Triangle and
        /// CellPhone to the same builder.
        /// </summary>
        enum ShapeTypes
        {
            DefaultMapMarker,
            RoundMapMarker,
            Triangle,
            CellPhone,
        }

        internal class TsmActivityCustomerListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public View vwHeaderLine { get; set; }
            public TextView tvCustomerTitle { get; set; }
            public TextView tvCustomerAddress { get; set; }
            public TextView tvCustomerChannel { get; set; }
            public TextView tvVisitType { get; set; }
            public ImageView ivNumber { get; set; }

            public TsmActivityCustomerListViewHolder(View itemView) : base(itemView)
            {
                this.vwHeaderLine = itemView.FindViewById(Resource.Id.vwHeaderLine);
                this.tvCustomerTitle = itemView.FindViewById<TextView>(Resource.Id.tvCustomerTitle);
                this.tvCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.tvCustomerAddress);
                this.tvCustomerChannel = itemView.FindViewById<TextView>(Resource.Id.tvCustomerChannel);
                this.ivNumber = itemView.FindViewById<ImageView>(Resource.Id.ivNumber);
                // Every row's badge is a round red image with the letter A; the adapter only
                // toggles its visibility.
                this.ivNumber.SetImageDrawable(ZenviRo.Droid.Library.TextDrawable.builder().BeginConfig().FontSize(35).Bold()
                    .EndConfig().BuildRound("A", (int)Color.Red));

                // Passes AdapterPosition unchecked; the adapter's handler drops negative
                // positions.
                this.ItemView.Click += (s, e) => this.ItemClick?.Invoke(s, this.AdapterPosition);
            }
        }
    }
}
