using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class RequestDetail : DbObject<RequestDetail>
	{
	}
}
