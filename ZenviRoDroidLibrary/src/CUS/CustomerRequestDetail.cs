using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class CustomerRequestDetail : DbObject<CustomerRequestDetail>
	{
	}
}
