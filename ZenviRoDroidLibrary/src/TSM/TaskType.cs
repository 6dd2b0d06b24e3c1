using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A kind of task (TSM_TASK_TYPE, from the back end).</summary>
	public partial class TaskType : DbObject<TaskType>
	{
		public long? IdTaskType { get; set; }
		public string DsTaskType { get; set; }
	}
}
