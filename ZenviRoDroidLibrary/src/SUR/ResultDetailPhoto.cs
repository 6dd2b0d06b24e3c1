using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultDetailPhoto : DbObject<ResultDetailPhoto>
	{
	}
}
