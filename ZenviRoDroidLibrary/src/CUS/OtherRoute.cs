using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class OtherRoute : DbObject<OtherRoute>
	{
	}
}
