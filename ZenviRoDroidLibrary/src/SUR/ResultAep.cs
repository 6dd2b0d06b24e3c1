using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAep : DbObject<ResultAep>
	{
	}
}
