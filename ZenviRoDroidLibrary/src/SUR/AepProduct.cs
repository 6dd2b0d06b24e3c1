using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepProduct : DbObject<AepProduct>
	{
	}
}
