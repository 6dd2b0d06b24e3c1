using ZenviRo.Droid.Library.ORM;

namespace SEC
{
	public partial class User : DbObject<User>
	{
	}
}
