using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class Model : DbObject<Model>
	{
	}
}
