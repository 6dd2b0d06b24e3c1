using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A kind of activity (TSM_ACTIVITY_TYPE, from the back end), with the colour the calendar shows it in.</summary>
	public partial class ActivityType : DbObject<ActivityType>
	{
		public long? IdActivityType { get; set; }
		public string DsActivityType { get; set; }
		/// <summary>"#RRGGBB".</summary>
		public string DsColor { get; set; }

		public ActivityTypes ActivityTypeEnum => (ActivityTypes)IdActivityType.GetValueOrDefault();
	}
}
