using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// A task at one customer (TSM_TASK_CUSTOMER): its execution state, who closed it and when, who
	/// approved the closing, and the photos taken when it was executed.
	/// </summary>
	public partial class TaskCustomer : DbObject<TaskCustomer>
	{
		public long? IdTaskCustomer { get; set; }
		public long? IdTask { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdTaskExecutionStatus { get; set; }
		/// <summary>The executor's comment.</summary>
		public string DsComment { get; set; }
		public DateTime? DtCompleted { get; set; }
		public long? IdUserCompleted { get; set; }
		public DateTime? DtApproved { get; set; }
		public long? IdUserApproved { get; set; }
		/// <summary>Assigned at the back end; only tasks created on the device can be edited there.</summary>
		public bool FlWeb { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public Task Task => Task.GetInstance(IdTask);

		public CUS.Customer Customer => CUS.Customer.GetInstance(IdCustomer);

		public TaskExecutionStatus TaskExecutionStatus => TaskExecutionStatus.GetInstance(IdTaskExecutionStatus);

		public SEC.User UserCompleted => SEC.User.GetInstance(IdUserCompleted);

		public SEC.User UserApproved => SEC.User.GetInstance(IdUserApproved);

		/// <summary>The task's execution recorded at the back end as an activity at the customer; null when there is none.</summary>
		public TaskExternalCustomerActivity TaskExternalCustomerActivity => TaskExternalCustomerActivity.RetrieveFirst("ID_TASK_CUSTOMER = @p0", IdTaskCustomer);

		/// <summary>The customer's answer to the task's configuration, recorded at the back end; null when there is none.</summary>
		public TaskConfigurationCustomerAnswer TaskConfigurationCustomerAnswer => TaskConfigurationCustomerAnswer.RetrieveFirst("ID_TASK_CUSTOMER = @p0", IdTaskCustomer);

		List<TaskCustomerPhoto> taskCustomerPhotos;

		/// <summary>The execution photos (deleted ones included, with Valid false).</summary>
		public List<TaskCustomerPhoto> TaskCustomerPhotos
		{
			get
			{
				if (taskCustomerPhotos == null)
					taskCustomerPhotos = IdTaskCustomer == null ? new List<TaskCustomerPhoto>() : TaskCustomerPhoto.Retrieve("ID_TASK_CUSTOMER = @p0 ORDER BY ID_TASK_CUSTOMER_PHOTO", IdTaskCustomer);
				return taskCustomerPhotos;
			}
		}

		/// <summary>Closed as completed, or approved.</summary>
		public bool IsDone()
		{
			TaskExecutionStatusses status = (TaskExecutionStatusses)IdTaskExecutionStatus.GetValueOrDefault();
			return status == TaskExecutionStatusses.TaskExecutionStatusClosedComplated || status == TaskExecutionStatusses.TaskExecutionStatusApproved;
		}

		/// <summary>The stored task customer with the id; a new, empty one when there is none.</summary>
		public static new TaskCustomer GetInstance(object id) => DbObject<TaskCustomer>.GetInstance(id) ?? new TaskCustomer();

		/// <summary>The valid tasks of the customer.</summary>
		public static List<TaskCustomer> RetrieveByCustomer(long? idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 AND VALID = 1 ORDER BY ID_TASK_CUSTOMER", idCustomer);
		}

		/// <summary>The valid task customers changed on the device and not sent yet.</summary>
		public static List<TaskCustomer> RetrieveForDataTransfer()
		{
			return Retrieve("VR_FL_SENT = 0 AND VALID = 1");
		}

		protected override void Validate()
		{
			if (IdTaskExecutionStatus == null)
				Errors.Add("The execution status of the task is missing.");
		}
	}
}
