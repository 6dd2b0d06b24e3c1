/*
 * Builds the screen for creating a task or editing an existing one, covering its name,
 * description, deadline, customer, type and photos. OnCreate inflates the layout, binds the
 * controls and handlers in SetControlsAndEvents, then StartUp loads the TaskCustomer and Task from
 * the intent and fills the controls when editing. Photos are kept in two places: Task.TaskPhotos
 * holds the records and PhotoAdapter shows only the valid ones, so every change rebuilds or
 * extends the adapter. Customer selection and photo deletion come back from other activities
 * through OnActivityResult, which tells them apart by the two request codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Root;

using TSM;

using DatePickerDialog = ZenviRo.Droid.Dialogs.DatePickerDialog;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace ZenviRo.Droid.Activities {
    /// <summary>
    ///  New Task creation and task editing activity
    /// </summary>
    [Activity(Label = "@string/AddNewTaskActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              WindowSoftInputMode = SoftInput.StateHidden)]
    public partial class AddNewTaskActivity : BaseActivity {

        #region Fields

        /// <summary>
        /// Format used for the deadline label, e.g. 5 March 2024 shows as "05 Mar 2024".
        /// </summary>
        private static readonly string DATE_FORMAT = "dd MMM yyyy";
        /// <summary>
        /// Request codes are taken from GlobalEvents when the activity object is constructed.
        /// OnActivityResult compares incoming codes against these two fields to decide whether the
        /// result is a customer pick or a photo-detail result.
        /// </summary>
        public int CustomerRequestCode = GlobalEvents.GetNextRequestCode();

        public int PhotoDetailRequestCode = GlobalEvents.GetNextRequestCode();
        /// <summary>
        /// Backing field for SelectedDeadline. Assign through the property so the label stays in
        /// step with the value.
        /// </summary>
        private DateTime selectedDeadline;

        #endregion

        #region Controls    
        // General info
        private EditText edtTaskName;
        private EditText edtTaskDescription;
        // Deadline of task
        private LinearLayout llTaskDeadline;
        private TextView tvTaskDeadline;
        // Task Customer
        private LinearLayout llTaskCustomer;
        private TextView tvTaskCustomer;
        // Task type of the Task
        private CheckBox cbPhotoMandatory;
        private LinearLayout llAddTaskPhoto;
        private TextView tvAddTaskPhoto;
        private RecyclerView rcvTaskPhotos;
        private ImageButton ibAddTaskPhoto;
        private TELREVIOSpinner spnTaskType;
        private Button btnCreateNewTask;
        #endregion

        #region Constants

        // Constant key for the key from Customer Visits Activity
        public const string IdCustomerLongKey = "AddNewTaskActivityIdCustomerLongKey";

        // Constant key for the task customer being edited
        public const string IdTaskCustomerLongKey = "AddNewTaskActivityIdTaskCustomer";

        #endregion

        #region Properties

        // Adapter for Task types spinner
        private GenericSpinnerAdapter<TaskType> TaskTypeAdapter { get; set; }

        // Adapter for the list of the photos
        private AddNewTaskPhotosListAdapter PhotoAdapter { get; set; }

        // Deadline for Task
        private DateTime SelectedDeadline {
            // The setter also writes tvTaskDeadline, so the property can only be set after
            // SetControlsAndEvents has bound that view.
            get { return selectedDeadline; }
            set {
                selectedDeadline = value;
                tvTaskDeadline.Text = selectedDeadline.ToString(DATE_FORMAT);
            }
        }

        // TaskCustomer instanece for editing or creating
        private TaskCustomer TaskCustomer { get; set; }

        // Task instance which is being edited
        private Task Task { get; set; }

        // ID of the customer from Customer Visits Activity if it is not null
        private long? IdCustomer { get; set; }
        
        // ID of selected Customer
        private long? SelectedCustomerId { get; set; }

        #endregion

        #region Lifecycle

        /// <summary>
        /// The order matters: the layout must be set before FindViewById can find controls, and
        /// StartUp relies on the controls and PhotoAdapter created in SetControlsAndEvents.
        /// </summary>
        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AddNewTaskActivity);

            SetControlsAndEvents();

            StartUp();
        }

        #endregion

        #region Memory Management

        protected override void OnStop() {
            base.OnStop();
            // Forces a garbage collection every time the screen stops being visible.
            GC.Collect();
        }

        #endregion

        #region Base Settings

        public override int? ToolbarIconResourceId => Resource.Drawable.Left_Arrow;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.Orange;

        #endregion

        #region Activity Result

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode.Equals(CustomerRequestCode) && resultCode == Result.Ok) {
                // A customer id of 0, including a missing extra, counts as no selection and leaves
                // the current customer unchanged.
                var idCustomer = data.GetLongExtra(CustomerVisitsActivity.IdCustomerLongKey, 0);
                if (idCustomer == 0) { return; }

                SelectedCustomerId = idCustomer;
                tvTaskCustomer.Text = CUS.Customer.GetInstance(idCustomer).DsCustomer;
            }

            else if (requestCode.Equals(PhotoDetailRequestCode) && resultCode == Result.Ok) {
                // The photo-detail screen reports deletions as a JSON list of photo unique keys.
                // Those keys are matched against Task.TaskPhotos by DeletePhotos.
                if (data.HasExtra(PhotoSliderActivity.DeletedPhotoListKey)) {
                    var deletedPhotoUniqueKeyJson = data.GetStringExtra(PhotoSliderActivity.DeletedPhotoListKey);
                    var deletedPhotoUniqueKeys = deletedPhotoUniqueKeyJson?.FromJsonString<List<string>>();

                    DeletePhotos(deletedPhotoUniqueKeys);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///   Sets all controls references and events
        /// </summary>
        private void SetControlsAndEvents() {
            // General info
            edtTaskName = FindViewById<EditText>(Resource.Id.edtTaskName);
            edtTaskDescription = FindViewById<EditText>(Resource.Id.edtTaskDescription);

            // Deadline of task            
            llTaskDeadline = FindViewById<LinearLayout>(Resource.Id.llTaskDeadline);
            tvTaskDeadline = FindViewById<TextView>(Resource.Id.tvTaskDeadline);

            // Task Customer
            llTaskCustomer = FindViewById<LinearLayout>(Resource.Id.llTaskCustomer);
            tvTaskCustomer = FindViewById<TextView>(Resource.Id.tvTaskCustomer);

            // Task Photo
            cbPhotoMandatory = FindViewById<CheckBox>(Resource.Id.cbTaskPhotoMandatory);
            llAddTaskPhoto = FindViewById<LinearLayout>(Resource.Id.llAddTaskPhoto);
            tvAddTaskPhoto = FindViewById<TextView>(Resource.Id.tvAddTaskPhoto);
            rcvTaskPhotos = FindViewById<RecyclerView>(Resource.Id.rcvTaskPhotos);

            // Task type of the Task
            spnTaskType = FindViewById<TELREVIOSpinner>(Resource.Id.spTaskType);

            // Photo Add
            ibAddTaskPhoto = FindViewById<ImageButton>(Resource.Id.ibAddTaskPhoto);

            // Create new task button
            btnCreateNewTask = FindViewById<Button>(Resource.Id.btnCreateNewTask);

            // The adapter is created here, not in StartUp, so its ItemClick handler can be
            // attached along with the other events.
            PhotoAdapter = new AddNewTaskPhotosListAdapter(false);

            // Click Events
            llTaskDeadline.Click += LlTaskDeadline_Click;
            llTaskCustomer.Click += LlTaskCustomer_Click;
            ibAddTaskPhoto.Click += ibAddTaskPhoto_Click;
            PhotoAdapter.ItemClick += PhotoAdapter_ItemClick;
            btnCreateNewTask.Click += BtnCreateNewTask_Click;

            edtTaskName.AfterTextChanged += (s, e) => {
                // The check uses >=, so the toast already appears once the text reaches exactly
                // 100 characters. This only warns the user; it does not trim or block the input.
                if (edtTaskName.Text.Length >= 100) {
                    ControlUtils.ShowToast(this, "The name of task cannot be more than 100 characters");
                }
            };

            edtTaskDescription.AfterTextChanged += (s, e) => {
                if (edtTaskDescription.Text.Length >= 1000) {
                    ControlUtils.ShowToast(this, "The name of task cannot be more than 1000 characters");
                }
            };
        }

        /// <summary>
        ///   Initializes the screen
        /// </summary>
        private void StartUp() {

            // IdCustomer stays null unless the caller passed the key. Later code reads a non-null
            // value as "opened for a specific customer" and locks the customer field.
            if (Intent.HasExtra(IdCustomerLongKey)) {
                IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
            }

            // Without the extra the id is 0. Edit or create mode is then decided further down by
            // whether the loaded TaskCustomer has an IdTaskCustomer.
            var idTaskCustomer = Intent.GetLongExtra(IdTaskCustomerLongKey, 0);
            TaskCustomer = TaskCustomer.GetInstance(idTaskCustomer);
            Task = Task.GetInstance(TaskCustomer.IdTask);

            // Task Type Spinner filling
            TaskTypeAdapter = new GenericSpinnerAdapter<TaskType>(this,
                delegate (TaskType r) {
                    // Task types with a null id map to 0 in the spinner.
                    return r.IdTaskType ?? 0;
                },
                delegate (TaskType r) {
                    return r.DsTaskType;
                },
                GetString(Resource.String.Default_Spinner_TaskType_Msg));
            // The list is filled with every stored task type, and addNull is set for the spinner's
            // default entry.
            TaskTypeAdapter.Items.ReplaceAllExistingItems(TaskType.RetrieveAll(), addNull: true);
            spnTaskType.Adapter = TaskTypeAdapter;

            rcvTaskPhotos.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
            rcvTaskPhotos.SetAdapter(PhotoAdapter);

            // If filled Task Customer then we filling the screen controls with this data
            if (TaskCustomer.IdTaskCustomer.HasValue) {
                Title = GetString(Resource.String.Title_EditTask);
                btnCreateNewTask.Text = Title;

                edtTaskName.Text = Task.DsTask;
                edtTaskDescription.Text = Task.DsDescription;
                // A missing deadline falls back to DateTime's default value.
                SelectedDeadline = Task.DtDeadline.GetValueOrDefault();
                tvTaskCustomer.Text = TaskCustomer.Customer?.DsCustomer;
                cbPhotoMandatory.Checked = Task.FlPhotoMandatory;

                spnTaskType.SetSelectedId<TaskType>(Task.IdTaskType);

                // A null customer id becomes 0 here.
                SelectedCustomerId = TaskCustomer.IdCustomer.GetValueOrDefault();

                if (IdCustomer.HasValue) {
                    llTaskCustomer.Enabled = false;
                }

                // Builds the visible photo list from the task's valid photos.
                PreparePhotoSlider();

            } else {
                // Create mode: the deadline starts at the current date and time.
                SelectedDeadline = DateTime.Now;

                if (IdCustomer.HasValue) {
                    // if from customer visits choose selected customer
                    SelectedCustomerId = IdCustomer;
                    tvTaskCustomer.Text = CUS.Customer.GetInstance(IdCustomer)?.DsCustomer;
                    llTaskCustomer.Enabled = false;
                }
            }
        }

        /// <summary>
        ///   An interface for Deleting Photo
        /// </summary>
        /// <param name="deletedPhotoUniqueKeys">The unique keys of the photos which should be deleted</param>
        private void DeletePhotos(List<string> deletedPhotoUniqueKeys) {
            // Photos that are already stored (they have an IdTaskPhoto) are kept but marked
            // invalid, and flagged with VrFlSent = false. Photos that were never stored are removed
            // from the list. FindIndex returns -1 for an unknown key, and indexing with -1 throws.
            foreach (var deletedPhotoUniqueKey in deletedPhotoUniqueKeys) {
                var deletedTaskPhotoIndex = Task.TaskPhotos
                    .FindIndex(tp => tp.DsUniqueKey.Equals(deletedPhotoUniqueKey));

                if (Task.TaskPhotos[deletedTaskPhotoIndex].IdTaskPhoto.HasValue) {
                    Task.TaskPhotos[deletedTaskPhotoIndex].Valid = false;
                    Task.TaskPhotos[deletedTaskPhotoIndex].VrFlSent = false;
                } else {
                    Task.TaskPhotos.RemoveAt(deletedTaskPhotoIndex);
                }
            }

            PreparePhotoSlider();
        }

        /// <summary>
        ///   Adds a taken photo to the photo list and to Task.TaskPhotos.
        /// </summary>
        private void AddPhoto(string filePath, string uniqueKey) {
            // Shows the list and hides the "add photo" prompt without a full rebuild, because the
            // new item is appended straight to the adapter.
            rcvTaskPhotos.Visibility = ViewStates.Visible;
            tvAddTaskPhoto.Visibility = ViewStates.Gone;

            var newPhotoSlider = new PhotoSliderItem { PhotoPath = filePath, UniqueKey = uniqueKey };
            PhotoAdapter.Add(newPhotoSlider);

            // The new TaskPhoto has no IdTaskPhoto. If it is deleted later, DeletePhotos therefore
            // removes it from the list instead of marking it invalid.
            var taskPhoto = TaskPhoto.GetInstance(null);
            // Valid must be true, or PreparePhotoSlider would leave the photo out the next time
            // the list is rebuilt.
            taskPhoto.Valid = true;
            taskPhoto.VrFlSent = false;
            taskPhoto.DsUniqueKey = uniqueKey;

            Task.TaskPhotos.Add(taskPhoto);
        }

        private void PreparePhotoSlider() {
            var photoList = new List<PhotoSliderItem>();

            // Only valid photos are shown. Stored photos marked invalid by DeletePhotos stay in
            // Task.TaskPhotos but vanish from the list.
            foreach (var taskPhoto in Task.TaskPhotos.Where(tp => tp.Valid)) {
                photoList.Add(new PhotoSliderItem {
                    PhotoId = taskPhoto.IdTaskPhoto,
                    PhotoPath = taskPhoto.GetFilePath,
                    UniqueKey = taskPhoto.DsUniqueKey
                });
            }

            PhotoAdapter.Items = photoList;

            // Exactly one of the prompt text and the photo list is visible, depending on whether
            // any valid photo remains.
            if (PhotoAdapter.Items.Any()) {
                tvAddTaskPhoto.Visibility = ViewStates.Gone;
                rcvTaskPhotos.Visibility = ViewStates.Visible;
            } else {
                tvAddTaskPhoto.Visibility = ViewStates.Visible;
                rcvTaskPhotos.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        ///   This method takes a photo and adds it to the task if it has been taken
        /// </summary>
        private void TakePhoto() {
            // Photo size comes from the current user's photo-quality setting. When its width or
            // height is null, the PhotoQuality default constants are used.
            var photoQuality = PDA.PhotoQuality.GetInstance(Global.User.IdPhotoQuality);
            PhotoManager photoManager = new PhotoManager(this,
                photoResult => {
                    // Only a successful capture is added; a cancelled or failed capture leaves the
                    // task's photos unchanged.
                    if (photoResult.ResultCode == Result.Ok) {
                        AddPhoto(photoResult.FilePath, photoResult.UniqueKey);
                    }
                }, (int)(photoQuality.MtWidth ?? PDA.PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH),
                (int)(photoQuality.MtHeight ?? PDA.PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));
            photoManager.TakePhoto(Library.Transfer.TransferPhotoTypes.Task);
        }

        #endregion

        #region Actions

        private void BtnCreateNewTask_Click(object sender, EventArgs e) => Save();

        private void ibAddTaskPhoto_Click(object sender, EventArgs e) => TakePhoto();

        private void LlTaskCustomer_Click(object sender, EventArgs e) {
            var intCustomerVisits = new Intent(this, typeof(CustomerVisitsActivity));
            // Opens the customer screen in selection mode for the current user. The chosen id
            // returns through OnActivityResult under CustomerRequestCode.
            intCustomerVisits.PutExtra(CustomerVisitsActivity.FlModeCustomerSelectionBooleanKey, true);
            intCustomerVisits.PutExtra(CustomerVisitsActivity.IdUserLongKey, Global.User.IdUser);

            StartActivityForResult(intCustomerVisits, CustomerRequestCode);
        }

        private void LlTaskDeadline_Click(object sender, EventArgs e) {
            // The picker opens on the current deadline.
            DatePickerDialog datePicker = new DatePickerDialog(GetString(Resource.String.Title_AddNewTask_ExpDate), SelectedDeadline) {
                MinDate = Java.Lang.JavaSystem.CurrentTimeMillis() - 1000
            };
            datePicker.OkClicked += (ss, selectedDate) => {
                SelectedDeadline = selectedDate;
            };
            datePicker.Show(SupportFragmentManager, "DatePickerDialog");
        }

        private void PhotoAdapter_ItemClick(object sender, PhotoSliderItem e) {
            var intPhotoSliderActivity = new Intent(this, typeof(AddNewTaskPhotoDetailActivity));
            // The whole visible photo list is sent as JSON, not only the tapped item. Deletions
            // made on the detail screen come back under PhotoDetailRequestCode.
            intPhotoSliderActivity.PutExtra(PhotoSliderActivity.PhotoListKey, PhotoAdapter.Items.ToJsonString());
            StartActivityForResult(intPhotoSliderActivity, PhotoDetailRequestCode);
        }

        #endregion

        #region CUD

        /// <summary>
        /// Reports Result.Ok to the activity that started this screen, then closes it.
        /// </summary>
        private void FinishWithSuccess() {
            SetResult(Result.Ok);

            Finish();
        }

        #endregion
    }
}
