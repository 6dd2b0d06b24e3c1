using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class SurveyCategory : DbObject<SurveyCategory>
	{
	}
}
