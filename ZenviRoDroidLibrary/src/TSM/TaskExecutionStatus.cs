using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class TaskExecutionStatus : DbObject<TaskExecutionStatus>
	{
	}
}
