using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A subject a work-with activity is about (TSM_ACTIVITY_SUBJECT, from the back end).</summary>
	public partial class ActivitySubject : DbObject<ActivitySubject>
	{
		public long? IdActivitySubject { get; set; }
		public string DsActivitySubject { get; set; }
	}
}
