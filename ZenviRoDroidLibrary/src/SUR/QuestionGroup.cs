using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class QuestionGroup : DbObject<QuestionGroup>
	{
	}
}
