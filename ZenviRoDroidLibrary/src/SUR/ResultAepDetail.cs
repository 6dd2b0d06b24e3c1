using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepDetail : DbObject<ResultAepDetail>
	{
	}
}
