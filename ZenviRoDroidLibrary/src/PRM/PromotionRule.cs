using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class PromotionRule : DbObject<PromotionRule>
	{
	}
}
