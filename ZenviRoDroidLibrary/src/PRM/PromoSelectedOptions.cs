using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	public partial class PromoSelectedOptions : DbObject<PromoSelectedOptions>
	{
	}
}
