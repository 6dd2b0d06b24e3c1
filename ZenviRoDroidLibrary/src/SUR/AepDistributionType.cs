using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepDistributionType : DbObject<AepDistributionType>
	{
	}
}
