using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A row of the visit screens: a customer on a visit plan, or on the visit list of a day (the
	/// customers planned for that day, CUS_VISIT_LIST / CUS_VISIT_LIST_DETAIL, plus the unplanned
	/// visits made that day).
	/// </summary>
	public partial class VisitPlanAndListItem
	{
		public long? IdVisitPlan { get; set; }
		public long? IdVisitPlanDetail { get; set; }
		public long? IdVisitList { get; set; }
		public long? IdVisitListDetail { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdVisitType { get; set; }
		/// <summary>On the visit list: the visit made for the row, 0 when none yet.</summary>
		public long? IdVisit { get; set; }
		/// <summary>Planned (on the plan or the list) rather than an unplanned visit.</summary>
		public bool FlPlanned { get; set; }
		public long? MtSequence { get; set; }
		/// <summary>The weekdays the customer is visited on (see VisitPlanDetail).</summary>
		public string DsDays { get; set; }

		Customer customer;

		public Customer Customer => customer ?? (customer = Customer.GetInstance(IdCustomer));

		/// <summary>Whether the customer is visited on the weekday (1 = Monday ... 7 = Sunday).</summary>
		public bool IsOnDay(int dayIndex) => VisitPlanDetail.Numbers(DsDays).Contains(dayIndex);

		const string PlanColumns =
			"SELECT d.ID_VISIT_PLAN, d.ID_VISIT_PLAN_DETAIL, d.ID_CUSTOMER, 1 AS FL_PLANNED, d.MT_SEQUENCE, d.DS_DAYS FROM CUS_VISIT_PLAN_DETAIL d ";

		/// <summary>
		/// The visit list of the plan on the date, in list order: the planned customers with the visit
		/// made for each (0 when none), then the unplanned visits of the day.
		/// </summary>
		public static List<VisitPlanAndListItem> RetrieveOnVisitList(long? idVisitPlan, DateTime date)
		{
			return DbMapper.Rows<VisitPlanAndListItem>(
				"SELECT l.ID_VISIT_PLAN, ld.ID_VISIT_LIST, ld.ID_VISIT_LIST_DETAIL, ld.ID_CUSTOMER, ld.ID_VISIT_TYPE, 1 AS FL_PLANNED, ld.MT_SEQUENCE, " +
				"IFNULL((SELECT MAX(v.ID_VISIT) FROM PDA_VISIT v WHERE v.ID_VISIT_LIST_DETAIL = ld.ID_VISIT_LIST_DETAIL), 0) AS ID_VISIT, " +
				"(SELECT pd.DS_DAYS FROM CUS_VISIT_PLAN_DETAIL pd WHERE pd.ID_VISIT_PLAN = l.ID_VISIT_PLAN AND pd.ID_CUSTOMER = ld.ID_CUSTOMER) AS DS_DAYS, 0 AS SORT " +
				"FROM CUS_VISIT_LIST_DETAIL ld JOIN CUS_VISIT_LIST l ON l.ID_VISIT_LIST = ld.ID_VISIT_LIST " +
				"WHERE l.ID_VISIT_PLAN = @p0 AND date(l.DT_VISIT_LIST) = date(@p1) " +
				"UNION ALL " +
				"SELECT NULL, NULL, NULL, v.ID_CUSTOMER, v.ID_VISIT_TYPE, 0, NULL, v.ID_VISIT, NULL, 1 " +
				"FROM PDA_VISIT v WHERE v.ID_VISIT_LIST_DETAIL IS NULL AND date(v.DT_VISIT_START) = date(@p1) " +
				"ORDER BY SORT, MT_SEQUENCE, ID_VISIT",
				idVisitPlan, date);
		}

		/// <summary>The customers of the visit plans, in route order (or by name when orderBySequence is false).</summary>
		public static List<VisitPlanAndListItem> RetrieveOnVisitPlan(List<long?> idVisitPlans, bool orderBySequence)
		{
			List<long?> ids = idVisitPlans.Where(id => id != null).Distinct().ToList();
			List<VisitPlanAndListItem> items = DbMapper.Rows<VisitPlanAndListItem>(
				PlanColumns + "WHERE d.ID_VISIT_PLAN IN (" + CusDb.InList(0, ids.Count) + ") ORDER BY d.ID_VISIT_PLAN, d.MT_SEQUENCE",
				ids.Cast<object>().ToArray());
			return orderBySequence ? items : items.OrderBy(i => i.Customer?.DsCustomer).ToList();
		}

		/// <summary>The customers of the plans of other agents on routes that let others see them.</summary>
		public static List<VisitPlanAndListItem> RetrieveVisitPlansOfOtherRoutes(long? idAgent)
		{
			return DbMapper.Rows<VisitPlanAndListItem>(
				PlanColumns + "JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = d.ID_VISIT_PLAN JOIN CUS_ROUTE r ON r.ID_ROUTE = p.ID_ROUTE " +
				"WHERE r.FL_OTHERS_CAN_SEE = 1 AND (@p0 IS NULL OR p.ID_AGENT IS NULL OR p.ID_AGENT <> @p0) ORDER BY d.ID_VISIT_PLAN, d.MT_SEQUENCE",
				idAgent);
		}

		/// <summary>
		/// The customers of the visit plans, each once; of every plan on the device when no plan is given
		/// (a supervisor without an agent).
		/// </summary>
		public static List<VisitPlanAndListItem> RetrieveOnVisitPlanForPhotoReporting(List<long?> idVisitPlans)
		{
			List<long?> ids = idVisitPlans.Where(id => id != null).Distinct().ToList();
			List<VisitPlanAndListItem> items = DbMapper.Rows<VisitPlanAndListItem>(
				PlanColumns + (ids.Any() ? "WHERE d.ID_VISIT_PLAN IN (" + CusDb.InList(0, ids.Count) + ") " : "") + "ORDER BY d.ID_VISIT_PLAN, d.MT_SEQUENCE",
				ids.Cast<object>().ToArray());
			return items.GroupBy(i => i.IdCustomer).Select(g => g.First()).ToList();
		}
	}
}
