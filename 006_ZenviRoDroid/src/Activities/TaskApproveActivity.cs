/*
 * Shows one task-customer record, identified by an id in the launching intent, and lets the user
 * approve or reject it. OnCreate binds the views and handlers before StartUp loads the record. The
 * tab handler and the buttons then read the TaskCustomer property that StartUp set. StartUp fills
 * a status badge coloured by status and the deadline header, and adds two tabs whose selection
 * swaps a detail fragment into one container. Approve saves an edited copy with the new status and
 * approval stamps, then closes with Result.Ok; on failure it shows a notification and the screen
 * stays open.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using SEC;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using TSM;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Activities
{
    [Activity(
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize),
        Label = "@string/TaskApproveActivity_Title")]
    public class TaskApproveActivity : BaseActivity
    {
        //Controls
        private TextView tvTaskDate;
        private TextView tvTaskExecutionStatus;
        private TabLayout tlTask;
        private Button btnApproveTask;
        private Button btnRejectTask;

        /// <summary>
        /// Intent extra key under which the caller passes the record id; StartUp reads it with a
        /// default of 0 when the extra is absent.
        /// </summary>
        public const string TaskApproveActivityIdTaskCustomer = "TaskApproveActivityIdTaskCustomer";
        private readonly static string HEADER_DATE_FORMAT = "dd MMM";
        //Properties
        TaskCustomer TaskCustomer { get; set; }
        /// <summary>
        /// Declared nullable, but StartUp always assigns the result of GetLongExtra, so it holds 0
        /// rather than null when the extra is missing.
        /// </summary>
        private long? IdTaskCustomer { get; set; }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.TaskApproveLayout);

            SetControlsAndEvents();

            StartUp();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Forces a full garbage collection every time the activity stops.
            GC.Collect();
        }

        #region "Toolbar"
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
        #endregion

        #region SetControlsAndEvents
        /// <summary>
        /// Must run before StartUp, because StartUp adds tabs and sets visibility on the controls
        /// found here.
        /// </summary>
        private void SetControlsAndEvents()
        {
            tvTaskDate = FindViewById<TextView>(Resource.Id.tvTaskDate);
            tvTaskExecutionStatus = FindViewById<TextView>(Resource.Id.tvTaskExecutionStatus);
            tlTask = FindViewById<TabLayout>(Resource.Id.tlTask);
            btnApproveTask = FindViewById<Button>(Resource.Id.btnApproveTask);
            btnRejectTask = FindViewById<Button>(Resource.Id.btnRejectTask);

            btnApproveTask.Click += BtnApproveTask_Click;
            btnRejectTask.Click += BtnRejectTask_Click;
            tlTask.TabSelected += TlTask_TabSelected;
        }
        #endregion

        #region StartUp
        private void StartUp()
        {
            IdTaskCustomer = Intent.GetLongExtra(TaskApproveActivityIdTaskCustomer, 0);

            TaskCustomer = TaskCustomer.GetInstance(IdTaskCustomer);

            tlTask.AddTab(tlTask.NewTab().SetText(GetString(Resource.String.TaskApproveActivity_TabDetail)));
            tlTask.AddTab(tlTask.NewTab().SetText(GetString(Resource.String.TaskApproveActivity_TabCustomer)));

            // The colour array is indexed by status id minus one, so status id 1 uses the first
            // colour; an id of 0 or beyond the array length throws. The status bar height
            // dimension is reused as the corner radius to round the badge.
            int colorDrawableId = this.Resources.GetIntArray(Resource.Array.TaskCustomerStatusColors)[(int)TaskCustomer.IdTaskExecutionStatus - 1];
            int colorPixelSize = this.Resources.GetDimensionPixelSize(Resource.Dimension.default_status_bar_height);

            var gradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
            gradientDrawable.SetColor(colorDrawableId);
            gradientDrawable.SetCornerRadius(colorPixelSize);
            tvTaskExecutionStatus.Background = gradientDrawable;

            // A missing deadline falls back to default(DateTime) and shows as "01 Jan" in the "dd
            // MMM" format.
            tvTaskDate.Text = TaskCustomer.Task.DtDeadline.GetValueOrDefault().ToString(HEADER_DATE_FORMAT);
            tvTaskExecutionStatus.Text = TaskCustomer.TaskExecutionStatus.DsTaskExecutionStatus.ToUpper();

            // Records that are already approved or rejected hide both buttons, so the screen
            // becomes read-only.
            if (TaskCustomer.TaskExecutionStatus.TaskExecutionStatusEnum == TaskExecutionStatusses.TaskExecutionStatusApproved ||
                TaskCustomer.TaskExecutionStatus.TaskExecutionStatusEnum == TaskExecutionStatusses.TaskExecutionStatusRejected)
            {
                btnApproveTask.Visibility = ViewStates.Gone;
                btnRejectTask.Visibility = ViewStates.Gone;
            }
            else if (TaskCustomer.TaskExecutionStatus.TaskExecutionStatusEnum.In(TaskExecutionStatusses.TaskExecutionStatusClosedComplated, TaskExecutionStatusses.TaskExecutionStatusClosedIncomplete))
            {
                // For closed records, completed or incomplete, the buttons stay only when the
                // task's inserting user is among the stored users flagged FlHierarchy. Records in
                // any other status keep both buttons visible.
                if (!User.RetrieveAll().Where(u => u.FlHierarchy).Any(u => u.IdUser.Equals(TaskCustomer.Task.IdUserInsert)))
                {
                    btnApproveTask.Visibility = ViewStates.Gone;
                    btnRejectTask.Visibility = ViewStates.Gone;
                }
            }
        }
        #endregion

        #region Events
        private void TlTask_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // Position 0 shows the task detail fragment and position 1 the customer detail
            // fragment, both in the same container; any other position commits an empty
            // transaction.
            using (var ft = this.SupportFragmentManager.BeginTransaction())
            {
                if (e.Tab.Position == 0)
                {
                    ft.Replace(Resource.Id.llTaskApproveFragment, new TaskDetailFragment(TaskCustomer));
                }
                else if (e.Tab.Position == 1)
                {
                    ft.Replace(Resource.Id.llTaskApproveFragment, new TaskCustomerDetailFragment(TaskCustomer));
                }
                ft.Commit();
            }
        }

        private void BtnRejectTask_Click(object sender, EventArgs e)
        {
            Approve(false);
        }

        private void BtnApproveTask_Click(object sender, EventArgs e)
        {
            Approve(true);
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Edits the object returned by GetCopy rather than TaskCustomer itself. It sets the
        /// approved or rejected status, the approving user (null when no global user exists) and
        /// the current time, and clears VrFlSent. Any exception is shown as a notification instead
        /// of crashing the screen.
        /// </summary>
        private void Approve(bool approve)
        {
            try
            {
                TaskCustomer tc = TaskCustomer.GetCopy();
                tc.IdTaskExecutionStatus = approve ? (long)TaskExecutionStatusses.TaskExecutionStatusApproved : (long)TaskExecutionStatusses.TaskExecutionStatusRejected;
                tc.IdUserApproved = Global.User?.IdUser;
                tc.DtApproved = DateTime.Now;
                tc.VrFlSent = false;
                if (tc.Save())
                {
                    // Result.Ok tells the calling activity that the change was saved before this
                    // screen closes.
                    this.SetResult(Result.Ok);
                    this.Finish();
                }
                else
                {
                    ControlUtils.NotificationShow(this, tc.GetErrorText(), Resource.String.DefaultError);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.Message, Resource.String.DefaultError);
            }
        }
        #endregion
    }
}
