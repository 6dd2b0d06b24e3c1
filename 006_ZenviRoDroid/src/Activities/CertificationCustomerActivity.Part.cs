namespace ZenviRo.Droid.Activities
{
    public partial class CertificationCustomerActivity
    {
        /// <summary>
        /// The extras (long) the screen reads when it starts, under the names the home screen uses.
        /// </summary>
        public const string ActivityInputParam_IdActivity = IdActivityLong;
        public const string ActivityInputParam_IdActivityDate = IdActivityDateLong;
        public const string ActivityInputParam_IdSurveyCustomerActivity = IdSurveyCustomerActivityLong;
        public const string ActivityInputParam_IdCustomer = IdCustomerLong;
    }
}
