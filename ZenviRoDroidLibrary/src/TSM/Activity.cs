using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// A team sales management activity (TSM_ACTIVITY): work-with, audit, certification, meeting...
	/// planned by a supervisor on one or more days (ActivityDates) with the team members it is about
	/// (ActivityMembers). Activities come from the back end (FlFromWeb) or are created on the device
	/// through ActivityManager.
	/// </summary>
	public partial class Activity : DbObject<Activity>
	{
		public Activity()
		{
		}

		/// <summary>The stored activity with the id; an empty one when there is none.</summary>
		public Activity(long? idActivity)
		{
			TsmDb.Load(this, idActivity);
		}

		/// <summary>
		/// The type id the customer screens get from the work-with summary: activities of this kind
		/// visit customers together with a team member.
		/// </summary>
		public static long ClassId => (long)ActivityTypes.WorkWithSummary;

		public long? IdActivity { get; set; }
		public long? IdActivityType { get; set; }
		public long? IdActivityStatus { get; set; }
		public long? IdActivitySubject { get; set; }
		/// <summary>The owner: the supervisor who runs the activity.</summary>
		public long? IdUser { get; set; }
		public long? IdCertificationType { get; set; }
		public long? IdSurveyGeneralRequirement { get; set; }
		public long? IdSurveyCustomerActivity { get; set; }
		public long? IdSurveyEmployeeAssessment { get; set; }
		public long? IdSurveyCrPerformance { get; set; }
		public long? IdSurveyHealthSecurity { get; set; }
		public DateTime? DtActivityStart { get; set; }
		public DateTime? DtActivityEnd { get; set; }
		public string DsComment { get; set; }
		public string DsUniqueKey { get; set; }
		/// <summary>Planned at the back end; such activities can't be deleted on the device.</summary>
		public bool FlFromWeb { get; set; }
		public bool VrFlSent { get; set; }

		public ActivityType ActivityType => ActivityType.GetInstance(IdActivityType);

		public ActivitySubject ActivitySubject => ActivitySubject.GetInstance(IdActivitySubject);

		public CertificationType CertificationType => CertificationType.GetInstance(IdCertificationType);

		List<ActivityDate> activityDates;

		/// <summary>The valid days of the activity; a new activity starts with none and gets them added before it is created.</summary>
		public List<ActivityDate> ActivityDates
		{
			get
			{
				if (activityDates == null)
					activityDates = IdActivity == null ? new List<ActivityDate>() : ActivityDate.Retrieve("ID_ACTIVITY = @p0 AND VALID = 1 ORDER BY DT_ACTIVITY", IdActivity);
				return activityDates;
			}
		}

		List<ActivityMember> activityMembers;

		/// <summary>The valid team members of the activity; a new activity gets them added before it is created.</summary>
		public List<ActivityMember> ActivityMembers
		{
			get
			{
				if (activityMembers == null)
					activityMembers = IdActivity == null ? new List<ActivityMember>() : ActivityMember.Retrieve("ID_ACTIVITY = @p0 AND VALID = 1", IdActivity);
				return activityMembers;
			}
		}

		List<ActivityComment> activityComments;

		/// <summary>The valid comments of the activity, loaded on first use; set it to null to read them again.</summary>
		public List<ActivityComment> ActivityComments
		{
			get
			{
				if (activityComments == null)
					activityComments = ActivityComment.RetriveByActivity(IdActivity);
				return activityComments;
			}
			set
			{
				activityComments = value;
			}
		}

		const string ApplicationSelect =
			"SELECT d.* FROM TSM_ACTIVITY_DATE d JOIN TSM_ACTIVITY a ON a.ID_ACTIVITY = d.ID_ACTIVITY " +
			"WHERE d.VALID = 1 AND a.VALID = 1 AND date(d.DT_ACTIVITY) BETWEEN date(@p0) AND date(@p1) ORDER BY d.DT_ACTIVITY, a.ID_ACTIVITY";

		/// <summary>The activities planned on the day, one item per activity day.</summary>
		public static List<ActivityApplication> RetriveByDate(DateTime date) => RetriveByDateRange(date, date);

		/// <summary>The activities planned between the two days (both included), one item per activity day.</summary>
		public static List<ActivityApplication> RetriveByDateRange(DateTime startDate, DateTime endDate)
		{
			var activities = new Dictionary<long?, Activity>();
			var result = new List<ActivityApplication>();
			foreach (ActivityDate activityDate in ActivityDate.Query(ApplicationSelect, startDate, endDate))
			{
				if (!activities.TryGetValue(activityDate.IdActivity, out Activity activity))
					activities[activityDate.IdActivity] = activity = GetInstance(activityDate.IdActivity);
				result.Add(new ActivityApplication { TsmActivity = activity, TsmActivityDate = activityDate });
			}
			return result;
		}

		/// <summary>The number of activity days on each day of the date's month (days without any are left out).</summary>
		public static Dictionary<DateTime, int> RetriveDayCounts(DateTime date)
		{
			var monthStart = new DateTime(date.Year, date.Month, 1);
			return RetriveByDateRange(monthStart, monthStart.AddMonths(1).AddDays(-1))
				.GroupBy(a => a.TsmActivityDate.DtActivity.GetValueOrDefault().Date)
				.ToDictionary(g => g.Key, g => g.Count());
		}
	}
}
