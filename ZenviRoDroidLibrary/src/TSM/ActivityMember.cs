using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class ActivityMember : DbObject<ActivityMember>
	{
	}
}
