using ZenviRo.Droid.Library.ORM;

namespace POS
{
	public partial class Balance : DbObject<Balance>
	{
	}
}
