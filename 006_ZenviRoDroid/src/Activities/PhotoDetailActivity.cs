/*
 * Lets the user browse and delete photos of one photo type, then hands the deletions back to the
 * calling activity. StartUp reads the full photo list, the preview key and the starting type from
 * the intent, then fills the type spinner. The spinner's selection handler, not StartUp, loads the
 * slider with that type's photos. Removing a photo records its key, and back navigation returns
 * the keys and the selected type as a result, but only if something was removed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/PhotoDetailActivityActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class PhotoDetailActivity : BaseActivity
    {
        ZenviRo.Droid.ControlLibrary.TELREVIOSpinner spnPhotoType;
        TextView tvPhotoTime;
        PhotoSliderView psvPhotos;

        /// <summary>
        /// Intent keys. The first three are read in StartUp, and the first and last are also
        /// written into the result.
        /// </summary>
        public const string SelectedIdPhotoTypeKey = "PhotoDetailActivitySelectedIdPhotoTypeKey";
        public const string PreviewPhotoUniqueKey = "PhotoDetailActivityPreviewPhotoUniqueKey";
        public const string PhotoListKey = "PhotoDetailActivityPhotoListKey";
        public const string DeletedPhotoListKey = "PhotoDetailActivityDeletedPhotoListKey";

        /// <summary>
        /// Key of the photo to show first. The slider opens on it when it belongs to the selected
        /// type.
        /// </summary>
        string CurrentPhotoUniqueKey { get; set; }
        long? SelectedIdPhotoType { get; set; }

        /// <summary>
        /// The full list from the intent. Each spinner change filters it again, and removals do not
        /// change it.
        /// </summary>
        List<PhotoSliderItem> PhotoItems { get; set; }
        List<PhotoType> PhotoTypes { get; set; }
        GenericSpinnerAdapter<PhotoType> PhotoTypeAdapter { get; set; }
        /// <summary>
        /// Collects keys in removal order, without checking for duplicates, and is sent back as a
        /// string via ToJsonString.
        /// </summary>
        List<string> DeletedPhotoKeys { get; set; } = new List<string>();
        bool ItemsChanged { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(
                Resource.Layout.PhotoDetailActivity
                );

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.gallery_white;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.ColorPrimaryRed;

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.AddPhotoActivity, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// The Remove item deletes the photo on screen, and Home behaves like the back button. Both
        /// then still fall through to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.MenuItem_Remove)
            {
                try
                {
                    DeletedPhotoKeys.Add(psvPhotos.CurrentItem.UniqueKey);
                    // A null slide position is treated as 0. The key is recorded before removal so
                    // it names the photo that was on screen.
                    psvPhotos.PhotoAdapter.RemoveAt(psvPhotos.CurrentSlidePosition.GetValueOrDefault());
                    ItemsChanged = true;

                    // When the last photo of this type is removed, the screen closes through
                    // OnBackPressed, which returns the result.
                    if (!psvPhotos.PhotoAdapter.Items.Any())
                    {
                        OnBackPressed();
                    }
                }
                catch
                {
                    //NO OP
                }
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// With no removals, the back press is a plain cancel. Otherwise the caller gets Result.Ok
        /// with the deleted keys and the currently selected type id.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ItemsChanged)
            {
                Intent data = new Intent();
                data.PutExtra(DeletedPhotoListKey, DeletedPhotoKeys.ToJsonString());
                data.PutExtra(SelectedIdPhotoTypeKey, SelectedIdPhotoType.Value);

                SetResult(Result.Ok, data);
                Finish();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private void SetControlsAndEvents()
        {
            spnPhotoType = FindViewById<ZenviRo.Droid.ControlLibrary.TELREVIOSpinner>(Resource.Id.spnPhotoType);
            tvPhotoTime = FindViewById<TextView>(Resource.Id.tvPhotoTime);
            psvPhotos = FindViewById<PhotoSliderView>(Resource.Id.psvPhotos);

            psvPhotos.PageChanged += psvPhotos_PageChanged;
            spnPhotoType.ItemSelectedNew += spnPhotoType_ItemSelectedNew;
        }

        private void StartUp()
        {
            psvPhotos.Initialize(showFileName: true);

            string photoListJsonString = this.Intent.GetStringExtra(PhotoListKey);
            PhotoItems = photoListJsonString.FromJsonString<List<PhotoSliderItem>>();

            CurrentPhotoUniqueKey = this.Intent.GetStringExtra(PreviewPhotoUniqueKey);
            PhotoTypes = PhotoType.RetrieveAll();

            // When no type is passed in, the first type from RetrieveAll is used as the default.
            SelectedIdPhotoType = this.Intent.GetLongExtra(SelectedIdPhotoTypeKey, PhotoTypes.First().IdPhotoType.Value);

            // The spinner identifies each type by its id, with null treated as 0, and shows its
            // description text.
            PhotoTypeAdapter = new GenericSpinnerAdapter<PhotoType>(this, p => p.IdPhotoType.GetValueOrDefault(), p => p.DsPhotoType);
            PhotoTypeAdapter.Items.ReplaceAllExistingItems(PhotoTypes);
            PhotoTypeAdapter.ViewTextColor = Color.White;

            spnPhotoType.Adapter = PhotoTypeAdapter;
            // Selecting the type here is what leads the ItemSelectedNew handler to fill the
            // slider.
            spnPhotoType.SetSelectedId<PhotoType>(SelectedIdPhotoType);
        }

        /// <summary>
        /// Any time value other than Before shows the After label.
        /// </summary>
        private void SetPhotoTime(PhotoTimeTypes photoTimeType)
        {
            if (photoTimeType == PhotoTimeTypes.Before)
            {
                tvPhotoTime.Text = GetString(Resource.String.PhotoTimeTypes_Before);
            }
            else
            {
                tvPhotoTime.Text = GetString(Resource.String.PhotoTimeTypes_After);
            }
        }

        /// <summary>
        /// Rebuilds the slider for the chosen type. Photos are ordered Before first, then After,
        /// each group sorted by ItemIndex. Example: a type with After #0, Before #1 and Before #0
        /// gives Before #0, Before #1, After #0.
        /// </summary>
        private void spnPhotoType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            SelectedIdPhotoType = spnPhotoType.SelectedItem<PhotoType>()?.IdPhotoType;

            if (SelectedIdPhotoType.HasValue)
            {
                List<PhotoSliderItem> items = new List<PhotoSliderItem>();

                items.AddRange(PhotoItems
                    .Where(p => p.IdPhotoType.Equals(SelectedIdPhotoType) && p.PhotoTimeType == PhotoTimeTypes.Before)
                    .OrderBy(p => p.ItemIndex.Value)
                    .ToList());

                items.AddRange(PhotoItems
                    .Where(p => p.IdPhotoType.Equals(SelectedIdPhotoType) && p.PhotoTimeType == PhotoTimeTypes.After)
                    .OrderBy(p => p.ItemIndex.Value)
                    .ToList());

                psvPhotos.PhotoAdapter.Items = items;

                // Finds the preview photo in the filtered list. If it is absent, index is -1 and
                // the label takes the first item's time, or is blanked when the list is empty.
                int index = items.FindIndex(p => p.UniqueKey.Equals(CurrentPhotoUniqueKey));

                if (index == -1)
                {
                    if (items.Any())
                    {
                        SetPhotoTime(items.First().PhotoTimeType);
                    }
                    else
                    {
                        tvPhotoTime.Text = string.Empty;
                    }
                }
                else
                {
                    SetPhotoTime(items[index].PhotoTimeType);
                }

                // Assigned even when index is -1, so the slider receives -1 whenever the preview
                // photo is not of this type.
                psvPhotos.CurrentSlidePosition = index;
            }
        }

        /// <summary>
        /// Keeps the Before/After label in step with the photo the user swipes to.
        /// </summary>
        private void psvPhotos_PageChanged(object sender, PhotoSliderItem e)
        {
            SetPhotoTime(e.PhotoTimeType);
        }
    }
}
