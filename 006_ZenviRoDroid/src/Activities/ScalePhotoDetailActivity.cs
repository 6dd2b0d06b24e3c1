/*
 * Shows a single photo, whose file path comes from the intent, in a zoomable ScaleImageView.
 * OnCreate binds the view first and then loads the bitmap, because StartUp writes into sivPhoto.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.UI.Root;

namespace ZenviRo.Droid.Activities {

    /// <summary>
    ///   The screen for photo detail
    /// </summary>
    [Activity(Label = "@string/ScalePhotoDetailActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.StateHidden)]
    public class ScalePhotoDetailActivity : BaseActivity {

        #region Controls

        private ScaleImageView sivPhoto { get; set; }

        #endregion

        #region Constants

        /// <summary>
        /// Intent key that callers use to pass the full file path of the photo to show.
        /// </summary>
        public const string PhotoPathStringKey = "ScalePhotoDetailActivityPhotoPathStringKey";

        #endregion

        #region Lifecycle

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ScalePhotoDetailActivity);

            SetControlsAndEvents();

            StartUp();
        }

        #endregion

        #region Base Settings
        
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.Orange;

        public override int? ToolbarIconResourceId => Resource.Drawable.Left_Arrow;

        #endregion

        #region Memory Management

        protected override void OnStop() {
            base.OnStop();
            // Forces a garbage collection each time the screen stops being visible.
            System.GC.Collect();
        }

        #endregion

        #region Private Methods

        private void SetControlsAndEvents() {
            sivPhoto = FindViewById<ScaleImageView>(Resource.Id.sivPhoto);
        }

        /// <summary>
        /// A missing or blank path leaves the viewer empty. The file is sampled down towards the
        /// screen size before decoding.
        /// </summary>
        private void StartUp() {
            string imagePAth = Intent.GetStringExtra(PhotoPathStringKey);
            if (string.IsNullOrWhiteSpace(imagePAth)) { return; }

            // The screen's pixel width and height are the target size handed to
            // LoadAndResizeBitmap.
            Bitmap bitmap = Extension.LoadAndResizeBitmap(imagePAth, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels, false);

            sivPhoto.SetImageBitmap(bitmap);
        }

        #endregion
    }
}
