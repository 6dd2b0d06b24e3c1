using System;
using System.Linq;
using TSM;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>Starts and finishes customer visits.</summary>
	public static partial class VisitManager
	{
		/// <summary>
		/// Starts the visit to the customer, or goes on with the visit idVisit when it is given and a
		/// new unplanned visit is not asked for (it is opened again and will be sent again). A new
		/// visit is made on the route of the customer's visit plan (the plan of the visit list when
		/// there is one) and keeps where it started: the position, the reason for a missing or bad
		/// fix, the distance to the customer, and the GPS or server time (else the device's).
		/// An unplanned visit belongs to no visit list. The first visit of an activity day not started
		/// yet (an audit's) starts that day: it is then the day in progress.
		/// </summary>
		public static Visit CreateVisit(CUS.Customer customer, long? idVisitList, long? idVisitListDetail, long? idVisitType, decimal? latitude, decimal? longitude,
			NoGpsReasons noGpsReason, decimal? distanceToCustomer, long? idActivity, long? idActivityDate, bool isNewUnplannedVisit, DateTime? gpsOrServerTime, long? idVisit)
		{
			Visit visit = !isNewUnplannedVisit && idVisit != null ? Visit.GetInstance(idVisit) : null;
			if (visit != null)
			{
				visit.DtVisitEnd = null;
				visit.VrFlSent = false;
			}
			else
			{
				visit = new Visit
				{
					IdUser = UserSettings.LastEnteredUserId,
					IdCustomer = customer.IdCustomer,
					IdVisitType = idVisitType,
					IdVisitList = isNewUnplannedVisit ? null : idVisitList,
					IdVisitListDetail = isNewUnplannedVisit ? null : idVisitListDetail,
					IdActivity = idActivity,
					IdActivityDate = idActivityDate,
					DtVisitStart = gpsOrServerTime ?? DateTime.Now,
					MtLatitudeStart = latitude,
					MtLongitudeStart = longitude,
					IdNoGpsReason = (long)noGpsReason,
					MtDistanceToCustomer = distanceToCustomer,
					DsUniqueKey = Guid.NewGuid().ToString(),
					VrFlSent = false
				};
				visit.IdRoute = DbMapper.Ids(
					"SELECT p.ID_ROUTE FROM CUS_VISIT_PLAN_DETAIL d JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = d.ID_VISIT_PLAN WHERE d.ID_CUSTOMER = @p0 " +
					"ORDER BY p.ID_VISIT_PLAN IN (SELECT l.ID_VISIT_PLAN FROM CUS_VISIT_LIST l WHERE l.ID_VISIT_LIST = @p1) DESC, p.ID_VISIT_PLAN LIMIT 1",
					visit.IdCustomer, visit.IdVisitList).FirstOrDefault();
			}

			if (!visit.Save())
				throw new InvalidOperationException(visit.GetErrorText());

			var activityDate = new ActivityDate(idActivityDate);
			if (idActivityDate != null && activityDate.IdActivityDate != null && activityDate.DtDayStart == null)
			{
				activityDate.DtDayStart = visit.DtVisitStart;
				activityDate.VrFlSent = false;
				activityDate.Save();
				Global.OnGoingActivityDate = null;
			}
			return visit;
		}

		/// <summary>
		/// Finishes the visit: its end (the GPS or server time, else the device's), the position, the
		/// reason when nothing was sold, and its type; it is then sent at the next transfer. The
		/// comment of a visit for a TSM activity is the activity's comment on the customer for the
		/// day (a comment already there gets the new text).
		/// </summary>
		public static void FinalizeVisit(Visit visit, decimal? latitude, decimal? longitude, long? idNoSalesReason, string comment, DateTime? gpsOrServerTime)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				visit.DtVisitEnd = gpsOrServerTime ?? DateTime.Now;
				visit.MtLatitudeEnd = latitude;
				visit.MtLongitudeEnd = longitude;
				visit.IdNoSalesReason = idNoSalesReason;
				visit.VrFlSent = false;
				// Only the columns of the finish change: what was stored during the visit (such as the
				// customer's position taken on site) stays.
				DbMapper.Execute(
					"UPDATE PDA_VISIT SET ID_VISIT_TYPE = @p1, DT_VISIT_END = @p2, MT_LATITUDE_END = @p3, MT_LONGITUDE_END = @p4, ID_NO_SALES_REASON = @p5, VR_FL_SENT = @p6 WHERE ID_VISIT = @p0",
					visit.IdVisit, visit.IdVisitType, visit.DtVisitEnd, visit.MtLatitudeEnd, visit.MtLongitudeEnd, visit.IdNoSalesReason, visit.VrFlSent);

				if (visit.IdActivity != null && !string.IsNullOrWhiteSpace(comment))
				{
					ActivityComment activityComment = ActivityComment.RetrieveFirst("ID_ACTIVITY_DATE = @p0 AND ID_COMMENT_TARGET = @p1 AND ID_COMMENT_TYPE = 2 AND VALID = 1", visit.IdActivityDate, visit.IdCustomer);
					if (activityComment == null)
					{
						var activity = new Activity(visit.IdActivity);
						var activityDate = new ActivityDate(visit.IdActivityDate);
						activityComment = new ActivityComment
						{
							IdActivity = visit.IdActivity,
							IdActivityDate = visit.IdActivityDate,
							IdCommentTarget = visit.IdCustomer,
							IdCommentType = 2,
							DsUniqueKey = Guid.NewGuid().ToString(),
							DsActivityUniqueKey = activity.DsUniqueKey,
							DsActivityDateUniqueKey = activityDate.DsUniqueKey
						};
					}
					activityComment.DsComment = comment.Trim();
					if (!activityComment.Save())
						throw new InvalidOperationException(activityComment.GetErrorText());
				}

				transaction.Commit();
			}
		}
	}
}
