namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The library's resource ids (its R). As in every Android library, the fields are not constants:
	/// the application's ids replace them when the application starts (ResourceIdManager.UpdateIdValues).
	/// </summary>
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class String
		{
			public static int AppDefaultFailMessage = 2131298424;
			public static int AppNoQuestionGroup = 2131298425;
			public static int TsmActivityCustomerListActivity_CurrentActivityDateProgram = 2131298426;
			public static int WorkWithSurveyActivity_ConfirmationSaveSurveyFinishedMessage = 2131298427;
			public static int WorkWithSurveyActivity_ConfirmationSaveSurveyOngoingMessage = 2131298428;
			public static int WorkWithSurveyActivity_MandatoryQuestionMessage = 2131298429;
			public static int WorkWithSurveyActivity_PointsShortName = 2131298430;
			public static int WorkWithSurveyActivity_SurveySavedSuccessfullyMessage = 2131298431;
			public static int WorkWithSurveyActivity_SurveySavedSuccessfullyOngoingMessage = 2131298432;
		}
	}
}
