using ZenviRo.Droid.Library.ORM;

namespace STO
{
	public partial class CustomerStockStatisticDetail : DbObject<CustomerStockStatisticDetail>
	{
	}
}
