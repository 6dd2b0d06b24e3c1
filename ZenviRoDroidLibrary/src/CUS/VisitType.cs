using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class VisitType : DbObject<VisitType>
	{
	}
}
