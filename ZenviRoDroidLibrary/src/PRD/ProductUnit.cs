using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class ProductUnit : DbObject<ProductUnit>
	{
	}
}
