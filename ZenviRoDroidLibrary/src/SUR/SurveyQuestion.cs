using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class SurveyQuestion : DbObject<SurveyQuestion>
	{
	}
}
