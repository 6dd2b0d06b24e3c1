/*
 * Shows one row per photo report visit: its date, user, status and times, plus a horizontal strip
 * of photo thumbnails served by a nested PhotoSliderAdapter. Items change only through AddItem,
 * AddItems and Clear, and each is paired with the matching RecyclerView notification. Row taps
 * come back from the holder as positions and leave through ItemClick as report items. Holders are
 * recycled, so FillWithData resets every field and the photo strip on each bind.
 */
using Android.Support.V7.Widget;
using ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Android.Views;

using Android.Widget;
using ZenviRo.Droid.ControlLibrary.ItemDecorations;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    public partial class PhotoReportItemAdapter : RecyclerView.Adapter
    {
        private List<PhotoReportItem> _items;

        public event EventHandler<PhotoReportItem> ItemClick;

        public IReadOnlyList<PhotoReportItem> Items => _items;

        public void AddItem(PhotoReportItem item)
        {
            _items.Add(item);
            // The new item takes the last index: with 4 items already present it lands at index 4.
            NotifyItemInserted(_items.Count - 1);
        }

        public void AddItems(IEnumerable<PhotoReportItem> items)
        {
            _items.AddRange(items);
            var count = items.Count();
            // The start index is computed after AddRange. With 3 items plus 5 new, the count is 8,
            // so the inserted range starts at 8 - 5 = 3 and spans 5 rows.
            NotifyItemRangeInserted(_items.Count - count, count);
        }

        public void Clear()
        {
            // The count is read before clearing, because afterwards it is zero and the
            // notification would report nothing removed.
            var count = _items.Count();
            _items.Clear();
            NotifyItemRangeRemoved(0, count);
        }

        public PhotoReportItemAdapter()
        {
            _items = new List<PhotoReportItem>();
        }

        public override int ItemCount => _items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _items[position];
            // The cast holds because OnCreateViewHolder only ever creates VisitReportViewHolder.
            var view = holder as VisitReportViewHolder;
            view.FillWithData(item);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_photo_report_itme, parent, false);
            var vh = new VisitReportViewHolder(view);
            // The holder reports only a position. The item is looked up when the click happens, so
            // a recycled row reports the item it currently shows.
            vh.ItemClick += (sender, position)=> { if (position >= 0) ItemClick?.Invoke(sender, _items[position]); };

            return vh;
        }

        internal partial class VisitReportViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            private PhotoSliderAdapter<PhotoSliderDataHolder> PhotoAdapter { get; }

            public TextView tvVisitDateDay { get; }
            public TextView tvVisitDateMonth { get; }
            public TextView tvVisitDateName { get; }
            public TextView tvDriver { get; }
            public TextView tvRole { get; }
            public TextView tvReserved { get; }
            public TextView tvVisitStatusAndType { get; }
            public TextView tvVisitStart { get; }
            public TextView tvVisitEnd { get; }
            public TextView tvInStoreTime { get; }
            public TextView tvSurvey { get; }
            public TextView tvQuestion { get; }
            public RecyclerView rcvPhoto { get; }

            public VisitReportViewHolder(View itemView) : base(itemView)
            {
                tvVisitDateDay = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_date_day);
                tvVisitDateMonth = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_date_month);
                tvVisitDateName = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_date_name);
                tvDriver = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_driver_name);
                tvRole = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_driver_role);
                tvReserved = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_driver_reserved);
                tvVisitStatusAndType = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_visit_status_type);
                tvVisitStart = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_visit_start);
                tvVisitEnd = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_visit_end);
                tvInStoreTime = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_in_store_time);
                tvSurvey = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_survey);
                tvQuestion = itemView.FindViewById<TextView>(Resource.Id.tv_report_item_question);
                rcvPhoto = itemView.FindViewById<RecyclerView>(Resource.Id.rcv_report_item_photos);

                // The strip shows thumbnails, so the selector returns ThumbnailUrl rather than the
                // full photo address.
                PhotoAdapter = new PhotoSliderAdapter<PhotoSliderDataHolder>(psi => psi.ThumbnailUrl);
                rcvPhoto.SetLayoutManager(new LinearLayoutManager(rcvPhoto.Context, LinearLayoutManager.Horizontal, false));
                rcvPhoto.AddItemDecoration(new HorizontallyEqualItemDecoration(10));
                rcvPhoto.SetAdapter(PhotoAdapter);

                // A tap anywhere on the row raises ItemClick with the current AdapterPosition,
                // which the outer adapter turns into a report item.
                this.ItemView.Click += (sender, e) => ItemClick?.Invoke(this, this.AdapterPosition);
                PhotoAdapter.ItemClick += PhotoAdapter_ItemClick;
                PhotoAdapter.LongClick += PhotoAdapter_LongClick;
            }

            /// <summary>
            /// A long press on a photo writes that photo's survey and question into the row's text
            /// fields until the next bind resets them.
            /// </summary>
            private void PhotoAdapter_LongClick(object sender, PhotoSliderDataHolder e)
            {
                tvSurvey.Text = e.Survey;
                tvQuestion.Text = e.Question;
            }

            public void FillWithData(PhotoReportItem photoReportItem)
            {
                // A null visit date falls back to DateTime.MinValue, which shows as day 01 of
                // January on a Monday. The month name follows the current culture, while
                // DayOfWeek.ToString gives the enum name, such as Tuesday.
                string month = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(photoReportItem.DtVisitDate.GetValueOrDefault().Month);
                // D2 pads single digits, so the 5th shows as 05.
                tvVisitDateDay.Text = photoReportItem.DtVisitDate.GetValueOrDefault().Day.ToString("D2");
                tvVisitDateMonth.Text = month;
                tvVisitDateName.Text = photoReportItem.DtVisitDate.GetValueOrDefault().DayOfWeek.ToString();

                tvDriver.Text = photoReportItem.DsUserWithId;
                tvRole.Text = photoReportItem.DsUserRole;

                tvVisitStatusAndType.Text = photoReportItem.DsVisitStatusAndType;
                // Nullable ToString yields an empty string when there is no value, so a missing
                // time leaves the field blank.
                tvVisitStart.Text = photoReportItem.DtVisitStart.ToString();
                tvVisitEnd.Text = photoReportItem.DtVisitEnd.ToString();
                tvInStoreTime.Text = photoReportItem.TsInStoreTime.ToString();

                // These fields are reset because holders are recycled; otherwise a long-press
                // result from another report would stay visible.
                tvSurvey.Text = "-";
                tvQuestion.Text = "-";

                // Clearing first removes the previous report's photos from the recycled row before
                // the new ones are added.
                PhotoAdapter.Clear();

                // Each report photo becomes a slider holder carrying its absolute photo and
                // thumbnail addresses, plus the survey and question shown on long press.
                var photoDataHolders = photoReportItem.Photos.Select(p => new PhotoSliderDataHolder
                {
                    PhotoUrl = p.GetAbsolutePhotoUri,
                    ThumbnailUrl = p.GetAbsoluteThumbnailUri,
                    Survey = p.Survey,
                    Question = p.Question
                });
                PhotoAdapter.AddItems(photoDataHolders);
            }
        }
    }
}
