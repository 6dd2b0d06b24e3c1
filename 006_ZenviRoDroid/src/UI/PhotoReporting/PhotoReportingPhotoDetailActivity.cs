/*
 * Shows report photos in a slider and offers toolbar actions to save the current photo to the
 * device gallery or share it. Saving loads the image as a bitmap through Glide and inserts it into
 * MediaStore when the bitmap arrives. Sharing downloads the file into the private cache under a
 * fresh .png name, turns it into a FileProvider content URI and opens a share chooser. Both
 * actions work on the slider's current item and show a toast when there is none.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;

using Com.Bumptech.Glide;

using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.ControlLibrary.Glide;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Views;

namespace ZenviRo.Droid.UI.PhotoReporting
{
    [Activity(Label = "@string/PhotoReportingPhotoDetailActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public partial class PhotoReportingPhotoDetailActivity : BaseActivity
    {
        #region Constants and Fields

        /// <summary>
        /// Its CurrentItem is the photo both toolbar actions act on.
        /// </summary>
        private PhotoSliderView psvTaskPhotos;
        public const string PhotoSliderItemsKey = "PhotoReportingPhotoDetailActivity-PhotoSliderItemsKey"; 
        public const string PhotoSliderSelectedIndexKey = "PhotoReportingPhotoDetailActivity-PhotoSliderSelectedIndexKey"; 
        #endregion

        #region Methods

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Activity_PhotoReportingPhotoDetail);
            SetControlsAndEvents();

            StartUp();
        }


        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_close_dark;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.colorAccentDark;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_visit_photo_viewer, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Returns true for every item, so all selections count as handled here.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.save_picture)
            {
                DownloadCurrentImageToTheGallery();
            }
            else if (item.ItemId == Resource.Id.share_picture)
            {
                try
                {
                    // Runs without blocking; a failed download is shown as a toast on the UI thread.
                    ShareCurrentImage().ContinueWith(t => ControlUtils.ShowToast(this, Resource.String.PhotoReportingPhotoDetailActivity_ErrorMessage),
                        CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
                }
                catch (Exception)
                {
                    ControlUtils.ShowToast(this, Resource.String.PhotoReportingPhotoDetailActivity_ErrorMessage);
                }
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // The toolbar home arrow behaves like the back button.
                OnBackPressed();
            }

            return true;
        }


        #endregion


        #region Other Methods

        private void SetControlsAndEvents()
        {
            psvTaskPhotos = FindViewById<PhotoSliderView>(Resource.Id.PhotoReportingPhotoDetailActivity_PhotoSliderView);

        }

        #endregion


        #region Toolbar Action button events

        private async Task ShareCurrentImage()
        {
            var currentSliderItem = psvTaskPhotos.CurrentItem;
            // With no current photo, a toast is shown and nothing is shared.
            if (currentSliderItem == null)
            {
                ControlUtils.ShowToast(this, "Please select an image");
                return;
            }

            // The download is awaited first so the file exists when the receiving app opens the
            // URI.
            var photoFileUri = await DownloadImageAndGetUri(currentSliderItem.PhotoPath);

            ShowShareIntent(photoFileUri,
                currentSliderItem.PhotoName,
                string.Empty);
        }

        private async Task<Android.Net.Uri> DownloadImageAndGetUri(string url)
        {
            // GetTempFileName yields a unique file name; only that name is reused, with ".tmp"
            // replaced by ".png".
            var fileName = Path.GetFileName(Path.GetTempFileName());
            fileName = fileName.Replace(".tmp", ".png");

            // The file goes into the private cache folder, which the FileProvider call below
            // serves it from.
            string tmpFileFullPath = Path.Combine(FileUtils.PrivateCacheFolder, fileName);

        
            // 60000 ms is 60 seconds; when it elapses the registered callback cancels the
            // WebClient download, making the await fail.
            var cts = new CancellationTokenSource(60000);

            // The client is disposed once the download finishes or fails.
            using (var client = new WebClient())
            {
                cts.Token.Register(() => client.CancelAsync());
                await client.DownloadFileTaskAsync(url, tmpFileFullPath);
            }

            // A content URI lets the chosen app read the private file through the provider named
            // by Global.CacheFileProviderName.
            return FileProvider.GetUriForFile(this, Global.CacheFileProviderName, new Java.IO.File(tmpFileFullPath));
        }

        private void ShowShareIntent(Android.Net.Uri uri, string subject, string text)
        {
            // Builds a chooser for any image handler, with the photo name as subject, empty text
            // and the file attached as a stream.
            var intent = ShareCompat.IntentBuilder.From(this)
                .SetType("image/*")
                .SetSubject(subject)
                .SetText(text)
                .AddStream(uri)
                .CreateChooserIntent();

            StartActivity(intent);
        }

        private void DownloadCurrentImageToTheGallery()
        {
            var currentSliderItem = psvTaskPhotos.CurrentItem;
            if (currentSliderItem == null)
            {
                ControlUtils.ShowToast(this, "Please select an image");
                return;
            }

            DownloadImageToTheGallery(currentSliderItem.PhotoPath,
                currentSliderItem.PhotoName);
        }

        private void DownloadImageToTheGallery(string url, string photoName)
        {
            // Receives Glide's result and reports it through the two events handled below.
            BitmapTarget bitmapTarget = new BitmapTarget();
            bitmapTarget.LoadFailed += (s, errorMessage) =>
            {
                ControlUtils.ShowToast(this, string.Format("An error occured while saving image: {0}", errorMessage));
            };

            bitmapTarget.BitmapReady += (s, bitmap) =>
            {
                 // Stores the bitmap in the gallery with the photo name as title and an empty
                 // description.
                 MediaStore.Images.Media.InsertImage(ContentResolver, bitmap, photoName, string.Empty);
                 ControlUtils.ShowToast(this, "The image saved to the gallery");
            };

        

            // Glide loads asynchronously, so this method returns before saving; the work happens
            // in the event handlers.
            Com.Bumptech.Glide.Glide.With(this)
                .AsBitmap()
                .Load(url)
                .Into(bitmapTarget);


        }

        #endregion
    }
}
