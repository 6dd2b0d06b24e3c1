using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	public partial class OpenItem : DbObject<OpenItem>
	{
	}
}
