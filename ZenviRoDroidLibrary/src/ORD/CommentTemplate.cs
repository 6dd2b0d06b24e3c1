using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class CommentTemplate : DbObject<CommentTemplate>
	{
	}
}
