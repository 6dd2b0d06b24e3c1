using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class CustomerTelephone : DbObject<CustomerTelephone>
	{
	}
}
