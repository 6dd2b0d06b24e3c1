/*
 * Shows one task assigned to a customer and lets the user edit, execute or delete it. StartUp
 * loads the TaskCustomer named by the intent and then its Task. It fills in the deadline and a
 * coloured status badge, decides whether editing is allowed and places a TaskDetailFragment in the
 * holder frame. Edit and execute open other activities for a result; when either returns Ok, this
 * activity also returns Ok and closes. Deletion marks the task records invalid, saves them through
 * TaskManager and returns Ok on success.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using System;
using TSM;

namespace ZenviRo.Droid.Activities
{
	[Activity(Label = "@string/TaskDetailActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class TaskDetailActivity : BaseActivity
	{
		TextView tvTaskDate;
		TextView tvTaskExecutionStatus;
		Button btnEditTask;
		Button btnExecuteTask;
		FrameLayout flTaskDetail;

		/// <summary>
		/// Optional customer id, forwarded to the edit screen only when present.
		/// </summary>
		public const string IdCustomerLongKey = "TaskDetailActivityIdCustomer";
		/// <summary>
		/// Required id of the TaskCustomer record to display; a missing extra reads as 0.
		/// </summary>
		public const string IdTaskCustomerLongKey = "TaskDetailActivityIdTaskCustomer";
		/// <summary>
		/// Each request code is taken when the activity instance is constructed, and
		/// OnActivityResult compares them to tell which launched screen returned.
		/// </summary>
		public int ExecuteTaskRequestCode = GlobalEvents.GetNextRequestCode();
		public int EditTaskRequestCode = GlobalEvents.GetNextRequestCode();
		/// <summary>
		/// Day and abbreviated month, for example 05 Mar.
		/// </summary>
		private static readonly string HEADER_DATE_FORMAT = "dd MMM";

		private TaskCustomer TaskCustomer { get; set; }

		private TSM.Task Task { get; set; }

		public override int? ToolbarIconResourceId => Resource.Drawable.back_buttom;

		public override int? ToolbarBackgroundColorResourceId => Resource.Drawable.red_toolbar_backgorund;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.task_detail_activity);
			SetControlsAndEvents();
			StartUp();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.task_detail_menu, menu);

			// TaskCustomer was loaded by StartUp during OnCreate, which runs before the options
			// menu is created.
			var deleteMenuItem = menu.FindItem(Resource.Id.delete_task_detail_menu_item);

			//Can not delete/edit task after sync
			if (TaskCustomer.Task.FlWeb || TaskCustomer.VrFlSent)
			{
				deleteMenuItem.SetVisible(false);
			}

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.delete_task_detail_menu_item)
			{
				DeleteTask();
			}
			else if (item.ItemId == Android.Resource.Id.Home)
			{
				OnBackPressed();
			}
			// Delete and Home are handled above and still fall through to the base implementation.
			return base.OnOptionsItemSelected(item);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// An Ok result from either edit or execute is passed on as Ok and closes this screen,
			// so the opener learns of the change; any other result leaves this screen open.
			if (requestCode == EditTaskRequestCode && resultCode == Result.Ok)
			{
				SetResult(Result.Ok);
				Finish();
				return;
			}

			if (requestCode == ExecuteTaskRequestCode && resultCode == Result.Ok)
			{
				SetResult(Result.Ok);
				Finish();
			}
		}

		private void SetControlsAndEvents()
		{
			tvTaskDate = FindViewById<TextView>(Resource.Id.task_detail_activity_tv_date);
			tvTaskExecutionStatus = FindViewById<TextView>(Resource.Id.task_detail_activity_tv_execution_status);
			btnEditTask = FindViewById<Button>(Resource.Id.task_detail_acitivty_btn_edit_task);
			btnExecuteTask = FindViewById<Button>(Resource.Id.task_detail_acitivty_btn_execute_task);

			flTaskDetail = FindViewById<FrameLayout>(Resource.Id.task_detail_activity_fl_holder);

			btnEditTask.Click += BtnEditTask_Click;
			btnExecuteTask.Click += BtnExecuteTask_Click;
		}

		private void StartUp()
		{
			var idTaskCustomer = Intent.GetLongExtra(IdTaskCustomerLongKey, 0);

			TaskCustomer = TaskCustomer.GetInstance(idTaskCustomer);

			Task = TSM.Task.GetInstance(TaskCustomer.IdTask);

			// A task with no deadline shows the default DateTime, so the header reads 01 Jan.
			tvTaskDate.Text = Task.DtDeadline.GetValueOrDefault().ToString(HEADER_DATE_FORMAT);
			tvTaskExecutionStatus.Text = TaskCustomer.TaskExecutionStatus.DsTaskExecutionStatus.ToUpper();

			var colors = Resources.GetIntArray(Resource.Array.task_execution_status_colors);
			// Status ids start at 1 while the colour array starts at 0: status id 2 takes
			// colors[1].
			var x = colors[TaskCustomer.IdTaskExecutionStatus.GetValueOrDefault() - 1];

			var statusRadius = Resources.GetDimensionPixelSize(Resource.Dimension.task_detail_execution_status_drawable_radius);
			var statusDrawable = new Android.Graphics.Drawables.GradientDrawable();
			statusDrawable.SetColor(x);
			statusDrawable.SetCornerRadius(statusRadius);

			tvTaskExecutionStatus.Background = statusDrawable;

			// Editing is offered only when the signed-in user's id equals the task's IdUserInsert,
			// the status is still New, and the TaskCustomer is neither from the web nor already
			// sent.
			if (Task.IdUserInsert.Equals(ZenviRo.Droid.Library.Global.User?.IdUser) && TaskCustomer.TaskExecutionStatus.TaskExecutionStatusEnum == TSM.TaskExecutionStatusses.New && !TaskCustomer.FlWeb && !TaskCustomer.VrFlSent)
			{
				btnEditTask.Visibility = ViewStates.Visible;
			}
			else
			{
				btnEditTask.Visibility = ViewStates.Gone;
			}

			var taskDetailFragment = new TaskDetailFragment(TaskCustomer);

			// The transaction is committed before the using block disposes of it.
			using (var ft = SupportFragmentManager.BeginTransaction())
			{
				ft.Replace(Resource.Id.task_detail_activity_fl_holder, taskDetailFragment);
				ft.Commit();
			}
		}

		private void DeleteTask()
		{
			try
			{
				// The delete is written as a save: the GetCopy results for the task and its
				// TaskCustomer, and every photo in copyTask.TaskPhotos, are marked invalid and
				// VrFlSent before TaskSave stores them together.
				var copyTask = Extension.GetCopy<TSM.Task>(Task);
				copyTask.Valid = false;
				copyTask.VrFlSent = true;

				var copyTaskCustomer = Extension.GetCopy<TaskCustomer>(TaskCustomer);
				copyTaskCustomer.Valid = false;
				copyTaskCustomer.VrFlSent = true;

				foreach (var taskPhoto in copyTask.TaskPhotos)
				{
					taskPhoto.Valid = false;
					taskPhoto.VrFlSent = true;
				}

				var isSaved = TaskManager.TaskSave(copyTask, copyTaskCustomer);

				if (isSaved)
				{
					// SetResult and Finish run inside the notification callback, so the screen
					// stays open until that callback fires.
					ControlUtils.NotificationShow(this, GetString(Resource.String.TaskDetailActivity_Notification_delete_task_success), Resource.Drawable.ok, () =>
					{
						SetResult(Result.Ok);
						Finish();
					});
				}
				else
				{
					// When the save fails, each error in copyTask.Errors is shown on its own line.
					ControlUtils.NotificationShow(this, String.Join("\n", copyTask.Errors), Resource.Drawable.warning);
				}
			}
			catch (Exception ex)
			{
				ControlUtils.NotificationShow(this, ex.Message, "");
			}
		}

		private void BtnExecuteTask_Click(object sender, EventArgs e)
		{
			var executeTaskIntent = new Intent(this, typeof(TaskExecuteActivity));
			executeTaskIntent.PutExtra(TaskExecuteActivity.IdTaskCustomerLongKey, TaskCustomer.IdTaskCustomer.GetValueOrDefault());

			StartActivityForResult(executeTaskIntent, ExecuteTaskRequestCode);
		}

		private void BtnEditTask_Click(object sender, EventArgs e)
		{
			var  editTaskIntent = new Intent(this, typeof(AddNewTaskActivity));
			editTaskIntent.PutExtra(AddNewTaskActivity.IdTaskCustomerLongKey, TaskCustomer.IdTaskCustomer.GetValueOrDefault());
			// The customer id is forwarded only if this screen was given one.
			if (Intent.HasExtra(IdCustomerLongKey))
			{
				editTaskIntent.PutExtra(AddNewTaskActivity.IdCustomerLongKey, Intent.GetLongExtra(IdCustomerLongKey, 0));
			}

			StartActivityForResult(editTaskIntent, EditTaskRequestCode);
		}
	}
}
