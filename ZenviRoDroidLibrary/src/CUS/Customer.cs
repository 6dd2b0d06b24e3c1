using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class Customer : DbObject<Customer>
	{
	}
}
