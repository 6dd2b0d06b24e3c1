using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class CustomerSalesStatistic : DbObject<CustomerSalesStatistic>
	{
	}
}
