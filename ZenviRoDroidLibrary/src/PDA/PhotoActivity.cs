using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	public partial class PhotoActivity : DbObject<PhotoActivity>
	{
	}
}
