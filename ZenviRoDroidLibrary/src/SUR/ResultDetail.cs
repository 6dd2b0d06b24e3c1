using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultDetail : DbObject<ResultDetail>
	{
	}
}
