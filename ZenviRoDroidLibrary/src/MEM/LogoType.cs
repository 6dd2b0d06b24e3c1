using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class LogoType : DbObject<LogoType>
	{
	}
}
