using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class ActivityDate : DbObject<ActivityDate>
	{
	}
}
