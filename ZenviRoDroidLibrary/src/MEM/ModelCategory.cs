using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class ModelCategory : DbObject<ModelCategory>
	{
	}
}
