using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class AppliedPromotion : DbObject<AppliedPromotion>
	{
	}
}
