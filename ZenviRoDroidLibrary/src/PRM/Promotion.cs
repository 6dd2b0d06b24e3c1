using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class Promotion : DbObject<Promotion>
	{
	}
}
