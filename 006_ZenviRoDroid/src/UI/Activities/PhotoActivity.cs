/*
 * Screen for taking and reviewing "before" and "after" photos for one customer and visit, grouped
 * by a photo type picked in a spinner. OnCreate reads the ids from the intent, binds the views,
 * then StartUp loads the stored photo activity and its detail rows and fills the spinner. New
 * camera shots are appended to PdaPhotoActivity.PhotoActivityDetails and to the matching slider
 * adapter. Deletions reported by the detail screen either remove rows or mark them invalid. That
 * detail list is the shared state read by the sliders, counters, back-press check and Save, and
 * ItemIndex keeps every row numbered from 0 in display order. Save checks the valid before and
 * after counts against MinPhoto and MaxPhoto, then writes through PhotoActivityManager.
 */
#region USING DIRECTIVES
using System;
using System.Linq;
using System.Collections.Generic;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Support.V7.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.UI.Root;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Diagnostics.UnexpectedResults;
using ZenviRo.Droid.Library.Transfer;
using PDA;
#endregion

namespace ZenviRo.Droid.UI.Activities
{
    [Activity(Label = "@string/PhotoActivity_Title",
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PhotoActivity : ZenviRo.Droid.Activities.BaseActivity
    {
        #region FIELDS
        /// <summary>
        /// Intent extra keys the caller uses to pass the customer and visit ids; OnCreate reads
        /// both with a default of 0.
        /// </summary>
        public const string IdCustomerLongKey = "PhotoActivityIdCustomerLongKey";
        public const string IdVisitLongKey = "PhotoActivityIdVisitLongKey";

        #region CONTROLS
        private TELREVIOSpinner spnPhotoType;
        private TextView tvBeforeNumberOfPhotos;
        private TextView tvAfterNumberOfPhotos;
        private ImageView imgBeforeTakePhoto;
        private ImageView imgAfterTakePhoto;
        private RecyclerView rcvBeforePhotos;
        private RecyclerView rcvAfterPhotos;
        private Button btnBefore;
        private Button btnAfter;
        #endregion

        /// <summary>
        /// Each code is drawn from GlobalEvents.GetNextRequestCode when the activity is
        /// constructed; OnActivityResult reacts only to PhotoDetailRequestCode.
        /// </summary>
        public int CameraRequestCode = GlobalEvents.GetNextRequestCode();
        public int PhotoDetailRequestCode = GlobalEvents.GetNextRequestCode();
        #endregion

        #region PROPERTIES
        private long? IdCustomer { get; set; }
        private long? IdVisit { get; set; }

        private PDA.PhotoActivity PdaPhotoActivity { get; set; }
        private GenericSpinnerAdapter<PhotoType> PhotoTypeAdapter { get; set; }
        /// <summary>
        /// Id of the spinner's current selection, or null when nothing is selected; it filters both
        /// sliders and decides whether the take-photo buttons are enabled.
        /// </summary>
        private long? IdPhotoType { get; set; }
        /// <summary>
        /// Set by the button and item-click handlers before TakePhoto; AddPhoto reads it when the
        /// camera result arrives to choose the adapter and the before/after flags.
        /// </summary>
        private PhotoTimeTypes SelectedPhotoTimeType { get; set; }
        private PhotoAdapter PhotoAdapterBefore { get; set; }
        private PhotoAdapter PhotoAdapterAfter { get; set; }

        private List<PhotoType> PhotoTypes { get; set; }
        /// <summary>
        /// Allowed range of valid photos per side, filled in StartUp from the user's settings and
        /// used by the counter colours and by Save.
        /// </summary>
        private long MinPhoto { get; set; }
        private long MaxPhoto { get; set; }
        #endregion

        #region EVENTS
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Photo);

            // GetLongExtra returns 0 for a missing key, so these properties hold 0 rather than
            // null when the caller omits an id.
            IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
            IdVisit = Intent.GetLongExtra(IdVisitLongKey, 0);

            // Views and adapters must exist before StartUp assigns the spinner adapter and
            // selection, because the selection handler rebuilds sliders and counters with them.
            SetControlsAndEvents();

            StartUp();
        }

        public override void OnBackPressed()
        {
            // Asks for confirmation only when a valid row has no stored detail id, meaning a photo
            // taken on this screen is not yet saved; stored rows marked deleted do not trigger the
            // prompt.
            if (PdaPhotoActivity.PhotoActivityDetails.Any(d => d.Valid && !d.IdPhotoActivityDetail.HasValue))
            {
                ControlUtils.ConfirmShow(this,
                                         Resource.String.PhotoDetailActivity_BackConfirm,
                                         Resource.String.Route_DownloadText,
                                         () => base.OnBackPressed());
            }
            else
                base.OnBackPressed();
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get { return Resource.Style.ToolbarSubTitleTextAppearance; }
        }

        public override int? ToolbarIconResourceId
        {
            get { return Resource.Mipmap.toolbar_sms_icon; }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get { return Resource.Color.colorBlueDark; }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.Activity_Right_Menu_Save, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Save runs its own checks and messages; the call to base still follows for every
                // item.
                case Resource.Id.miSave:
                    Save();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Results with any other request code get only the base handling.
            if (requestCode.Equals(PhotoDetailRequestCode))
                if (resultCode == Result.Ok && data.HasExtra("PhotoDetailActivityDeletedPhotoListKey"))
                {
                    // The detail screen returns the unique keys of the photos removed there as a
                    // JSON string list.
                    DeletePhotos(data.GetStringExtra("PhotoDetailActivityDeletedPhotoListKey")?.FromJsonString<List<string>>());

                    // The detail screen may end on a different photo type. If the same type is
                    // still selected, both sliders are rebuilt here so the deletions leave the
                    // view. Otherwise the spinner is moved to the returned type.
                    long? idPhotoType = data.GetLongExtra("PhotoDetailActivitySelectedIdPhotoTypeKey", 0);

                    if (spnPhotoType.SelectedItem<PhotoType>().IdPhotoType.Equals(idPhotoType))
                    {
                        PrepareBeforePhotoSlider();
                        PrepareAfterPhotoSlider();
                    }
                    else
                        spnPhotoType.SetSelectedId<PhotoType>(idPhotoType);
                }
        }
        #endregion

        #region METHODS
        private void SetControlsAndEvents()
        {
            spnPhotoType = FindViewById<TELREVIOSpinner>(Resource.Id.spnPhotoType);
            tvBeforeNumberOfPhotos = FindViewById<TextView>(Resource.Id.tvBeforeNumberOfPhotos);
            tvAfterNumberOfPhotos = FindViewById<TextView>(Resource.Id.tvAfterNumberOfPhotos);
            imgBeforeTakePhoto = FindViewById<ImageView>(Resource.Id.imgBeforeTakePhoto);
            imgAfterTakePhoto = FindViewById<ImageView>(Resource.Id.imgAfterTakePhoto);
            rcvBeforePhotos = FindViewById<RecyclerView>(Resource.Id.rcvBeforePhotos);
            rcvAfterPhotos = FindViewById<RecyclerView>(Resource.Id.rcvAfterPhotos);
            btnBefore = FindViewById<Button>(Resource.Id.btnBefore);
            btnAfter = FindViewById<Button>(Resource.Id.btnAfter);

            spnPhotoType.ItemSelectedNew += spnPhotoType_ItemSelectedNew;
            btnBefore.Click += btnBefore_Click;
            btnAfter.Click += btnAfter_Click;

            // Buttons stay unclickable until the spinner handler finds a photo type id and
            // ButtonSetEnable turns them on.
            btnBefore.Clickable = false;
            btnAfter.Clickable = false;

            // The adapters are created here but attached to their RecyclerViews only at the end of
            // StartUp.
            PhotoAdapterBefore = new PhotoAdapter();
            PhotoAdapterBefore.ItemClick += PhotoAdapterBefore_ItemClick;

            PhotoAdapterAfter = new PhotoAdapter();
            PhotoAdapterAfter.ItemClick += PhotoAdapterAfter_ItemClick;
        }

        private void StartUp()
        {
            // Defaults: with neither setting, Min is 1 and Max is 2; with MtMinPhoto 3 and no max,
            // Max becomes 4.
            MinPhoto = Global.User.MtMinPhoto ?? 1;
            MaxPhoto = Global.User.MtMaxPhoto ?? (MinPhoto + 1);

            PdaPhotoActivity = PDA.PhotoActivity.RetrieveByIdCustomerAndVisit(IdCustomer, IdVisit);

            // Gives loaded rows indexes 0, 1, 2, and so on, in stored-id order, with rows lacking
            // an id sorted as 0. For example, ids 7, 3 and null get indexes 2, 1 and 0.
            int i = 0;
            foreach (var row in PdaPhotoActivity.PhotoActivityDetails.OrderBy(d => d.IdPhotoActivityDetail ?? 0))
            {
                row.ItemIndex = i;
                i++;
            }

            PhotoTypes = PhotoType.RetrieveAll();

            // The id selector maps a null IdPhotoType to 0 so the spinner always has a long key.
            PhotoTypeAdapter = new GenericSpinnerAdapter<PhotoType>(this,
                                                                    r => r.IdPhotoType ?? 0,
                                                                    r => r.DsPhotoType,
                                                                    GetString(Resource.String.PhotoActivity_SelectPhotoType));
            PhotoTypeAdapter.Items.ReplaceAllExistingItems(PhotoTypes, true);
            spnPhotoType.Adapter = PhotoTypeAdapter;

            // The first type flagged as default is preselected. Without one, IdPhotoType stays
            // null until the user picks a type.
            if (PhotoTypes.Any(pt => pt.FlDefault))
                spnPhotoType.SetSelectedId<PhotoType>(PhotoTypes.First(pt => pt.FlDefault).IdPhotoType);

            rcvBeforePhotos.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvBeforePhotos.SetAdapter(PhotoAdapterBefore);

            rcvAfterPhotos.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvAfterPhotos.SetAdapter(PhotoAdapterAfter);
        }

        private void TakePhoto()
        {
            // Uses the user's quality setting; a missing width or height falls back to the
            // PhotoQuality defaults before the cast to int.
            PhotoQuality photoQuality = PhotoQuality.GetInstance(Global.User.IdPhotoQuality);

            PhotoManager photoManager = new PhotoManager(this,
                                                       photoResult =>
                                                       {
                                                           // Only a successful capture is added; any other
                                                           // result code leaves the list and the sliders
                                                           // unchanged.
                                                           if (photoResult.ResultCode == Result.Ok)
                                                               AddPhoto(photoResult.FilePath, photoResult.UniqueKey);
                                                       },
                                                       (int)(photoQuality.MtWidth ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH),
                                                       (int)(photoQuality.MtHeight ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));

            photoManager.TakePhoto(TransferPhotoTypes.PHOTO);
        }

        private void AddPhoto(string filePath, string uniqueKey)
        {
            // The new item goes straight into the current side's adapter instead of rebuilding the
            // slider.
            PhotoSliderItem photoSliderItem = new PhotoSliderItem { PhotoPath = filePath, UniqueKey = uniqueKey };

            if (SelectedPhotoTimeType == PhotoTimeTypes.BEFORE)
                PhotoAdapterBefore.Add(photoSliderItem);
            else
                PhotoAdapterAfter.Add(photoSliderItem);

            // The new row has no IdPhotoActivityDetail, which marks it as unsaved for
            // OnBackPressed and DeletePhotos. Its ItemIndex equals the current count, so with 5
            // rows (indexes 0 to 4) it gets 5 and sorts last.
            PhotoActivityDetail row = PhotoActivityDetail.GetInstance(null);
            row.IdPhotoType = IdPhotoType;
            row.FlBefore = SelectedPhotoTimeType == PhotoTimeTypes.BEFORE;
            row.FlAfter = !row.FlBefore;
            row.Valid = true;
            row.VrFlSent = false;
            row.DsUniqueKey = uniqueKey;
            row.ItemIndex = PdaPhotoActivity.PhotoActivityDetails.Count;

            PdaPhotoActivity.PhotoActivityDetails.Add(row);

            SetNumberOfPhotos(SelectedPhotoTimeType == PhotoTimeTypes.BEFORE);
        }

        private void DeletePhotos(List<string> deletedPhotoUniqueKeys)
        {
            foreach (string deletedPhotoUniqueKey in deletedPhotoUniqueKeys)
            {
                // Stored rows (with a detail id) are only marked invalid and flagged as unsent, so
                // the change can still be recorded. Rows taken on this screen have nothing stored
                // yet and are dropped from the list.
                int index = PdaPhotoActivity.PhotoActivityDetails.FindIndex(d => d.DsUniqueKey.Equals(deletedPhotoUniqueKey));
                if (PdaPhotoActivity.PhotoActivityDetails[index].IdPhotoActivityDetail.HasValue)
                {
                    PdaPhotoActivity.PhotoActivityDetails[index].Valid = false;
                    PdaPhotoActivity.PhotoActivityDetails[index].VrFlSent = false;
                }
                else
                    PdaPhotoActivity.PhotoActivityDetails.RemoveAt(index);
            }

            // Renumbers the rows that remain, including invalid ones, to close gaps left by
            // removals. Indexes 0, 1, 2, 3 with row 1 removed become 0, 1, 2.
            int i = 0;
            foreach (var row in PdaPhotoActivity.PhotoActivityDetails.OrderBy(d => d.ItemIndex))
            {
                row.ItemIndex = i;
                i++;
            }
        }

        /// <summary>
        /// Shows only valid before-rows of the selected type in ItemIndex order and replaces the
        /// adapter's items wholesale. The counter is refreshed afterwards because it reads these
        /// items to decide on the empty icon.
        /// </summary>
        private void PrepareBeforePhotoSlider()
        {
            List<PhotoSliderItem> photoSliderItems = new List<PhotoSliderItem>();

            foreach (var row in PdaPhotoActivity.PhotoActivityDetails
                                .Where(d => d.Valid && d.FlBefore && d.IdPhotoType.Equals(IdPhotoType))
                                .OrderBy(d => d.ItemIndex ?? 0))
            {
                photoSliderItems.Add(new PhotoSliderItem
                {
                    PhotoId = row.IdPhotoActivityDetail,
                    PhotoPath = row.GetFilePath,
                    UniqueKey = row.DsUniqueKey
                });
            }

            PhotoAdapterBefore.Items = photoSliderItems;

            SetNumberOfPhotos(true);
        }

        /// <summary>
        /// Mirror of PrepareBeforePhotoSlider for after-rows, using FlAfter and the after adapter
        /// and counter.
        /// </summary>
        private void PrepareAfterPhotoSlider()
        {
            List<PhotoSliderItem> photoSliderItems = new List<PhotoSliderItem>();

            foreach (var row in PdaPhotoActivity.PhotoActivityDetails
                                .Where(d => d.Valid && d.FlAfter && d.IdPhotoType.Equals(IdPhotoType))
                                .OrderBy(d => d.ItemIndex ?? 0))
            {
                photoSliderItems.Add(new PhotoSliderItem
                {
                    PhotoId = row.IdPhotoActivityDetail,
                    PhotoPath = row.GetFilePath,
                    UniqueKey = row.DsUniqueKey
                });
            }

            PhotoAdapterAfter.Items = photoSliderItems;

            SetNumberOfPhotos(false);
        }

        /// <summary>
        /// The count covers valid rows of every photo type, while the empty icon depends only on
        /// the current type's slider. For example, with 2 before-photos of type A and type B
        /// selected, the text shows 2 but the icon stays visible.
        /// </summary>
        private void SetNumberOfPhotos(bool flBefore)
        {
            if (flBefore)
            {
                int count = PdaPhotoActivity.PhotoActivityDetails.Count(d => d.Valid && d.FlBefore);
                tvBeforeNumberOfPhotos.Text = GetString(Resource.String.PhotoActivity_NumberOfUploadedPhotos).With(count);
                SetTextViewBackgroundColorForCount(tvBeforeNumberOfPhotos, imgBeforeTakePhoto, count, PhotoAdapterBefore.Items.Any());
            }
            else
            {
                int count = PdaPhotoActivity.PhotoActivityDetails.Count(d => d.Valid && d.FlAfter);
                tvAfterNumberOfPhotos.Text = GetString(Resource.String.PhotoActivity_NumberOfUploadedPhotos).With(count);
                SetTextViewBackgroundColorForCount(tvAfterNumberOfPhotos, imgAfterTakePhoto, count, PhotoAdapterAfter.Items.Any());
            }
        }

        /// <summary>
        /// Background by range, with Min 1 and Max 2: a count of 0 gets the important underline, 1
        /// or 2 gets ok, and 3 gets fail.
        /// </summary>
        private void SetTextViewBackgroundColorForCount(TextView textView, ImageView imgNoPhoto, long count, bool hideEmptyIcon)
        {
            if (count < MinPhoto)
                textView.SetBackgroundResource(Resource.Drawable.custom_underline_important);
            else if (count > MaxPhoto)
                textView.SetBackgroundResource(Resource.Drawable.custom_underline_fail);
            else
                textView.SetBackgroundResource(Resource.Drawable.custom_underline_ok);

            // hideEmptyIcon is true when the slider has items, so the empty-state image shows only
            // for an empty slider.
            if (hideEmptyIcon)
                imgNoPhoto.Visibility = ViewStates.Gone;
            else
                imgNoPhoto.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Sends the selected type, the tapped photo's key and every valid row of all types and
        /// both sides, each with its type, side and index, serialized as JSON. The detail screen
        /// reports back through OnActivityResult.
        /// </summary>
        private void OpenPhotoDetailActivity(string uniqueKey)
        {
            Intent intent = new Intent(this, typeof(ZenviRo.Droid.Activities.PhotoDetailActivity));
            intent.PutExtra("PhotoDetailActivitySelectedIdPhotoTypeKey", IdPhotoType.Value);
            intent.PutExtra("PhotoDetailActivityPreviewPhotoUniqueKey", uniqueKey);

            List<PhotoSliderItem> photoSliderItems = new List<PhotoSliderItem>();

            foreach (var row in PdaPhotoActivity.PhotoActivityDetails.Where(d => d.Valid))
            {
                photoSliderItems.Add(new PhotoSliderItem
                {
                    PhotoId = row.IdPhotoActivityDetail,
                    PhotoPath = row.GetFilePath,
                    UniqueKey = row.DsUniqueKey,
                    IdPhotoType = row.IdPhotoType,
                    PhotoTimeType = row.FlBefore ? PhotoTimeTypes.BEFORE : PhotoTimeTypes.AFTER,
                    ItemIndex = row.ItemIndex
                });
            }

            intent.PutExtra("PhotoDetailActivityPhotoListKey", photoSliderItems.ToJsonString());
            this.StartActivityForResult(intent, PhotoDetailRequestCode);
        }

        private void ButtonSetEnable(Button button)
        {
            // Without a photo type the button is dimmed to half opacity and stops taking clicks.
            button.Alpha = IdPhotoType.HasValue ? 1f : 0.5f;
            button.Clickable = IdPhotoType.HasValue;
        }

        private void Save()
        {
            try
            {
                // Validation order: at least one valid before-photo, then the before count within
                // MinPhoto..MaxPhoto, then the after count in the same range only when there are
                // any. Counts span all photo types. With Min 1 and Max 2, before 2 and after 0
                // passes, while before 2 and after 3 fails on the after check.
                if (!PdaPhotoActivity.PhotoActivityDetails.Any(p => p.Valid && p.FlBefore))
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.Photo_NoPhotosBeforeError), Resource.String.Error_Title);
                    return;
                }

                int countBefore = PdaPhotoActivity.PhotoActivityDetails.Count(p => p.Valid && p.FlBefore);
                int countAfter = PdaPhotoActivity.PhotoActivityDetails.Count(p => p.Valid && p.FlAfter);

                if (countBefore < MinPhoto || countBefore > MaxPhoto)
                {
                    ControlUtils.NotificationShow(this, GetString(Resource.String.Photo_NumberOfPhotosRangeBeforeError).With(MinPhoto, MaxPhoto), Resource.String.Error_Title);
                    return;
                }

                if (countAfter > 0)
                {
                    if (countAfter < MinPhoto || countAfter > MaxPhoto)
                    {
                        ControlUtils.NotificationShow(this, GetString(Resource.String.Photo_NumberOfPhotosRangeAfterError).With(MinPhoto, MaxPhoto), Resource.String.Error_Title);
                        return;
                    }
                }

                // The object saved comes from GetCopy and carries the screen's customer and visit
                // ids, with VrFlSent reset to false.
                PDA.PhotoActivity pda = PdaPhotoActivity.GetCopy();
                pda.IdCustomer = IdCustomer;
                pda.IdVisit = IdVisit;
                pda.VrFlSent = false;

                if (PhotoActivityManager.PhotoActivitySave(pda))
                {
                    // After a successful save the confirmation's callback sets Result.Ok and
                    // closes the screen.
                    ControlUtils.NotificationShow(this,
                                                Resources.GetString(Resource.String.Photo_Saved),
                                                Resource.String.Route_DownloadText,
                        () =>
                        {
                            SetResult(Result.Ok);
                            Finish();
                        });
                }
                else
                    ControlUtils.NotificationShow(this, ((CyrivexDbObject)pda).GetErrorText(), Resource.String.Error_LocalDatabase);
            }
            catch (Exception ex)
            {
                // Any exception raised during validation or saving is shown as a local-database
                // error instead of propagating.
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.Error_LocalDatabase);
            }
        }
        #endregion
        #region EVENT HANDLERS
        void spnPhotoType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The null-conditional gives a null id when the spinner has no selected item, which
            // disables both buttons.
            IdPhotoType = spnPhotoType.SelectedItem<PhotoType>()?.IdPhotoType;

            ButtonSetEnable(btnBefore);
            ButtonSetEnable(btnAfter);

            // Both sliders filter on IdPhotoType, so both are rebuilt on every selection change.
            PrepareBeforePhotoSlider();
            PrepareAfterPhotoSlider();
        }

        void PhotoAdapterBefore_ItemClick(object sender, PhotoSliderItem e)
        {
            // Records the tapped photo's side, then opens the detail screen positioned on its
            // unique key.
            SelectedPhotoTimeType = PhotoTimeTypes.BEFORE;
            OpenPhotoDetailActivity(e.UniqueKey);
        }

        void PhotoAdapterAfter_ItemClick(object sender, PhotoSliderItem e)
        {
            SelectedPhotoTimeType = PhotoTimeTypes.AFTER;
            OpenPhotoDetailActivity(e.UniqueKey);
        }

        void btnBefore_Click(object sender, EventArgs e)
        {
            // The side must be set before TakePhoto because AddPhoto reads it when the camera
            // result arrives.
            SelectedPhotoTimeType = PhotoTimeTypes.BEFORE;
            TakePhoto();
        }

        void btnAfter_Click(object sender, EventArgs e)
        {
            // Same as btnBefore_Click, but new photos are recorded as after-photos.
            SelectedPhotoTimeType = PhotoTimeTypes.AFTER;
            TakePhoto();
        }
        #endregion

    }
}
