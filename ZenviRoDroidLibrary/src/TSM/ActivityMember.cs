using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A team member an activity is about (TSM_ACTIVITY_MEMBER).</summary>
	public partial class ActivityMember : DbObject<ActivityMember>
	{
		public long? IdActivityMember { get; set; }
		public long? IdActivity { get; set; }
		public long? IdUser { get; set; }
		public string DsUniqueKey { get; set; }
		public string DsActivityUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>
		/// Looked up from IdUser on every read. This member does not cache the result.
		/// </summary>
		public SEC.User User => SEC.User.GetInstance(IdUser);
	}
}
