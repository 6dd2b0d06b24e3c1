using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class InvolvedSurvey : DbObject<InvolvedSurvey>
	{
	}
}
