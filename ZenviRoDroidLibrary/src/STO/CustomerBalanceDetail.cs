using ZenviRo.Droid.Library.ORM;

namespace STO
{
	public partial class CustomerBalanceDetail : DbObject<CustomerBalanceDetail>
	{
	}
}
