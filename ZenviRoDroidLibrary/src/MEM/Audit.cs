using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class Audit : DbObject<Audit>
	{
	}
}
