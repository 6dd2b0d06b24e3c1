namespace SUR
{
	public partial class SurveyManager
	{
	}
}
