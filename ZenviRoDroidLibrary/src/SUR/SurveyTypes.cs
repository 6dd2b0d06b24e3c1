namespace SUR
{
	public enum SurveyTypes
	{
	}
}
