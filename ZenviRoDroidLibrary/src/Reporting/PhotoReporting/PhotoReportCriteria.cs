namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	/// <summary>
	/// The visit photos of one customer that a user may see, over a period.
	/// </summary>
	public partial class PhotoReportCriteria
	{
		public long? IdUser { get; set; }

		public long? IdCustomer { get; set; }

		public PhotoReportDateCriterias PhotoReportDateCriteria { get; set; }

		/// <summary>
		/// The two-letter language of the survey and question texts the back end answers.
		/// </summary>
		public string DsCulture { get; set; }
	}
}
