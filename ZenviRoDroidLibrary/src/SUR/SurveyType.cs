namespace SUR
{
	public partial class SurveyType
	{
	}
}
