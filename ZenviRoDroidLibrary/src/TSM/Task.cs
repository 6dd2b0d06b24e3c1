using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// A task to be done at a customer (TSM_TASK), with its photos. The link to the customer and the
	/// execution there is a TaskCustomer. Tasks come from the back end or are created on the device
	/// through TaskManager.
	/// </summary>
	public partial class Task : DbObject<Task>
	{
		public long? IdTask { get; set; }
		public long? IdTaskType { get; set; }
		public string DsTask { get; set; }
		public string DsDescription { get; set; }
		public DateTime? DtDeadline { get; set; }
		/// <summary>Closing the task as completed needs at least one photo.</summary>
		public bool FlPhotoMandatory { get; set; }
		/// <summary>The author.</summary>
		public long? IdUserInsert { get; set; }
		public DateTime? DtInsert { get; set; }
		/// <summary>Created at the back end; such tasks can't be deleted or edited on the device.</summary>
		public bool FlWeb { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public TaskType TaskType => TaskType.GetInstance(IdTaskType);

		public SEC.User UserInsert => SEC.User.GetInstance(IdUserInsert);

		List<TaskPhoto> taskPhotos;

		/// <summary>The photos of the task (deleted ones included, with Valid false); a new task starts with none.</summary>
		public List<TaskPhoto> TaskPhotos
		{
			get
			{
				if (taskPhotos == null)
					taskPhotos = IdTask == null ? new List<TaskPhoto>() : TaskPhoto.Retrieve("ID_TASK = @p0 ORDER BY ID_TASK_PHOTO", IdTask);
				return taskPhotos;
			}
		}

		/// <summary>The stored task with the id; a new, empty task when there is none.</summary>
		public static new Task GetInstance(object id) => DbObject<Task>.GetInstance(id) ?? new Task();

		/// <summary>The users who wrote tasks.</summary>
		public static List<SEC.User> RetrieveTaskUsers()
		{
			return SEC.User.Query("SELECT * FROM SEC_USER WHERE ID_USER IN (SELECT ID_USER_INSERT FROM TSM_TASK WHERE VALID = 1) ORDER BY DS_USER_DESCRIPTION");
		}

		protected override void Validate()
		{
			if (string.IsNullOrWhiteSpace(DsTask))
				Errors.Add("The task needs a name.");
		}
	}
}
