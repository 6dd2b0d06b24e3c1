using System;
using System.Data.Common;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// One day of an activity (TSM_ACTIVITY_DATE). The day is started (DtDayStart) when the
	/// supervisor opens its work and finished (DtDayEnd) when it is closed.
	/// </summary>
	public partial class ActivityDate : DbObject<ActivityDate>
	{
		public ActivityDate()
		{
		}

		/// <summary>The stored activity day with the id; an empty one when there is none.</summary>
		public ActivityDate(long? idActivityDate)
		{
			TsmDb.Load(this, idActivityDate);
		}

		public long? IdActivityDate { get; set; }
		public long? IdActivity { get; set; }
		public DateTime? DtActivity { get; set; }
		public DateTime? DtDayStart { get; set; }
		public DateTime? DtDayEnd { get; set; }
		public string DsUniqueKey { get; set; }
		public string DsActivityUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public Activity Activity => Activity.GetInstance(IdActivity);

		/// <summary>Saves the day within the open transaction of SfaDb.</summary>
		public bool Save(DbTransaction transaction) => Save();

		/// <summary>
		/// The last finished day of a work-with activity with the team member, before today; null
		/// when there is none.
		/// </summary>
		public static ActivityDate RetrivePreviousWorkWith(long? idUser)
		{
			return Query(
				"SELECT d.* FROM TSM_ACTIVITY_DATE d JOIN TSM_ACTIVITY a ON a.ID_ACTIVITY = d.ID_ACTIVITY " +
				"WHERE d.VALID = 1 AND a.VALID = 1 AND a.ID_ACTIVITY_TYPE = @p0 AND d.DT_DAY_END IS NOT NULL AND date(d.DT_ACTIVITY) < date(@p1) " +
				"AND EXISTS (SELECT 1 FROM TSM_ACTIVITY_MEMBER m WHERE m.ID_ACTIVITY = a.ID_ACTIVITY AND m.VALID = 1 AND m.ID_USER = @p2) " +
				"ORDER BY d.DT_ACTIVITY DESC LIMIT 1",
				(long)ActivityTypes.WorkWithSummary, DateTime.Today, idUser).FirstOrDefault();
		}
	}
}
