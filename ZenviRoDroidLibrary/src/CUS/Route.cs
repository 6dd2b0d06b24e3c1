using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class Route : DbObject<Route>
	{
	}
}
