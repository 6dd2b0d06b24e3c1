namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The promotions used in the orders of a user, on the rep's route when there is one.
	/// </summary>
	public partial class PromoReportCriteria
	{
		public long? IdRoute { get; set; }

		public long? IdUser { get; set; }
	}
}
