using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class PromotionReward : DbObject<PromotionReward>
	{
	}
}
