using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class Task : DbObject<Task>
	{
	}
}
