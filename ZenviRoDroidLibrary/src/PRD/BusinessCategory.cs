using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class BusinessCategory : DbObject<BusinessCategory>
	{
	}
}
