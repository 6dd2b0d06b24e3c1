using System.Linq;
using Android.Content;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    public partial class PhotoReportItemAdapter
    {
        internal partial class VisitReportViewHolder
        {
            /// <summary>
            /// Opens the visit's photos full screen, on the tapped one; each photo is named after the
            /// survey question it answered.
            /// </summary>
            private void PhotoAdapter_ItemClick(object sender, PhotoSliderDataHolder e)
            {
                var photoSliderItems = PhotoAdapter.Items.Select(p => new PhotoSliderItem
                {
                    PhotoPath = p.PhotoUrl,
                    PhotoName = p.Question
                }).ToList();

                var intent = new Intent(ItemView.Context, typeof(PhotoReportingPhotoDetailActivity))
                    .PutExtra(PhotoReportingPhotoDetailActivity.PhotoSliderItemsKey, photoSliderItems.ToJsonString())
                    .PutExtra(PhotoReportingPhotoDetailActivity.PhotoSliderSelectedIndexKey, PhotoAdapter.Items.ToList().IndexOf(e));

                ItemView.Context.StartActivity(intent);
            }
        }
    }
}
