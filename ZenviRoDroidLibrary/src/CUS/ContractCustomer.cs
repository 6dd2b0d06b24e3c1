using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class ContractCustomer : DbObject<ContractCustomer>
	{
	}
}
