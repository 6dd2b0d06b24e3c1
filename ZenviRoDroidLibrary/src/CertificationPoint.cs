using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library
{
	public partial class CertificationPoint : DbObject<CertificationPoint>
	{
	}
}
