/*
 * Shows task photos, passed in as JSON through the launching intent, in a photo slider and lets
 * the user delete the current photo after a confirmation. Each confirmed deletion records the
 * photo's unique key and sets itemsChanged. When leaving with changes, the user is asked whether
 * to save. Only a save answer returns an OK result carrying the deleted keys as JSON. StartUp
 * depends on SetControlsAndEvents having found the slider first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Views;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Фото Задания
    /// </summary>
    [Activity(Label = "@string/AddNewTaskPhotoDetailActivity_Title", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class AddNewTaskPhotoDetailActivity : BaseActivity
    {
        private PhotoSliderView psvTaskPhotos;

        #region Keys

        /// <summary>
        /// Intent extra key under which the caller passes the photos as a JSON list of
        /// PhotoSliderItem.
        /// </summary>
        public const string PhotoListKey = "PhotoSliderActivityPhotoListKey";
        /// <summary>
        /// Result extra key for the JSON list of deleted photo keys.
        /// </summary>
        public const string DeletedPhotoListKey = "PhotoSliderActivityDeletedPhotoListKey";

        #endregion

        /// <summary>
        /// Becomes true after the first confirmed deletion and decides whether leaving asks to
        /// save.
        /// </summary>
        private bool itemsChanged = false;

        #region Properties

        /// <summary>
        /// Collects the UniqueKey of each deleted photo in deletion order, for SaveAndClose to
        /// return.
        /// </summary>
        private List<string> DeletedPhotoKeys { get; set; } = new List<string>();

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.PhotoSliderActivity);

            // Must run before StartUp, which uses the slider found here.
            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.ToolbarDeleteImageIconLayout;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.colorDarkPrimary;

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.BaseStaticMenu, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                //Удалить одну фотографию из списка
                case Resource.Id.menuBaseDelete:
                {
                    try
                    {
                        ControlUtils.ConfirmShow(this, Resource.String.COMMON_DeleteConfirmationQuestion, Resource.String.COMMON_Confirmation, () =>
                        {
                            // The key is read from the current item before it is removed. A null
                            // slide position falls back to index 0 through GetValueOrDefault.
                            DeletedPhotoKeys.Add(psvTaskPhotos.CurrentItem.UniqueKey);
                            psvTaskPhotos.PhotoAdapter.RemoveAt(psvTaskPhotos.CurrentSlidePosition.GetValueOrDefault());

                            itemsChanged = true;

                            // After the last photo is removed, leaving starts at once, and because
                            // itemsChanged is set the save question follows.
                            if (!psvTaskPhotos.PhotoAdapter.Items.Any())
                            {
                                OnBackPressed();
                            }
                        });
                    }
                    catch (Exception)
                    {
                        //ignored
                    }


                    break;
                }
                //Переход назад
                case Android.Resource.Id.Home:
                {
                    OnBackPressed();

                    break;
                }
            }

            // Returns true for every item, including ones not matched above.
            return true;
        }

        public override void OnBackPressed()
        {
            if (itemsChanged)
            {
                // Saving finishes with an OK result; declining goes back without setting a result
                // here.
                ControlUtils.ConfirmShow(this, Resource.String.COMMON_SaveUpdateQuestion, Resource.String.COMMON_Confirmation,
                    SaveAndClose, () => {
                        base.OnBackPressed();
                    });
            }
            else
            {
                base.OnBackPressed();
            }
        }

        #region Support

        private void SetControlsAndEvents()
        {
            psvTaskPhotos = FindViewById<PhotoSliderView>(Resource.Id.psvTaskPhotos);
        }

        private void StartUp()
        {
            psvTaskPhotos.Initialize();

            // The list is read only from the intent, not from the saved bundle.
            var taskPhotoList = Intent.GetStringExtra(PhotoListKey).FromJsonString<List<PhotoSliderItem>>();

            psvTaskPhotos.PhotoAdapter.AddRange(taskPhotoList);
        }

        /// <summary>
        /// Сохранить и закрыть экран
        /// </summary>
        private void SaveAndClose()
        {
            Intent data = new Intent();
            data.PutExtra(DeletedPhotoListKey, DeletedPhotoKeys.ToJsonString());

            // OK result with the deleted keys; with no deletions this is an empty JSON list.
            SetResult(Result.Ok, data);
            Finish();
        }

        #endregion
    }
}
