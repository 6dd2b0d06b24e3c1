using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class BusinessCategory : DbObject<BusinessCategory>
	{
	}
}
