using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Dialogs;
using TSM;

namespace ZenviRo.Droid.Activities
{
	public partial class TaskListActivity
	{
		/// <summary>
		/// Lists the valid tasks of the checked group (New: open or overdue; Completed: closed by the
		/// executor; Confirmed: approved or rejected by the author), narrowed by the screen's customer
		/// and by the filter dialog's choices, nearest deadline first.
		/// </summary>
		private void SearchTask()
		{
			List<TaskExecutionStatusses> groupStatuses;
			switch (rgGroupTaskType.CheckedRadioButtonId)
			{
				case Resource.Id.task_list_activity_rb_group_completed:
					groupStatuses = new List<TaskExecutionStatusses> { TaskExecutionStatusses.TaskExecutionStatusClosedComplated, TaskExecutionStatusses.TaskExecutionStatusClosedIncomplete };
					break;
				case Resource.Id.task_list_activity_rb_group_confirmed:
					groupStatuses = new List<TaskExecutionStatusses> { TaskExecutionStatusses.TaskExecutionStatusApproved, TaskExecutionStatusses.TaskExecutionStatusRejected };
					break;
				default:
					groupStatuses = new List<TaskExecutionStatusses> { TaskExecutionStatusses.New, TaskExecutionStatusses.OVERDUE };
					break;
			}

			long? idRoute = null;
			long? idCustomer = IdCustomer;
			long? idTaskType = null;
			long? idTaskUser = null;
			long? idTaskExecutionStatus = null;

			// Filters without a chosen value are skipped. All options are single selections.
			foreach (var filter in FilterDialog.ActiveFilter.Filters.Keys)
			{
				FilterDialog.ActiveFilter.Filters.TryGetValue(filter, out List<long?> filterIds);

				if (filterIds == null || !filterIds.Any())
					continue;

				switch (filter.FilterOption)
				{
					case FilterOptions.Route:
						idRoute = filterIds.FirstOrDefault();
						break;
					case FilterOptions.Customer:
						idCustomer = filterIds.FirstOrDefault();
						break;
					case FilterOptions.TaskType:
						idTaskType = filterIds.FirstOrDefault();
						break;
					case FilterOptions.TaskUser:
						idTaskUser = filterIds.FirstOrDefault();
						break;
					case FilterOptions.TaskExecutionStatus:
						idTaskExecutionStatus = filterIds.FirstOrDefault();
						break;
				}
			}

			// A customer belongs to a route through the visit plans it is on, every plan, as the route choices.
			List<CUS.VisitPlan> routePlans = CUS.VisitPlan.RetriveAll().Where(vp => vp.IdRoute.Equals(idRoute)).ToList();
			taskCustomers = TaskCustomer.RetrieveAll().Where(tc =>
			{
				if (!tc.Valid) return false;
				if (!groupStatuses.Contains((TaskExecutionStatusses)tc.IdTaskExecutionStatus.GetValueOrDefault())) return false;
				if (idCustomer.HasValue && !tc.IdCustomer.Equals(idCustomer)) return false;
				if (idTaskExecutionStatus.HasValue && !tc.IdTaskExecutionStatus.Equals(idTaskExecutionStatus)) return false;
				if (idTaskType.HasValue && !tc.Task.IdTaskType.Equals(idTaskType)) return false;
				if (idTaskUser.HasValue && !tc.Task.IdUserInsert.Equals(idTaskUser)) return false;
				if (idRoute.HasValue && !routePlans.Any(vp => CUS.VisitPlanDetail.RetrieveByVisitPlanAndCustomer(vp.IdVisitPlan, tc.IdCustomer) != null)) return false;
				return true;
			})
			.OrderBy(tc => tc.Task.DtDeadline ?? DateTime.MaxValue)
			.ToList();

			taskListAdapter.Items = taskCustomers;

			if (taskCustomers.Any())
			{
				rcvTaskList.Visibility = ViewStates.Visible;
				llNoData.Visibility = ViewStates.Gone;
			}
			else
			{
				rcvTaskList.Visibility = ViewStates.Gone;
				llNoData.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// An open task opens its detail (edit, execute, delete); a closed one opens the approval
		/// screen, which offers approve and reject only while the closing is not decided yet.
		/// </summary>
		private void TaskListAdapter_ItemClick(object sender, TaskCustomer e)
		{
			var status = (TaskExecutionStatusses)e.IdTaskExecutionStatus.GetValueOrDefault();

			if (status == TaskExecutionStatusses.New || status == TaskExecutionStatusses.OVERDUE)
			{
				var taskDetailIntent = new Intent(this, typeof(TaskDetailActivity));
				taskDetailIntent.PutExtra(TaskDetailActivity.IdTaskCustomerLongKey, e.IdTaskCustomer.GetValueOrDefault());

				if (IdCustomer != null)
				{
					taskDetailIntent.PutExtra(TaskDetailActivity.IdCustomerLongKey, IdCustomer.GetValueOrDefault());
				}
				StartActivityForResult(taskDetailIntent, TaskDetailRequestCode);
			}
			else
			{
				var taskApproveIntent = new Intent(this, typeof(TaskApproveActivity));
				taskApproveIntent.PutExtra(TaskApproveActivity.TaskApproveActivityIdTaskCustomer, e.IdTaskCustomer.GetValueOrDefault());

				StartActivityForResult(taskApproveIntent, ApproveTaskRequestCode);
			}
		}

		/// <summary>
		/// Each check of a group lists its tasks; clearing the check (TriggerToTaskSearch false)
		/// lists nothing.
		/// </summary>
		private void RgGroupTaskType_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			if (!TriggerToTaskSearch || e.CheckedId == -1)
				return;

			SearchTask();
		}
	}
}
