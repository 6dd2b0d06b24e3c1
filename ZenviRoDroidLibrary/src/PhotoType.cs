using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library
{
	public partial class PhotoType : DbObject<PhotoType>
	{
	}
}
