using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	public partial class PhotoActivityDetail : DbObject<PhotoActivityDetail>
	{
	}
}
