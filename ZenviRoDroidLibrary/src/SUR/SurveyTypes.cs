namespace SUR
{
	/// <summary>
	/// Survey types (SUR_SURVEY.ID_SURVEY_TYPE) that change how a visit survey is shown; same ids as SurveyType.Type.
	/// </summary>
	public enum SurveyTypes
	{
		ELBEZA_VISIT_SURVEY = 4
	}
}
