namespace TSM
{
	/// <summary>
	/// The ids of TSM_TASK_EXECUTION_STATUS. They start at 1 and run in the order of the status
	/// colours the screens index with them.
	/// </summary>
	public enum TaskExecutionStatusses
	{
		/// <summary>Open, to be done.</summary>
		New = 1,
		TO_DO = New,
		/// <summary>Open past its deadline.</summary>
		OVERDUE = 2,
		/// <summary>Closed by the executor as completed.</summary>
		TaskExecutionStatusClosedComplated = 3,
		DONE = TaskExecutionStatusClosedComplated,
		/// <summary>Closed by the executor as not completed.</summary>
		TaskExecutionStatusClosedIncomplete = 4,
		INVALID = TaskExecutionStatusClosedIncomplete,
		/// <summary>The closing approved by the author.</summary>
		TaskExecutionStatusApproved = 5,
		/// <summary>The closing rejected by the author.</summary>
		TaskExecutionStatusRejected = 6
	}
}
