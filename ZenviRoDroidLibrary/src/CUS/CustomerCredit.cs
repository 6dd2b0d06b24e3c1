using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class CustomerCredit : DbObject<CustomerCredit>
	{
	}
}
