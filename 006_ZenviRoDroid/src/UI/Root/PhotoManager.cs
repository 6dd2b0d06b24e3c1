/*
 * Takes a photo with the device camera app and hands the resulting file to a caller's callback,
 * optionally shrunk and turned upright. PhotoManager checks camera permission, subscribes to the
 * static HelperActivity.PhotoTaken event and starts HelperActivity with the target file path, size
 * limits, photo type and its own request code as intent extras. HelperActivity launches the image
 * capture intent, and when the camera returns it either re-encodes the photo as a scaled JPEG in a
 * new file or passes the raw file through, then raises PhotoTaken. Because that event is static
 * and shared, PhotoManager checks the request code before it unsubscribes and calls its handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.UI.Root
{
    public class PhotoManager
    {
        /// <summary>
        /// The larger of these two limits becomes the long side of the saved photo; zero in either
        /// one makes HelperActivity skip resizing.
        /// </summary>
        private int ImageWith { get; set; }
        private int ImageHeight { get; set; }

        /// <summary>
        /// Each PhotoManager takes its own code from GlobalEvents.GetNextRequestCode; the code
        /// travels through HelperActivity to the camera and back in PhotoResultEventArgs, and it is
        /// how this instance recognises its own result on the shared static event.
        /// </summary>
        readonly int CameraRequestCode = GlobalEvents.GetNextRequestCode();

        private readonly Android.App.Activity context;
        /// <summary>
        /// Called once per matching result, with either the processed or the raw file path.
        /// </summary>
        Action<PhotoResultEventArgs> resultHandler;

        /// <summary>
        /// Request code passed to ControlUtils.RequestPermission when camera permission is missing.
        /// </summary>
        const int AccessCameraPermission = 1003;

        public PhotoManager(Android.App.Activity context, Action<PhotoResultEventArgs> resultHandler, int imageWith, int imageHeight)
        {
            ImageHeight = imageHeight;
            ImageWith = imageWith;

            this.context = context;
            this.resultHandler = resultHandler;
        }

        public void TakePhoto(TransferPhotoTypes photoType)
        {
            // Without camera permission no photo is taken; the permission is requested instead,
            // and nothing here retries TakePhoto after it is granted.
            if (this.context != null
                    && ControlUtils.CheckPermission(context, Android.Manifest.Permission.Camera))
            {
                // This key and path are for the raw camera output; HelperActivity creates a second
                // key and path when it resizes the image.
                var uniqueKey = Guid.NewGuid().ToString();
                string photoFilePath = Library.Utils.GetPhotoFilePath(photoType, uniqueKey);

                // If no app answers the image capture intent, the call ends without starting
                // anything and the handler is never invoked.
                if (IsThereAnAppToTakePhotos)
                {
                    // Removing before adding keeps a single subscription when TakePhoto runs
                    // repeatedly on the same instance; the static event keeps this PhotoManager
                    // reachable until its result arrives.
                    HelperActivity.PhotoTaken -= HelperActivity_PhotoTaken;
                    HelperActivity.PhotoTaken += HelperActivity_PhotoTaken;

                    var intent = new Intent(context, typeof(HelperActivity));

                    intent.PutExtra(HelperActivity.cameraRequestCode, CameraRequestCode);
                    intent.PutExtra(HelperActivity.filePath, photoFilePath);
                    intent.PutExtra(HelperActivity.uniqueKey, uniqueKey);
                    // These literal keys must match the ones read in HelperActivity.OnCreate,
                    // since unlike the three above they have no shared constants.
                    intent.PutExtra("ImageWith", ImageWith);
                    intent.PutExtra("ImageHeight", ImageHeight);
                    intent.PutExtra("PhotoType", (int)photoType);

                    context.StartActivity(intent);
                }
            }
            else
            {
                if (this.context != null)
                {
                    ControlUtils.RequestPermission(context, Android.Manifest.Permission.Camera, AccessCameraPermission);
                }
            }
        }

        void HelperActivity_PhotoTaken(object sender, PhotoResultEventArgs e)
        {
            // The static event fires for every HelperActivity result, so a result carrying another
            // PhotoManager's request code is ignored and this subscription stays in place.
            if (e.RequestCode.Equals(CameraRequestCode))
            {
                HelperActivity.PhotoTaken -= HelperActivity_PhotoTaken;
                resultHandler(e);
            }
        }

        /// <summary>
        /// Asks the package manager for activities that handle the image capture action under the
        /// default category.
        /// </summary>
        private bool IsThereAnAppToTakePhotos
        {
            get
            {
                var intent = new Intent(MediaStore.ActionImageCapture);
                IList<ResolveInfo> availableActivities = context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
                return availableActivities != null && availableActivities.Count > 0;
            }
        }
    }

    /// <summary>
    /// Orientation and screen size changes are handled without recreating the activity, so OnCreate
    /// does not run again and relaunch the camera when the device rotates.
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public class HelperActivity : Activity
    {
        #region Class events

        /// <summary>
        /// Static so that PhotoManager can subscribe before any activity instance exists; every
        /// subscriber receives every result.
        /// </summary>
        public static event EventHandler<PhotoResultEventArgs> PhotoTaken;

        #endregion

        #region Intent parameters

        public const string cameraRequestCode = "cameraRequestCode";
        public const string filePath = "filePath";
        public const string uniqueKey = "uniqueKey";

        private string UniqueKey { get; set; }
        private string FilePath { get; set; }
        public int ImageWith { get; set; }
        public int ImageHeight { get; set; }
        public int TransferPhotoType { get; set; }

        #endregion

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(LocalizationHelper.OnAttach(@base));
        }

        /// <summary>
        /// The sender is always null, so subscribers can identify the request only through the
        /// event args.
        /// </summary>
        protected static void OnPhotoTaken(PhotoResultEventArgs e)
        {
            if (PhotoTaken != null)
                PhotoTaken(null, e);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Missing size extras read as 0, which later skips resizing; a missing request code
            // becomes 999 when the camera is started.
            UniqueKey = Intent.GetStringExtra(uniqueKey);
            FilePath = Intent.GetStringExtra(filePath);
            ImageWith = Intent.GetIntExtra("ImageWith", 0);
            ImageHeight = Intent.GetIntExtra("ImageHeight", 0);
            TransferPhotoType = Intent.GetIntExtra("PhotoType", 0);

            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // The camera writes the full-size photo to FilePath through a file Uri, and
            // OnActivityResult later reads the image from that path, not from the result intent.
            intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(new Java.IO.File(FilePath)));

            StartActivityForResult(intent, Intent.GetIntExtra(cameraRequestCode, 999));
        }

        /// <summary>
        /// Closes the helper whenever it comes back from the stopped state, so it does not stay on
        /// screen.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            Finish();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Resizing runs only for a successful capture with both limits positive; in every
                // other case, including a cancelled capture with a non-Ok ResultCode, the event
                // reports the original path and key.
                if (resultCode.Equals(Result.Ok) && ImageWith > 0 && ImageHeight > 0)
                {
                    // A new key and path keep the processed JPEG apart from the raw file, which is
                    // deleted below.
                    var uniqueKey = Guid.NewGuid().ToString();
                    string photoFilePath = Library.Utils.GetPhotoFilePath((TransferPhotoTypes)TransferPhotoType, uniqueKey);

                    BitmapFactory.Options options = new BitmapFactory.Options();
                    options.InPreferredConfig = Bitmap.Config.Argb8888;

                    using (Bitmap bitmap = BitmapFactory.DecodeFile(FilePath, options))
                    {
                        // The larger limit becomes the long side and the short side keeps the
                        // aspect ratio through integer division: with limits 800x600, a 4000x3000
                        // photo gives 800x600, and a 3000x4000 photo gives 600 wide by 800 high.
                        int doublePhotoHeightRatio = ImageWith > ImageHeight ? ImageWith : ImageHeight;

                        int newWidth;
                        int newHeight;

                        if (bitmap.Width > bitmap.Height)
                        {
                            newWidth = doublePhotoHeightRatio;
                            newHeight = bitmap.Height * doublePhotoHeightRatio / bitmap.Width;
                        }
                        else
                        {
                            newHeight = doublePhotoHeightRatio;
                            newWidth = bitmap.Width * doublePhotoHeightRatio / bitmap.Height;
                        }

                        var imageRotation = 0;
                        // The EXIF orientation defaults to Normal when the tag is absent; only the
                        // three rotation values set an angle, and every other value, such as a
                        // mirrored one, leaves it at 0.
                        var orientation = (Android.Media.Orientation)new Android.Media.ExifInterface(FilePath).GetAttributeInt(Android.Media.ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);

                        switch (orientation)
                        {
                            case Android.Media.Orientation.Rotate90:
                                imageRotation = 90;
                                break;
                            case Android.Media.Orientation.Rotate180:
                                imageRotation = 180;
                                break;
                            case Android.Media.Orientation.Rotate270:
                                imageRotation = 270;
                                break;
                        }

                        Matrix matrix = new Matrix();
                        matrix.PostRotate(imageRotation);

                        // Nullable user setting used as the JPEG quality, 100 when it has no
                        // value.
                        var compressQualityPercent = (long)Library.Global.User.MtPhotoCompressRatio.GetValueOrDefault(100);

                        using (Bitmap bmpSampledSize = Bitmap.CreateScaledBitmap(bitmap, newWidth, newHeight, false))
                        {
                            // Rotating inside CreateBitmap, with filtering, turns the scaled image
                            // upright; for 90 or 270 degrees the result is newHeight wide and
                            // newWidth high.
                            using (Bitmap final = Bitmap.CreateBitmap(bmpSampledSize, 0, 0, newWidth, newHeight, matrix, true))
                            {
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    final.Compress(Bitmap.CompressFormat.Jpeg, (int)compressQualityPercent, stream);
                                    byte[] bitmapData = stream.ToArray();
                                    System.IO.File.WriteAllBytes(photoFilePath, bitmapData);
                                }

                                final.Recycle();
                            }

                            bmpSampledSize.Recycle();
                        }

                        bitmap.Recycle();
                    }

                    // A failure to delete the raw file is ignored, so the processed photo is still
                    // reported.
                    try
                    {
                        System.IO.File.Delete(FilePath);
                    }
                    catch (Exception) { }

                    OnPhotoTaken(new PhotoResultEventArgs(requestCode, resultCode, data, photoFilePath, uniqueKey));
                }
                else
                {
                    OnPhotoTaken(new PhotoResultEventArgs(requestCode, resultCode, data, FilePath, UniqueKey));
                }

                this.Finish();

            }
            catch (Exception ex)
            {
                // Any exception is shown as a notification; if it is thrown before the event or
                // Finish, neither of them runs and the helper stays open.
                ControlUtils.NotificationShow(this, ex.ToString(), "Error");
            }
        }
    }

    /// <summary>
    /// Carries a capture result to PhotoTaken subscribers: RequestCode identifies the PhotoManager,
    /// and FilePath with UniqueKey point either to the processed JPEG or to the raw camera file.
    /// </summary>
    public class PhotoResultEventArgs
    {
        #region Constructors
        public PhotoResultEventArgs(int requestCode, Result resultCode, Intent data, string filePath, string uniqueKey)
        {
            RequestCode = requestCode;
            ResultCode = resultCode;
            Intent = data;
            FilePath = filePath;
            UniqueKey = uniqueKey;
        }
        #endregion

        #region Properties
        public int RequestCode { get; set; }
        public Android.App.Result ResultCode { get; set; }
        public Intent Intent { get; set; }
        public string FilePath { get; set; }
        public string UniqueKey { get; set; }
        #endregion
    }
}
