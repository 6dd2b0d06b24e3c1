/*
 * Lets the user close a task-customer record as completed or incomplete, with a comment and
 * photos. StartUp loads the record by the intent id and fills the header and comment. It limits
 * the status spinner to the two closed statuses, shows the task detail fragment and builds the
 * photo strip from TaskCustomer.TaskCustomerPhotos. Each new photo is added both to the adapter
 * and to that list. The photo detail activity returns the unique keys of deleted photos, and
 * DeletePhotos applies them before the strip is rebuilt. The finish button checks the
 * mandatory-photo rule, saves an edited copy through TaskCustomerManager and closes with Result.Ok
 * after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI.Root;
using TSM;
using Globals = ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Activities
{
    [Activity(
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize),
        Label = "@string/TaskExecuteActivity_Title")]
    public class TaskExecuteActivity : BaseActivity
    {
        //Controls
        TextView tvTaskDate;
        TextView tvTaskExecutionStatus;
        TELREVIOSpinner spnTaskStatus;
        ImageButton ibAddTaskCustomerPhoto;
        EditText edtDescription;
        RecyclerView rcvTaskCustomerPhotos;
        Button btnFinishTask;
        TextView tvAddTaskPhotoPhoto;
        LinearLayout llAddNewPhoto;

        //Adapters
        AddNewTaskPhotosListAdapter photoAdapter;

        //Properties
        TaskCustomer TaskCustomer { get; set; }

        /// <summary>
        /// Intent extra key for the record id; StartUp reads it with a default of 0 when it is
        /// missing.
        /// </summary>
        public const string IdTaskCustomerLongKey = "TaskExecuteActivityIdTaskCustomerLongKey";
        private readonly static string HEADER_DATE_FORMAT = "dd MMM";

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.TaskToolbarIcon;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.taskToolbarColor;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.TaskExecuteLayout);

            SetControlsAndEvents();

            StartUp();
        }

        protected override void OnStop()
        {
            base.OnStop();
            GC.Collect();
        }

        #region SetControlsAndEvents
        /// <summary>
        /// Finds the views and attaches the click handlers. The photo adapter is created here but
        /// attached to the RecyclerView only in StartUp, after the record is loaded.
        /// </summary>
        private void SetControlsAndEvents()
        {
            tvTaskDate = FindViewById<TextView>(Resource.Id.tvTaskDate);
            tvTaskExecutionStatus = FindViewById<TextView>(Resource.Id.tvTaskExecutionStatus);
            llAddNewPhoto = FindViewById<LinearLayout>(Resource.Id.llAddNewPhoto);
            btnFinishTask = FindViewById<Button>(Resource.Id.btnFinishTask);
            spnTaskStatus = FindViewById<TELREVIOSpinner>(Resource.Id.spnTaskStatus);
            ibAddTaskCustomerPhoto = FindViewById<ImageButton>(Resource.Id.ibAddTaskCustomerPhoto);
            edtDescription = FindViewById<EditText>(Resource.Id.edtDescription);
            rcvTaskCustomerPhotos = FindViewById<RecyclerView>(Resource.Id.rcvTaskCustomerPhotos);
            btnFinishTask = FindViewById<Button>(Resource.Id.btnFinishTask);

            tvAddTaskPhotoPhoto = FindViewById<TextView>(Resource.Id.tvAddTaskPhotoPhoto);

            // A horizontal layout manager makes the photos scroll sideways in a single row.
            rcvTaskCustomerPhotos.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));

            btnFinishTask.Click += btnFinishTask_Click;

            ibAddTaskCustomerPhoto.Click += ibAddTaskCustomerPhoto_Click;
            
            photoAdapter = new AddNewTaskPhotosListAdapter(false);
            photoAdapter.ItemClick += photoAdapter_ItemClick;

            // The length filter caps the description at 250 characters. The text-change handlers
            // below add a toast when a user types past that limit.
            edtDescription.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(250) });
        }
        #endregion

        #region StartUp
        private void StartUp()
        {
            long idTaskCustomer = Intent.GetLongExtra(IdTaskCustomerLongKey, 0);

            TaskCustomer = TaskCustomer.GetInstance(idTaskCustomer);

            rcvTaskCustomerPhotos.SetAdapter(photoAdapter);

            tvTaskDate.Text = TaskCustomer.Task.DtDeadline.GetValueOrDefault().ToString(HEADER_DATE_FORMAT);
            tvTaskExecutionStatus.Text = TaskCustomer.TaskExecutionStatus.DsTaskExecutionStatus.ToUpper();

            // The handlers are attached after the stored comment is assigned, so loading a comment
            // that is already 250 characters long does not trigger the max-length toast.
            edtDescription.Text = TaskCustomer.DsComment;
            edtDescription.BeforeTextChanged += edtDescription_BeforeTextChanged;
            edtDescription.AfterTextChanged += edtDescription_AfterTextChanged;

            // Only the closed-completed and closed-incomplete statuses are offered. The spinner
            // adapter uses the status id as the key and the description as the label, and also
            // receives the status title string.
            List<TaskExecutionStatus> taskExecutionStatusL = TaskExecutionStatus.RetrieveAll().Where(x => x.TaskExecutionStatusEnum == TaskExecutionStatusses.TaskExecutionStatusClosedComplated || x.TaskExecutionStatusEnum == TaskExecutionStatusses.TaskExecutionStatusClosedIncomplete).ToList();
            var pickupStatusAdapter = new GenericSpinnerAdapter<TaskExecutionStatus>(this, r => r.IdTaskExecutionStatus.GetValueOrDefault(), r => r.DsTaskExecutionStatus,GetString(Resource.String.TaskExecutionStatus_Title));
            pickupStatusAdapter.Items.ReplaceAllExistingItems(taskExecutionStatusL, true);
            spnTaskStatus.Adapter = pickupStatusAdapter;

            // Same colour lookup as the approve screen: the status id minus one indexes
            // TaskCustomerStatusColors, and out-of-range ids throw.
            int colorDrawableId = this.Resources.GetIntArray(Resource.Array.TaskCustomerStatusColors)[(int)TaskCustomer.IdTaskExecutionStatus - 1];
            int colorPixelSize = this.Resources.GetDimensionPixelSize(Resource.Dimension.default_status_bar_height);

            var gradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
            gradientDrawable.SetColor(colorDrawableId);
            gradientDrawable.SetCornerRadius(colorPixelSize);
            tvTaskExecutionStatus.Background = gradientDrawable;

            // Only the task detail fragment is shown here; this screen has no tabs.
            using (var ft = this.SupportFragmentManager.BeginTransaction())
            {
                ft.Replace(Resource.Id.llTaskApproveFragment, new TaskDetailFragment(TaskCustomer));
                ft.Commit();
            }

            PreparePhotoSlider();
        }
        #endregion

        #region Result
        /// <summary>
        /// Each instance takes its own code from the shared counter, so this screen can recognise
        /// the result coming back from the photo detail activity.
        /// </summary>
        public int PhotoDetailRequestCode = GlobalEvents.GetNextRequestCode();

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Acts only when the viewer returns Ok and includes the deleted-list extra. The extra
            // is a JSON array of unique keys that DeletePhotos matches against DsUniqueKey.
            if (requestCode.Equals(PhotoDetailRequestCode) && resultCode == Result.Ok && data.HasExtra("PhotoSliderActivityDeletedPhotoListKey"))
            {
                var deletedPhotoPaths = data.GetStringExtra("PhotoSliderActivityDeletedPhotoListKey");
                DeletePhotos(deletedPhotoPaths?.FromJsonString<List<string>>());
            }
        }
        #endregion

        #region Events
        void btnFinishTask_Click(object sender, EventArgs e)
        {
            try
            {
                this.HideKeyboard();

                TaskExecutionStatus ptes = spnTaskStatus.SelectedItem<TaskExecutionStatus>();
                // The photo rule applies only when the chosen status is closed-completed and the
                // task has FlPhotoMandatory. Only photos still marked Valid count, so a task whose
                // two photos were both deleted in the viewer is blocked with an error.
                if (ptes!=null && ptes.TaskExecutionStatusEnum == TaskExecutionStatusses.TaskExecutionStatusClosedComplated)
                {
                    if (TaskCustomer.Task.FlPhotoMandatory)
                    {
                        if (!TaskCustomer.TaskCustomerPhotos.Any(p => p.Valid))
                        {
                            ControlUtils.NotificationShow(this, GetString(Resource.String.TaskExecuteActivity_TaskPhotoRequired), Resource.String.DefaultError);
                            return;
                        }
                    }
                }

                // The copy takes the spinner's status id (null if nothing is selected), the
                // completing user (null when no global user exists), the current time and the
                // comment, and clears VrFlSent.
                var tc = TaskCustomer.GetCopy();
                tc.IdTaskExecutionStatus = spnTaskStatus.SelectedItem<TaskExecutionStatus>()?.IdTaskExecutionStatus;
                tc.IdUserCompleted = Globals.User?.IdUser;
                tc.DtCompleted = DateTime.Now;
                tc.DsComment = edtDescription.Text;
                tc.VrFlSent = false;
                // On success the activity sets Result.Ok and finishes only inside the
                // notification's callback, after the confirmation is shown.
                if (TaskCustomerManager.TaskCustomerSave(tc))
                {
                    ControlUtils.NotificationShow(this, GetString(Resource.String.TaskExecuteActivity_TaskCustomerDone), Resource.String.Silent, () =>
                    {
                        this.SetResult(Result.Ok);
                        this.Finish();
                    });
                }
                else
                {
                    ControlUtils.NotificationShow(this, tc.GetErrorText(), Resource.String.DefaultError);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.DefaultError);
            }
        }

        void ibAddTaskCustomerPhoto_Click(object sender, EventArgs e)
        {
            TakePhoto();
        }

        /// <summary>
        /// Tapping any photo passes the whole current adapter list as JSON, not just the tapped
        /// item. Deletions come back through OnActivityResult using PhotoDetailRequestCode.
        /// </summary>
        void photoAdapter_ItemClick(object sender, PhotoSliderItem e)
        {
            var intent = new Intent(this, typeof(AddNewTaskPhotoDetailActivity));
            intent.PutExtra("PhotoSliderActivityPhotoListKey", photoAdapter.Items.ToJsonString());
            StartActivityForResult(intent, PhotoDetailRequestCode);
        }

        /// <summary>
        /// Runs when the text is already 250 characters and one more character is about to be
        /// inserted, for example a 251st keystroke. It shows a toast, restores the text from before
        /// the change and puts the cursor at the end.
        /// </summary>
        void edtDescription_BeforeTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            int maxInputLength = 250;
            if (edtDescription.Text.Length == maxInputLength && e.AfterCount == 1)
            {
                ControlUtils.ShowToast(this, GetString(Resource.String.PersonActivity_TextMaxLengthError).With(maxInputLength));
                edtDescription.Text = e.Text.ToString();
                edtDescription.SetSelection(maxInputLength);
            }
        }

        void edtDescription_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            edtDescription.MaxCharValidation(250);
        }
        #endregion

        #region "Functions"

        /// <summary>
        /// Adds the photo to the adapter for display and appends a new TaskCustomerPhoto to the
        /// record, linked by uniqueKey. The new record has no IdTaskCustomerPhoto, so a later
        /// delete removes it from the list instead of flagging it. Both visibility settings are
        /// flipped here because the adapter is updated directly, without PreparePhotoSlider.
        /// </summary>
        private void AddPhoto(string filePath, string uniqueKey)
        {
            rcvTaskCustomerPhotos.Visibility = ViewStates.Visible;
            tvAddTaskPhotoPhoto.Visibility = ViewStates.Gone;

            var photoSliderItem = new PhotoSliderItem()
            {
                PhotoPath = filePath,
                UniqueKey = uniqueKey
            };

            photoAdapter.Add(photoSliderItem);

            var taskCustomerPhoto = TaskCustomerPhoto.GetInstance(null);
            taskCustomerPhoto.Valid = true;
            taskCustomerPhoto.VrFlSent = false;
            taskCustomerPhoto.DsUniqueKey = uniqueKey;
            TaskCustomer.TaskCustomerPhotos.Add(taskCustomerPhoto);
        }

        /// <summary>
        /// Each key is looked up in TaskCustomerPhotos. Photos that already have an
        /// IdTaskCustomerPhoto stay in the list but are marked invalid and unsent. Photos without
        /// an id are removed outright. The strip is then rebuilt from the remaining Valid photos.
        /// </summary>
        private void DeletePhotos(List<string> deletedPhotoUniqueKeys)
        {

            foreach (string deletedPhotoUniqueKey in deletedPhotoUniqueKeys)
            {
                int photoIndex = this.TaskCustomer.TaskCustomerPhotos
                                        .FindIndex(tp => tp.DsUniqueKey.Equals(deletedPhotoUniqueKey));

                if (this.TaskCustomer.TaskCustomerPhotos[photoIndex].IdTaskCustomerPhoto.HasValue)
                {
                    this.TaskCustomer.TaskCustomerPhotos[photoIndex].Valid = false;
                    this.TaskCustomer.TaskCustomerPhotos[photoIndex].VrFlSent = false;
                }
                else
                {
                    this.TaskCustomer.TaskCustomerPhotos.RemoveAt(photoIndex);
                }
            }
            PreparePhotoSlider();
        }
        
        /// <summary>
        /// The target size comes from the photo quality record of Globals.User, which must be set.
        /// Width and height fall back to the PhotoQuality defaults when they are null.
        /// </summary>
        private void TakePhoto()
        {
            var photoQuality = PhotoQuality.GetInstance(Globals.User.IdPhotoQuality);
            
            var photoManager = new PhotoManager(this, photoResult =>
            {
                // Only a successful capture adds a photo; a cancelled or failed result is ignored.
                if (photoResult.ResultCode == Result.Ok)
                {
                    AddPhoto(photoResult.FilePath, photoResult.UniqueKey);
                }
            }
            , (int)photoQuality.MtWidth.GetValueOrDefault(PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH), (int)photoQuality.MtHeight.GetValueOrDefault(PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));

            photoManager.TakePhoto(TransferPhotoTypes.TaskCustomerPhoto);
        }

        /// <summary>
        /// Rebuilds the whole adapter list from the Valid photos, so photos flagged by DeletePhotos
        /// disappear from view. It then shows either the list or the placeholder text, depending on
        /// whether any photo remains.
        /// </summary>
        private void PreparePhotoSlider()
        {
            var photoSliderList = new List<PhotoSliderItem>();

            foreach (TaskCustomerPhoto taskCustomerPhoto in TaskCustomer.TaskCustomerPhotos.Where(tp => tp.Valid))
            {
                PhotoSliderItem taskCustomerPhotoItem = new PhotoSliderItem()
                {
                    PhotoId = taskCustomerPhoto.IdTaskCustomerPhoto,
                    PhotoPath = taskCustomerPhoto.GetFilePath,
                    UniqueKey = taskCustomerPhoto.DsUniqueKey,
                };
                photoSliderList.Add(taskCustomerPhotoItem);
            }

            photoAdapter.Items = photoSliderList;

            if (photoAdapter.Items.Any())
            {
                tvAddTaskPhotoPhoto.Visibility = ViewStates.Gone;
                rcvTaskCustomerPhotos.Visibility = ViewStates.Visible;
            }
            else
            {
                tvAddTaskPhotoPhoto.Visibility = ViewStates.Visible;
                rcvTaskCustomerPhotos.Visibility = ViewStates.Gone;
            }

        }
        #endregion

    }
}
