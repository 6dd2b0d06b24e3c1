using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class PromoFreeProductOptions : DbObject<PromoFreeProductOptions>
	{
	}
}
