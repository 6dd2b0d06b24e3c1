using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class ModelType : DbObject<ModelType>
	{
	}
}
