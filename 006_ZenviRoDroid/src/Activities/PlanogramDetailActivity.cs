/*
 * Shows one planogram's reference images in a top slider. For the image on screen, the user sets a
 * tri-state approval and attaches photos, then saves or postpones the whole result. OnCreate binds
 * the views, then StartUp reads ids from the intent, loads the planogram and builds the result
 * object before filling both sliders. ResultAepPlanogram holds one detail record per planogram
 * detail. CurrentResultAepPlanogramDetail points at the record for the visible page and is swapped
 * on each page change, so checkbox and photo edits land on that record. Save checks the result
 * against the mandatory flags and persists a copy.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI.Root;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using SUR;
using Result = Android.App.Result;

namespace ZenviRo.Droid.Activities
{
    [Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "@string/PlanogramDetailActivity_Title")]
    public class PlanogramDetailActivity : BaseActivity
    {
        #region Private Fields

        /// <summary>
        /// Used for both ends of the validity range; a missing date leaves its side of the " - "
        /// text empty.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// Request code the list activity uses to start this screen; that list refreshes only when
        /// the result comes back Ok.
        /// </summary>
        public static readonly int PLANOGRAM_DETAIL_RESULT = 1000;

        private TextView tvPlanogramNameTitle;
        private TextView tvPlanogramName;
        private TextView tvPlanogramStartEndDate;
        private TextView tvPlanogramFileName;

        private PhotoSliderView psvPlanogramPhotos;

        private TriStateCheckBox cbState;

        private RecyclerView rcvPlanogramPhotos;

        private Button btnPlanogramDetailPostpone;
        private Button btnPlanogramDetailSave;

        #endregion Private Fields

        #region Public Fields

        /// <summary>
        /// Intent extra keys; each is read with GetLongExtra defaulting to 0, so a missing extra
        /// becomes id 0 rather than null.
        /// </summary>
        public const string IdAepPlanogramLongKey = "PlanogramDetailActivityIdAepPlanogramLongKey";

        public const string IdCustomerLongKey = "PlanogramDetailActivityIdCustomerLongKey";

        public const string IdVisitLongKey = "PlanogramDetailActivityIdVisitLongKey";

        /// <summary>
        /// Taken per instance when the activity is constructed; OnActivityResult handles the photo
        /// viewer's result only when the returned code matches it.
        /// </summary>
        public int PhotoDetailRequestCode = GlobalEvents.GetNextRequestCode();

        #endregion Public Fields

        #region Private Properties

        /// <summary>
        /// Adapter for the horizontal list of result photos of the current detail; it opens the
        /// photo viewer on item click and takes a new photo on the add button.
        /// </summary>
        private AddNewTaskPhotosListAdapter PhotoAdapter { get; set; }

        private AepPlanogram AepPlanogram { get; set; }

        private ResultAepPlanogram ResultAepPlanogram { get; set; }

        private long? IdCustomer { get; set; }

        private long? IdVisit { get; set; }

        /// <summary>
        /// Id of the planogram detail whose image is on screen; starts at the first detail and
        /// follows PageChanged.
        /// </summary>
        private long? CurrentIdAepPlanogramDetail { get; set; }

        /// <summary>
        /// Result record for CurrentIdAepPlanogramDetail, reset by PrepareResultPhotoSlider; the
        /// checkbox handler, AddPhoto and DeletePhotos all write through it.
        /// </summary>
        private ResultAepPlanogramDetail CurrentResultAepPlanogramDetail { get; set; }

        #endregion Private Properties

        #region Protected Methods

        /// <summary>
        /// Order matters: views must be found before StartUp, which fills them.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.act_planogram_detail);

            SetControlsAndEvents();

            StartUp();
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_done_white_36dp;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.colorAccentGreen;
            }
        }

        /// <summary>
        /// Forces a garbage collection each time the activity stops.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            GC.Collect();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only the photo viewer's result with Ok and a deleted-keys extra is handled; the
            // extra is a JSON list of photo unique keys.
            if (requestCode.Equals(PhotoDetailRequestCode) && resultCode == Result.Ok && data.HasExtra(PhotoSliderActivity.DeletedPhotoListKey))
            {
                string deletedPhotoKeys = data.GetStringExtra(PhotoSliderActivity.DeletedPhotoListKey);
                DeletePhotos(deletedPhotoKeys != null ? deletedPhotoKeys.FromJsonString<List<string>>() : null);
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Finds the views and subscribes the handlers; the result photo list scrolls horizontally.
        /// </summary>
        private void SetControlsAndEvents()
        {
            tvPlanogramFileName = FindViewById<TextView>(Resource.Id.act_planogramdetail_tv_planogramfilename);
            tvPlanogramName = FindViewById<TextView>(Resource.Id.act_planogramdetail_tv_planogramname);
            tvPlanogramNameTitle = FindViewById<TextView>(Resource.Id.act_planogramdetail_tv_planogramnametitle);
            tvPlanogramStartEndDate = FindViewById<TextView>(Resource.Id.act_planogramdetail_tv_startenddate);

            psvPlanogramPhotos = FindViewById<PhotoSliderView>(Resource.Id.act_planogramdetail_psv_photos);

            cbState = FindViewById<TriStateCheckBox>(Resource.Id.act_planogramdetail_cb_state);

            rcvPlanogramPhotos = FindViewById<RecyclerView>(Resource.Id.act_planogramdetail_rcv_results);
            rcvPlanogramPhotos.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));

            btnPlanogramDetailPostpone = FindViewById<Button>(Resource.Id.act_planogramdetail_btn_postpone);
            btnPlanogramDetailSave = FindViewById<Button>(Resource.Id.act_planogramdetail_btn_save);

            PhotoAdapter = new AddNewTaskPhotosListAdapter(true);
            rcvPlanogramPhotos.SetAdapter(PhotoAdapter);
            PhotoAdapter.ItemClick += PhotoAdapter_ItemClick;
            PhotoAdapter.AddButtonClick += PhotoAdapter_AddButtonClick;

            btnPlanogramDetailPostpone.Click += BtnPlanogramDetailPostpone_Click;
            btnPlanogramDetailSave.Click += BtnPlanogramDetailSave_Click;
            cbState.StateChange += CbState_StateChange;
        }

        /// <summary>
        /// Builds the result data before the sliders because PrepareResultPhotoSlider looks up
        /// records in ResultAepPlanogram. The planogram must have at least one detail, since
        /// First() picks the starting page and its caption.
        /// </summary>
        private void StartUp()
        {
            IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
            IdVisit = Intent.GetLongExtra(IdVisitLongKey, 0);

            AepPlanogram = AepPlanogram.GetInstance(Intent.GetLongExtra(IdAepPlanogramLongKey, 0));
            CurrentIdAepPlanogramDetail = AepPlanogram.AepPlanogramDetails.First().IdAepPlanogramDetail;

            // With an Aep attached, the title switches to the report-name string and the Aep's
            // description is shown; otherwise the planogram's own description appears under the
            // default title.
            if (AepPlanogram.IdAep != null)
            {
                tvPlanogramNameTitle.Text = GetString(Resource.String.PlanogramListActivity_ReportName);
                tvPlanogramName.Text = AepPlanogram.Aep.DsAep;
            }
            else
            {
                tvPlanogramName.Text = AepPlanogram.DsAepPlanogram;
            }

            tvPlanogramStartEndDate.Text = $"{AepPlanogram.DtStart?.ToString(DATE_FORMAT)} - {AepPlanogram.DtEnd?.ToString(DATE_FORMAT)}";
            psvPlanogramPhotos.Initialize(false, false, false, true, true);
            // Subscribed before PreparePhotoSlider fills the slider.
            psvPlanogramPhotos.PageChanged += PsvPlanogramPhotos_PageChanged;
            tvPlanogramFileName.Text = AepPlanogram.AepPlanogramDetails.First().DsDescription;

            PrepareResultAepPlanogram();
            PreparePhotoSlider();
            PrepareResultPhotoSlider();
        }

        /// <summary>
        /// onGoing true is the postpone path: it skips both mandatory checks and is saved with
        /// VrFlOngoing set. In every check only records that are Valid and not yet sent count.
        /// </summary>
        private void Save(bool onGoing = false)
        {
            // Проверяем есть ли пустые ответы или нет
            // если нет выходим
            if (AepPlanogram.FlMandatoryAnswer == false && AepPlanogram.FlMandatoryPhotoAnswer == false)
            {
                // Nothing pending means no unsent answer (FlApproved set) and no unsent valid
                // photo on any detail; the screen then closes as Canceled, so the list is not
                // refreshed. This shortcut runs only when neither mandatory flag is true.
                if (
                    !ResultAepPlanogram.ResultAepPlanogramDetails.Any(
                            d => d.Valid && !d.VrFlSent && d.FlApproved != null)
                    && !ResultAepPlanogram.ResultAepPlanogramDetails.Any(
                            d => d.Valid && !d.VrFlSent && d.ResultAepPlanogramDetailPhotos.Any(p => p.Valid && !p.VrFlSent))
                )
                {
                    SetResult(Result.Canceled);
                    Finish();
                    return;
                }
            }

            // Проверяем поля на обязательные и если меня обязательное, но не сохраняем, выдаем предупреждение
            if (AepPlanogram.FlMandatoryAnswer == true)
            {
                // For example, with three details and one still at FlApproved null, a normal save
                // stops at a toast, while postponing goes through.
                var resultAepPlanogramDetail = ResultAepPlanogram
                    .ResultAepPlanogramDetails
                    .FirstOrDefault(d => d.Valid && !d.VrFlSent && d.FlApproved == null
                    );

                if (resultAepPlanogramDetail != null && onGoing == false)
                {
                    ControlUtils.ShowToast(this, GetString(Resource.String.InquiryTaskActivity_CheckFillAllAnswers_ErrorMessage));
                    return;
                }
            }

            // Проверяем поля на обязательные и если меня обязательное, но не сохраняем, выдаем предупреждение
            if (AepPlanogram.FlMandatoryPhotoAnswer == true)
            {
                // A detail counts as incomplete when none of its photos is valid and unsent, so a
                // detail whose only photos were deleted, and so flagged invalid, also blocks the
                // save.
                var resultAepPlanogramDetail = ResultAepPlanogram
                    .ResultAepPlanogramDetails
                    .FirstOrDefault(d => d.Valid && !d.VrFlSent && !d.ResultAepPlanogramDetailPhotos.Any(p => p.Valid && !p.VrFlSent)
                    );

                if (resultAepPlanogramDetail != null && onGoing == false)
                {
                    ControlUtils.ShowToast(this, GetString(Resource.String.InquiryTaskActivity_CheckFillAllFotos_ErrorMessage));
                    return;
                }
            }

            try
            {
                // Stamps the time and the ids of planogram, customer and visit onto the result
                // before it is copied.
                ResultAepPlanogram.DtResult = DateTime.Now;
                ResultAepPlanogram.IdAep = AepPlanogram.IdAep;
                ResultAepPlanogram.IdAepPlanogram = AepPlanogram.IdAepPlanogram;
                ResultAepPlanogram.IdCustomer = IdCustomer;
                ResultAepPlanogram.IdVisit = IdVisit;
                ResultAepPlanogram.VrFlOngoing = onGoing;

                // The manager receives a copy, so failures are read from that copy's error text
                // rather than from ResultAepPlanogram.
                var copyOfResultAepPlanogram = ResultAepPlanogram.GetCopy();

                if (ResultAepPlanogramManager.SaveResultAepPlanogram(copyOfResultAepPlanogram))
                {
                    // Result Ok and Finish run in the notification callback, after the message is
                    // shown.
                    ControlUtils.NotificationShow(this, onGoing ? Resource.String.InquiryTaskActivtiy_Ongoing_UI_Message : Resource.String.InquiryTaskActivtiy_Save_UI_Message, Resource.Color.colorAccentGreen, new Action(() =>
                    {
                        SetResult(Result.Ok);
                        Finish();
                    }
                    ));
                }
                else
                {
                    ControlUtils.NotificationShow(this, copyOfResultAepPlanogram.GetErrorText(), Resource.Color.colorAccentRed);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.Message, Resource.Color.colorAccentRed);
            }
        }

        /// <summary>
        /// Photos that already have a stored id stay in the list, flagged invalid and unsent, so the
        /// deletion is sent with the result; photos never stored are simply removed.
        /// </summary>
        private void DeletePhotos(List<string> deletedPhotoUniqueKeys)
        {
            // Each key is matched to a photo of the current detail by DsUniqueKey.
            foreach (var deletedPhotoUniqueKey in deletedPhotoUniqueKeys)
            {
                var index = CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos.FindIndex(tp => tp.DsUniqueKey.Equals(deletedPhotoUniqueKey));
                if (CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos[index].IdResultAepPlanogramDetailPhoto != null)
                {
                    CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos[index].Valid = false;
                    CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos[index].VrFlSent = false;
                }
                else
                {
                    CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos.RemoveAt(index);
                }
            }

            // The rebuild lists only Valid photos, so photos flagged here drop out of view while
            // staying in the result.
            PrepareResultPhotoSlider();
        }

        /// <summary>
        /// Adds the new photo both to the visible adapter and to the current detail's result. The
        /// record is created with a null id, so a later delete removes it from the list outright.
        /// </summary>
        private void AddPhoto(string filePath, string uniqueKey)
        {
            PhotoSliderItem photoItem = new PhotoSliderItem
            {
                PhotoPath = filePath,
                UniqueKey = uniqueKey
            };

            PhotoAdapter.Add(photoItem);

            var resultPhoto = ResultAepPlanogramDetailPhoto.GetInstance(null);
            resultPhoto.Valid = true;
            resultPhoto.VrFlSent = false;
            resultPhoto.DsUniqueKey = uniqueKey;
            CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos.Add(resultPhoto);
        }

        /// <summary>
        /// Loads any result already stored for this planogram, customer and visit, then adds a
        /// blank record for each planogram detail that lacks one. FlApproved null marks an
        /// unanswered detail, which the mandatory-answer check in Save relies on.
        /// </summary>
        private void PrepareResultAepPlanogram()
        {
            ResultAepPlanogram = ResultAepPlanogram.RetrieveByIdAepPlanogram(AepPlanogram.IdAepPlanogram, IdCustomer, IdVisit);

            foreach (var item in AepPlanogram.AepPlanogramDetails)
            {
                var ld = ResultAepPlanogram.ResultAepPlanogramDetails.FirstOrDefault(x => x.IdAepPlanogramDetail.Equals(item.IdAepPlanogramDetail));
                if (ld == null)
                {
                    ld = ResultAepPlanogramDetail.GetInstance(null);
                    ld.IdAepPlanogramDetail = item.IdAepPlanogramDetail;
                    ld.Valid = true;
                    ld.VrFlSent = false;
                    ld.FlApproved = null;
                    ResultAepPlanogram.ResultAepPlanogramDetails.Add(ld);
                }
            }
        }

        /// <summary>
        /// Fills the top slider with the planogram's reference images; PhotoId carries the detail
        /// id that PsvPlanogramPhotos_PageChanged hands back as the new current detail.
        /// </summary>
        private void PreparePhotoSlider()
        {
            var items = new List<PhotoSliderItem>();

            foreach (var item in AepPlanogram.AepPlanogramDetails)
            {
                items.Add(new PhotoSliderItem()
                {
                    PhotoId = item.IdAepPlanogramDetail,
                    PhotoPath = item.GetFilePath,
                    UniqueKey = item.DsUniqueKey,
                    PhotoName = item.DsDescription
                });
            }
            psvPlanogramPhotos.PhotoAdapter.AddRange(items);
        }

        /// <summary>
        /// Points CurrentResultAepPlanogramDetail at the record for the current detail, creating
        /// and adding one if it is missing. It then mirrors that record's state onto the checkbox
        /// and the photo list.
        /// </summary>
        private void PrepareResultPhotoSlider()
        {
            var items = new List<PhotoSliderItem>();

            CurrentResultAepPlanogramDetail = ResultAepPlanogram.ResultAepPlanogramDetails.FirstOrDefault(x => x.IdAepPlanogramDetail.Equals(CurrentIdAepPlanogramDetail));
            if (CurrentResultAepPlanogramDetail == null)
            {
                CurrentResultAepPlanogramDetail = ResultAepPlanogramDetail.GetInstance(null);
                CurrentResultAepPlanogramDetail.IdAepPlanogramDetail = CurrentIdAepPlanogramDetail;
                CurrentResultAepPlanogramDetail.Valid = true;
                CurrentResultAepPlanogramDetail.VrFlSent = false;
                ResultAepPlanogram.ResultAepPlanogramDetails.Add(CurrentResultAepPlanogramDetail);
            }

            // Tri-state mapping: true shows 1, false shows 0 and no answer shows -1.
            if (CurrentResultAepPlanogramDetail.FlApproved != null)
            {
                cbState.State = CurrentResultAepPlanogramDetail.FlApproved.Value ? 1 : 0;
            }
            else
            {
                cbState.State = -1;
            }

            foreach (var item in CurrentResultAepPlanogramDetail.ResultAepPlanogramDetailPhotos.Where(x => x.Valid))
            {
                items.Add(new PhotoSliderItem()
                {
                    PhotoPath = item.GetFilePath,
                    UniqueKey = item.DsUniqueKey
                });
            }

            // Replaces the adapter's items as a whole rather than appending, so the list shows
            // only the current detail's photos.
            PhotoAdapter.Items = items;
        }

        /// <summary>
        /// Photo size comes from the current user's photo quality, falling back to the default
        /// width or height when either is unset. The callback adds the photo only when the capture
        /// ended Ok.
        /// </summary>
        private void TakePhoto()
        {
            var photoQuality = PhotoQuality.GetInstance(ZenviRo.Droid.Library.Global.User.IdPhotoQuality);
            PhotoManager pm = new PhotoManager(this, (photoResult) =>
            {
                if (photoResult.ResultCode == Result.Ok)
                {
                    AddPhoto(photoResult.FilePath, photoResult.UniqueKey);
                }
            }, (int)(photoQuality.MtWidth ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH), (int)(photoQuality.MtHeight ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));

            pm.TakePhoto(TransferPhotoTypes.AepPlanogramPhoto);
        }

        #endregion Private Methods

        #region EventHandl

        /// <summary>
        /// Stores the checkbox state on the current record, so each page keeps its own answer until
        /// Save.
        /// </summary>
        private void CbState_StateChange(object sender, bool? e)
        {
            CurrentResultAepPlanogramDetail.FlApproved = e;
        }

        private void PhotoAdapter_AddButtonClick(object sender, System.EventArgs e)
        {
            TakePhoto();
        }

        private void BtnPlanogramDetailPostpone_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        private void BtnPlanogramDetailSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Sends only items with a non-blank unique key as JSON; the keys the viewer deletes come
        /// back through OnActivityResult.
        /// </summary>
        private void PhotoAdapter_ItemClick(object sender, PhotoSliderItem e)
        {
            Android.Content.Intent i = new Android.Content.Intent(this, typeof(AddNewTaskPhotoDetailActivity));
            i.PutExtra(PhotoSliderActivity.PhotoListKey, PhotoAdapter.Items.Where(x => !string.IsNullOrWhiteSpace(x.UniqueKey)).ToList().ToJsonString());
            StartActivityForResult(i, PhotoDetailRequestCode);
        }

        /// <summary>
        /// Switches the caption, the current detail and the photo list to the page now shown.
        /// </summary>
        private void PsvPlanogramPhotos_PageChanged(object sender, PhotoSliderItem e)
        {
            tvPlanogramFileName.Text = e.PhotoName;
            CurrentIdAepPlanogramDetail = e.PhotoId;
            PrepareResultPhotoSlider();
        }

        #endregion EventHandl
    }
}
