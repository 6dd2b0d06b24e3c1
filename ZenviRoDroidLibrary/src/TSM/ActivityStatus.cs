using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A status an activity can have (TSM_ACTIVITY_STATUS, from the back end).</summary>
	public partial class ActivityStatus : DbObject<ActivityStatus>
	{
		public long? IdActivityStatus { get; set; }
		public string DsActivityStatus { get; set; }

		public ActivityStatuses ActivityStatusEnum => (ActivityStatuses)IdActivityStatus.GetValueOrDefault();
	}
}
