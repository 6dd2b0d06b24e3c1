using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepEquipment : DbObject<AepEquipment>
	{
	}
}
