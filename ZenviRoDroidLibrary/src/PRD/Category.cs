using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class Category : DbObject<Category>
	{
	}
}
