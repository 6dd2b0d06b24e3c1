using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class TaskCustomerPhoto : DbObject<TaskCustomerPhoto>
	{
	}
}
