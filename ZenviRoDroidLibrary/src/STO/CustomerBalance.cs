using ZenviRo.Droid.Library.ORM;

namespace STO
{
	public partial class CustomerBalance : DbObject<CustomerBalance>
	{
	}
}
