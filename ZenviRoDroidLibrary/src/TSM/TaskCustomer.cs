using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class TaskCustomer : DbObject<TaskCustomer>
	{
	}
}
