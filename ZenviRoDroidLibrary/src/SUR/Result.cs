using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class Result : DbObject<Result>
	{
	}
}
