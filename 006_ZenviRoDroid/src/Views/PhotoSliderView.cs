/*
 * A compound view that inflates photo_slider_view into itself and wraps a ViewPager, optional
 * tab-style dots and optional previous/next buttons. Initialize must be called after construction:
 * it builds the pager adapter from the host activity's support fragment manager, attaches it, and
 * sets which controls are visible. Until then PhotoAdapter is null, and the buttons, CurrentItem
 * and page selection all depend on it. Each page selection is forwarded as PageChanged, carrying
 * the adapter's item at that position.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.Views
{
    public class PhotoSliderView : LinearLayout
    {
        private PhotoSliderFragmentStatePagerAdapter photoAdapter;
        private Android.Support.V4.View.ViewPager vpPhotos;
        private Android.Support.Design.Widget.TabLayout tlDots;
        private ImageButton btnPhotoPrevious;
        private ImageButton btnPhotoNext;

        public PhotoSliderView(Context context) : base(context)
        {
            InitControl(context);
        }

        public PhotoSliderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitControl(context);
        }

        public PhotoSliderView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitControl(context);
        }

        public event EventHandler<PhotoSliderItem> PageChanged;

        private void InitControl(Context context)
        {
            (Context.GetSystemService("layout_inflater") as LayoutInflater).Inflate(Resource.Layout.photo_slider_view, this);
            AssignUIElements();
        }

        public int? CurrentSlidePosition
        {
            get
            {
                // Null only when the ViewPager was not found in the layout.
                return vpPhotos?.CurrentItem;
            }
            set
            {
                try
                {
                    // A null value moves to page 0, and any exception from the pager is discarded.
                    vpPhotos.CurrentItem = (value).GetValueOrDefault();
                }
                catch { }
            }
        }

        public PhotoSliderFragmentStatePagerAdapter PhotoAdapter
        {
            get { return photoAdapter; }
        }

        public void SetSelectedItemIndex(int selectedItemIndex)
        {
            vpPhotos.SetCurrentItem(selectedItemIndex, true);
        }

        /// <summary>
        /// Looks up the adapter's Items by the pager's current position; this needs Initialize to
        /// have run.
        /// </summary>
        public PhotoSliderItem CurrentItem => photoAdapter.Items[vpPhotos.CurrentItem];

        private void AssignUIElements()
        {
            vpPhotos = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.vpPhotos);
            tlDots = FindViewById<Android.Support.Design.Widget.TabLayout>(Resource.Id.tlDots);
            btnPhotoNext = FindViewById<ImageButton>(Resource.Id.btnPhotoNext);
            btnPhotoPrevious = FindViewById<ImageButton>(Resource.Id.btnPhotoPrevious);

            btnPhotoNext.Click += BtnPhotoNext_Click;
            btnPhotoPrevious.Click += BtnPhotoPrevious_Click;
        }

        public void Initialize(bool refreshFragments = true, bool showDots = true, bool showFileName = false, bool showPrevNextButtons = false, bool enablePhotoDetailClick = false)
        {
            // The context must be a support FragmentActivity; otherwise the cast yields null.
            var fragmentManager = (Context as Android.Support.V4.App.FragmentActivity).SupportFragmentManager;

            photoAdapter = new PhotoSliderFragmentStatePagerAdapter(fragmentManager, refreshFragments, showFileName, enablePhotoDetailClick);
            vpPhotos.Adapter = photoAdapter;

            if (showDots)
            {
                tlDots.Visibility = ViewStates.Visible;
                // Builds one tab for each pager page, and the tabs serve as the position dots.
                tlDots.SetupWithViewPager(vpPhotos);
            }
            else
            {
                tlDots.Visibility = ViewStates.Gone;
            }

            if (!showPrevNextButtons)
            {
                btnPhotoNext.Visibility = ViewStates.Gone;
                btnPhotoPrevious.Visibility = ViewStates.Gone;

                // With the buttons gone, the pager's margins are set to zero and a layout is
                // requested so the change takes effect.
                LayoutParams layoutParams = vpPhotos.LayoutParameters as LayoutParams;
                layoutParams.SetMargins(0, 0, 0, 0);
                vpPhotos.LayoutParameters = layoutParams;
                vpPhotos.RequestLayout();
            }
            else
            {
                btnPhotoNext.Visibility = ViewStates.Visible;
                btnPhotoPrevious.Visibility = ViewStates.Visible;
            }

            // Removing before adding keeps exactly one subscription when Initialize runs more than
            // once.
            vpPhotos.PageSelected -= VpPhotos_PageSelected;
            vpPhotos.PageSelected += VpPhotos_PageSelected;
        }

        private void VpPhotos_PageSelected(object sender, Android.Support.V4.View.ViewPager.PageSelectedEventArgs e)
        {
            PageChanged?.Invoke(sender, photoAdapter.Items[e.Position]);
        }

        private void BtnPhotoPrevious_Click(object sender, EventArgs e)
        {
            // With zero or one photo the button does nothing.
            if (photoAdapter.Count > 1)
            {
                // When the current position minus one is not negative, it steps back one; for
                // example, position 2 goes to 1.
                var position = (CurrentSlidePosition.GetValueOrDefault() - 1 >= 0) ? CurrentSlidePosition - 1 : photoAdapter.Count;
                vpPhotos.SetCurrentItem((position).GetValueOrDefault(), true);
            }
        }

        private void BtnPhotoNext_Click(object sender, EventArgs e)
        {
            if (photoAdapter.Count > 1)
            {
                // Wraps around to the start: with 3 photos at position 2, (2 + 1) % 3 gives 0.
                var position = (CurrentSlidePosition.GetValueOrDefault() + 1) % photoAdapter.Count;
                vpPhotos.SetCurrentItem(position, true);
            }
        }
    }
}
