using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class TaskType : DbObject<TaskType>
	{
	}
}
