using System.Collections.Generic;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    public partial class PhotoReportingPhotoDetailActivity
    {
        /// <summary>
        /// Shows the photos passed as JSON under PhotoSliderItemsKey and opens on the one at
        /// PhotoSliderSelectedIndexKey (the first when it is missing).
        /// </summary>
        private void StartUp()
        {
            psvTaskPhotos.Initialize(showFileName: true, showPrevNextButtons: true);

            var photoSliderItems = Intent.GetStringExtra(PhotoSliderItemsKey).FromJsonString<List<PhotoSliderItem>>();
            psvTaskPhotos.PhotoAdapter.AddRange(photoSliderItems);

            psvTaskPhotos.SetSelectedItemIndex(Intent.GetIntExtra(PhotoSliderSelectedIndexKey, 0));
        }
    }
}
