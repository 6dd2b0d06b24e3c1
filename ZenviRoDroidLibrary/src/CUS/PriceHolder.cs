using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class PriceHolder : DbObject<PriceHolder>
	{
	}
}
