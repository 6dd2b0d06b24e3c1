using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class EquipmentAnswer : DbObject<EquipmentAnswer>
	{
	}
}
