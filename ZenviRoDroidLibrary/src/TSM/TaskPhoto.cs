using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class TaskPhoto : DbObject<TaskPhoto>
	{
	}
}
