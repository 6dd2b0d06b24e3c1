using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class DocumentType : DbObject<DocumentType>
	{
	}
}
