using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class Activity : DbObject<Activity>
	{
	}
}
