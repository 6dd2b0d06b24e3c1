using System;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>Stores a task with its customer link and photos in one transaction.</summary>
	public static partial class TaskManager
	{
		/// <summary>
		/// Saves the task, its link to the customer and its photos. A new task gets its author (the
		/// logged-in user) and creation time, and a new link the status New. False, with the errors
		/// on the record, when one does not validate; nothing is stored then.
		/// </summary>
		public static bool TaskSave(Task task, TaskCustomer taskCustomer)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (task.IdTask == null)
				{
					task.DsUniqueKey = Guid.NewGuid().ToString();
					task.IdUserInsert = task.IdUserInsert ?? UserSettings.LastEnteredUserId;
					task.DtInsert = DateTime.Now;
				}
				if (!task.Save())
					return false;

				taskCustomer.IdTask = task.IdTask;
				if (taskCustomer.IdTaskCustomer == null)
				{
					taskCustomer.DsUniqueKey = Guid.NewGuid().ToString();
					taskCustomer.IdTaskExecutionStatus = taskCustomer.IdTaskExecutionStatus ?? (long)TaskExecutionStatusses.New;
				}
				if (!taskCustomer.Save())
					return false;

				foreach (TaskPhoto taskPhoto in task.TaskPhotos)
				{
					taskPhoto.IdTask = task.IdTask;
					if (!taskPhoto.Save())
						return false;
				}

				transaction.Commit();
			}
			return true;
		}
	}
}
