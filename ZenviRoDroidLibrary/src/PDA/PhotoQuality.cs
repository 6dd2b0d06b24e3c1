using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	public partial class PhotoQuality : DbObject<PhotoQuality>
	{
	}
}
