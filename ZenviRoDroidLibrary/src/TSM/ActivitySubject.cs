using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class ActivitySubject : DbObject<ActivitySubject>
	{
	}
}
