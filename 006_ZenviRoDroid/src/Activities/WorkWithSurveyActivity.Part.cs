namespace ZenviRo.Droid.Activities
{
    public partial class WorkWithSurveyActivity
    {
        /// <summary>
        /// The extras (long) the screen reads when it starts, under the names the home screen uses.
        /// </summary>
        public const string ActivityInputParam_IdSurvey = IdSurveyLong;
        public const string ActivityInputParam_IdVisit = IdVisitLong;
    }
}
