using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class RequestHeader : DbObject<RequestHeader>
	{
	}
}
