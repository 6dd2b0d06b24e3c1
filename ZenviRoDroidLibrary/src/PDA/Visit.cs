using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	public partial class Visit : DbObject<Visit>
	{
	}
}
