/*
 * Displays one photo taken from a file path, built through NewInstance. NewInstance stores the
 * path, the file name and two display flags in the fragment's Arguments. OnCreateView reads these
 * back, optionally shows the file name, and loads the image with a Glide extension. When the click
 * flag is set, tapping the image opens ScalePhotoDetailActivity. OnPreDraw offers a second loading
 * path that decodes a bitmap resized to the view's measured size.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using System;

namespace ZenviRo.Droid.Fragments
{
    public class PhotoSliderFragment : V4FragmentBase, ViewTreeObserver.IOnPreDrawListener
    {
        /// <summary>
        /// Argument keys shared between NewInstance and the reads in OnCreateView and OnPreDraw.
        /// </summary>
        public const string FileNameStringKey = "PhotoSliderFragmentFileNameStringKey";
        public const string PhotoPathStringKey = "PhotoSliderFragmentPhotoPathStringKey";
        public const string ShowFileNameBooleanKey = "PhotoSliderFragmentShowFileNameBooleanKey";
        public const string EnableImageDetailClickBooleanKey = "PhotoSliderFragmentEnableImageDetailClickBooleanKey";

        private ImageView ivPhoto;

        public static PhotoSliderFragment NewInstance(string photoPath, bool showFileName = false, bool enablePhotoDetailClick = false, string fileName = "")
        {
            var pdf = new PhotoSliderFragment();
            // The capacity of 4 matches the four values put below.
            var arg = new Bundle(4);
            arg.PutString(FileNameStringKey, fileName);
            arg.PutString(PhotoPathStringKey, photoPath);
            arg.PutBoolean(ShowFileNameBooleanKey, showFileName);
            arg.PutBoolean(EnableImageDetailClickBooleanKey, enablePhotoDetailClick);
            pdf.Arguments = arg;
            return pdf;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.phot_slider_item_fragment, container, false);
            var tvPhotoFileName = view.FindViewById<TextView>(Resource.Id.tvPhotoFileName);

            // A missing key reads as false, so the name is hidden unless it was requested.
            if (this.Arguments.GetBoolean(ShowFileNameBooleanKey, false))
                tvPhotoFileName.Visibility = ViewStates.Visible;
            else
                tvPhotoFileName.Visibility = ViewStates.Gone;

            // The text is set even when hidden; the default fileName is an empty string.
            tvPhotoFileName.Text = this.Arguments.GetString(FileNameStringKey);
            ivPhoto = view.FindViewById<ImageView>(Resource.Id.ivPhoto);

            var photoPath = this.Arguments.GetString(PhotoPathStringKey);
            ivPhoto.LoadImageFromFileSystemWithGlide(photoPath);

            if (this.Arguments.GetBoolean(EnableImageDetailClickBooleanKey, false))
            {
                // The handler captures photoPath from the arguments, so the detail screen opens
                // the same file shown here.
                ivPhoto.Click += (object sender, EventArgs e) =>
                {
                    var intent = new Intent(Activity, typeof(ScalePhotoDetailActivity));
                    intent.PutExtra("ScalePhotoDetailActivityPhotoPathStringKey", photoPath);
                    this.StartActivity(intent);
                };
            }

            return view;
        }

        public bool OnPreDraw()
        {
            // The listener unregisters itself first, so it acts once per registration.
            ivPhoto.ViewTreeObserver.RemoveOnPreDrawListener(this);

            var width = ivPhoto.MeasuredWidth;
            // A zero measured height becomes 1 while width is passed as is; for example, 300 by 0
            // becomes 300 by 1.
            var height = ivPhoto.MeasuredHeight == 0 ? 1 : ivPhoto.MeasuredHeight;
            var imageDetail = Extension.LoadAndResizeBitmap(this.Arguments.GetString(PhotoPathStringKey), width, height, false);

            ivPhoto.SetImageBitmap(imageDetail);

            // A collection is forced after the new bitmap is set; returning true lets the pending
            // draw proceed.
            System.GC.Collect();
            return true;


        }
    }
}
