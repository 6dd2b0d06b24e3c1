using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class NoSalesReason : DbObject<NoSalesReason>
	{
	}
}
