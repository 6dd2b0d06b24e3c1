using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class Aep : DbObject<Aep>
	{
	}
}
