namespace SUR
{
	/// <summary>
	/// The survey types of the team activities (SUR_SURVEY.ID_SURVEY_TYPE). Surveys of a customer's visit have no type.
	/// </summary>
	public partial class SurveyType
	{
		public enum Type
		{
			WorkWith = 1,
			Certification = 2,
			AuditPredefined = 3
		}
	}
}
