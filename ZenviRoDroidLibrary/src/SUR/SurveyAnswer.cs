using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class SurveyAnswer : DbObject<SurveyAnswer>
	{
	}
}
