using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class PromoDiscountOptions : DbObject<PromoDiscountOptions>
	{
	}
}
