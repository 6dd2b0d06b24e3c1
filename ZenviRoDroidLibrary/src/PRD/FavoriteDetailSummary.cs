using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class FavoriteDetailSummary : DbObject<FavoriteDetailSummary>
	{
	}
}
