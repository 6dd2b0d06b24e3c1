using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class Product : DbObject<Product>
	{
	}
}
