using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class Survey : DbObject<Survey>
	{
	}
}
