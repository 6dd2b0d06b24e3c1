using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	public partial class ActivityComment : DbObject<ActivityComment>
	{
	}
}
