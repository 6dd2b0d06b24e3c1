using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepEquipment : DbObject<ResultAepEquipment>
	{
	}
}
