using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class ProductCache : DbObject<ProductCache>
	{
	}
}
