/*
 * Lists tasks, optionally for one customer passed in the intent, and narrows them with a radio
 * group of new, confirmed and completed tasks and with a filter dialog. OnCreate records the
 * optional customer id, and SetControlsAndEvents binds the views and wires the adapter and
 * radio-group handlers. StartUp then attaches the adapter and checks New, which raises
 * CheckedChange for the first time. The toolbar opens the filter dialog or the add-task screen.
 * When a child screen returns Ok, a radio button is checked again so the group raises
 * CheckedChange anew.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using TSM;

namespace ZenviRo.Droid.Activities
{
	[Activity(Label = "@string/TaskListActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public partial class TaskListActivity : BaseActivity
	{
		RadioGroup rgGroupTaskType;
		RadioButton rbGroupByNew;
		RadioButton rbGroupByCompleted;
		RadioButton rbGroupByConfirmed;
		RecyclerView rcvTaskList;
		LinearLayout llNoData;

		public const string IdCustomerLongKey = "task_list_activity_id_customer_long_key";

		/// <summary>
		/// OnActivityResult compares these per-instance request codes to choose which radio button
		/// to check after a child screen returns Ok.
		/// </summary>
		public int NewTaskRequestCode = GlobalEvents.GetNextRequestCode();
		public int ApproveTaskRequestCode = GlobalEvents.GetNextRequestCode();
		public int TaskDetailRequestCode = GlobalEvents.GetNextRequestCode();

		private List<TaskCustomer> taskCustomers;
		private TaskListAdapter taskListAdapter;

		/// <summary>
		/// False only while OnActivityResult clears the radio group, so anything reading it during
		/// the CheckedChange raised by ClearCheck sees false.
		/// </summary>
		private bool TriggerToTaskSearch = true;

		/// <summary>
		/// Null when no customer extra was passed; the filter dialog then gets a customer option
		/// and the add-task screen gets no customer id.
		/// </summary>
		private long? IdCustomer { get; set; }

		private GenericFilterDialog filterDialog;
		/// <summary>
		/// Built on first access and kept in filterDialog for reuse; IdCustomer must already be set
		/// by then, since it decides whether the customer option is included.
		/// </summary>
		private GenericFilterDialog FilterDialog
		{
			get
			{
				if (filterDialog == null)
				{
					var options = new List<GenericFilterOption>();


					options.Add(new GenericFilterOption(FilterOptions.Route, FilterItemTypes.SingleSelect, Resource.String.TaskListActivity_FilterDialog_Option_label_route));

					if (IdCustomer == null)
					{
						options.Add(new GenericFilterOption(FilterOptions.Customer, FilterItemTypes.CustomerSelect, Resource.String.TaskListActivity_FilterDialog_Option_label_customer));
					}

					options.Add(new GenericFilterOption(FilterOptions.TaskType, FilterItemTypes.SingleSelect, Resource.String.TaskListActivity_FilterDialog_Option_label_task_type));
					options.Add(new GenericFilterOption(FilterOptions.TaskUser, FilterItemTypes.SingleSelect, Resource.String.TaskListActivity_FilterDialog_Option_label_task_author));
					options.Add(new GenericFilterOption(FilterOptions.TaskExecutionStatus, FilterItemTypes.SingleSelect, Resource.String.TaskListActivity_FilterDialog_Option_label_task_execution_status));


					filterDialog = new GenericFilterDialog(options.ToArray());

					// Route options are supplied through this delegate rather than passed in up
					// front.
					filterDialog.GetRoutes = () => CUS.Route.RetrieveRoutesForTaskCustomers();

					// Applying the filter reruns the task search.
					filterDialog.FilterApplied += (sender, result) => SearchTask();
				}

				return filterDialog;
			}
		}

		#region Lifecycle

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.task_list_activity);

			if (Intent.HasExtra(IdCustomerLongKey))
			{
				IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
			}

			SetControlsAndEvents();
			StartUp();
		}

		#endregion

		public override int? ToolbarIconResourceId => Resource.Drawable.back_buttom;

		public override int? ToolbarBackgroundColorResourceId => Resource.Drawable.red_toolbar_backgorund;

		#region Toolbar

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.task_list_menu, menu);

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.menu_item_filter)
			{
				// Showing is skipped while the dialog fragment is already added, so a second tap
				// does not add it twice.
				if (!FilterDialog.IsAdded)
				{
					FilterDialog.Show(SupportFragmentManager, "task_filter_dialog");
				}
			}
			else if (item.ItemId == Resource.Id.menu_item_add)
			{
				var addNewTaskIntent = new Intent(this, typeof(AddNewTaskActivity));

				if (IdCustomer != null)
				{
					addNewTaskIntent.PutExtra(AddNewTaskActivity.IdCustomerLongKey, IdCustomer.GetValueOrDefault());
				}
				StartActivityForResult(addNewTaskIntent, NewTaskRequestCode);
			}
			else if (item.ItemId == Android.Resource.Id.Home)
			{
				OnBackPressed();
			}

			return base.OnOptionsItemSelected(item);
		}
		#endregion

		#region Result

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// RadioGroup.Check raises no CheckedChange for the button that is already checked, so
			// the group is cleared first to make the Check below raise it; the flag is lowered
			// only around the clear.
			if (resultCode == Result.Ok)
			{
				TriggerToTaskSearch = false;
				rgGroupTaskType.ClearCheck();
				TriggerToTaskSearch = true;
			}

			if (requestCode == NewTaskRequestCode && resultCode == Result.Ok)
			{
				// A new task leads to New, an approval to Confirmed, and an Ok from the detail
				// screen back to New.
				rgGroupTaskType.Check(Resource.Id.task_list_activity_rb_group_new);
				return;
			}

			if (requestCode == ApproveTaskRequestCode && resultCode == Result.Ok)
			{
				rgGroupTaskType.Check(Resource.Id.task_list_activity_rb_group_confirmed);
				return;
			}

			if (requestCode == TaskDetailRequestCode && resultCode == Result.Ok)
			{
				rgGroupTaskType.Check(Resource.Id.task_list_activity_rb_group_new);
			}
		}

		#endregion

		#region Control Init

		private void SetControlsAndEvents()
		{
			rgGroupTaskType = FindViewById<RadioGroup>(Resource.Id.task_list_activity_rg_group_task_type);
			rbGroupByNew = FindViewById<RadioButton>(Resource.Id.task_list_activity_rb_group_new);
			rbGroupByConfirmed = FindViewById<RadioButton>(Resource.Id.task_list_activity_rb_group_confirmed);
			rbGroupByCompleted = FindViewById<RadioButton>(Resource.Id.task_list_activity_rb_group_completed);


			llNoData = FindViewById<LinearLayout>(Resource.Id.base_list_header_ll_no_data);

			rcvTaskList = FindViewById<RecyclerView>(Resource.Id.task_list_activity_rcv_tasks);
			rcvTaskList.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

			taskListAdapter = new TaskListAdapter();
			// Item clicks are wired once here; the adapter is attached to the list in StartUp.
			taskListAdapter.ItemClick += TaskListAdapter_ItemClick;

			rgGroupTaskType.CheckedChange += RgGroupTaskType_CheckedChange;
		}
		#endregion

		#region Start up

		private void StartUp()
		{
			rcvTaskList.SetAdapter(taskListAdapter);
			// This must run after the CheckedChange handler is wired in SetControlsAndEvents,
			// because this Check raises the first CheckedChange.
			rgGroupTaskType.Check(Resource.Id.task_list_activity_rb_group_new);
		}
		#endregion
	}
}
