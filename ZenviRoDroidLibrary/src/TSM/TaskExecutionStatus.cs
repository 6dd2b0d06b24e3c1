using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A state of a task at a customer (TSM_TASK_EXECUTION_STATUS, from the back end).</summary>
	public partial class TaskExecutionStatus : DbObject<TaskExecutionStatus>
	{
		/// <summary>The state of a task closed as completed.</summary>
		public const TaskExecutionStatusses Done = TaskExecutionStatusses.DONE;

		public long? IdTaskExecutionStatus { get; set; }
		public string DsTaskExecutionStatus { get; set; }

		public TaskExecutionStatusses TaskExecutionStatusEnum => (TaskExecutionStatusses)IdTaskExecutionStatus.GetValueOrDefault();

		public override string ToString() => DsTaskExecutionStatus;
	}
}
