using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer on a visit plan (CUS_VISIT_PLAN_DETAIL), with the days it is visited: the weekdays
	/// (DS_DAYS, "1,4": 1 = Monday ... 7 = Sunday) of the weeks (DS_WEEKS, "1,3") of a cycle of
	/// MT_CYCLE weeks, counted from the ISO week number.
	/// </summary>
	public partial class VisitPlanDetail : DbObject<VisitPlanDetail>
	{
		public long? IdVisitPlanDetail { get; set; }
		public long? IdVisitPlan { get; set; }
		public long? IdCustomer { get; set; }
		/// <summary>Position of the customer in the plan's route.</summary>
		public long? MtSequence { get; set; }
		public string DsDays { get; set; }
		public string DsWeeks { get; set; }
		public long? MtCycle { get; set; }

		public List<int> Days => Numbers(DsDays);

		/// <summary>The weeks of the cycle the customer is visited in; every week when none are given.</summary>
		public List<int> Weeks
		{
			get
			{
				List<int> weeks = Numbers(DsWeeks);
				return weeks.Any() ? weeks : Enumerable.Range(1, Cycle).ToList();
			}
		}

		int Cycle => (int)Math.Max(1, MtCycle.GetValueOrDefault(1));

		/// <summary>The week of the cycle the date falls in, 1 to MT_CYCLE.</summary>
		public int WeekOfCycle(DateTime date) => (ISOWeek.GetWeekOfYear(date) - 1) % Cycle + 1;

		/// <summary>Whether the customer is visited on the date.</summary>
		public bool IsPlannedOn(DateTime date) => Days.Contains(DayIndex(date)) && Weeks.Contains(WeekOfCycle(date));

		/// <summary>The visit days: each weekday's short name with the weeks of the cycle it is visited in.</summary>
		public Dictionary<string, List<long>> ScheduledDays
		{
			get
			{
				List<long> weeks = Weeks.Select(w => (long)w).ToList();
				return Days.Distinct().OrderBy(d => d).ToDictionary(DayName, d => weeks);
			}
		}

		/// <summary>
		/// The next planned visit from today on: its date, its weekday's short name and its week of the
		/// cycle; all null when the customer has no planned day.
		/// </summary>
		public Tuple<DateTime?, string, long?> NextVisitDayInfo
		{
			get
			{
				for (DateTime date = DateTime.Today; date < DateTime.Today.AddDays(7 * Cycle); date = date.AddDays(1))
					if (IsPlannedOn(date))
						return Tuple.Create<DateTime?, string, long?>(date, DayName(DayIndex(date)), WeekOfCycle(date));
				return Tuple.Create<DateTime?, string, long?>(null, null, null);
			}
		}

		public static VisitPlanDetail RetrieveByVisitPlanAndCustomer(long? idVisitPlan, long? idCustomer)
		{
			return RetrieveFirst("ID_VISIT_PLAN = @p0 AND ID_CUSTOMER = @p1", idVisitPlan, idCustomer);
		}

		/// <summary>The customers on the visit plans of the user's agents.</summary>
		public static List<long?> RetrieveCustomerIdsAcordingToUser(long? idUser)
		{
			return DbMapper.Ids(
				"SELECT DISTINCT d.ID_CUSTOMER FROM CUS_VISIT_PLAN_DETAIL d JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = d.ID_VISIT_PLAN " +
				"JOIN CUS_AGENT a ON a.ID_AGENT = p.ID_AGENT WHERE a.ID_USER = @p0", idUser);
		}

		/// <summary>The details of the logged-in agent's visit plan (of all plans without an agent) visited on the weekday (1 = Monday).</summary>
		public static List<VisitPlanDetail> RetrieveOnVisitPlanByDay(int dayIndex)
		{
			long? idVisitPlan = Global.Agent?.IdVisitPlan;
			return Retrieve(idVisitPlan == null ? null : "ID_VISIT_PLAN = @p0", idVisitPlan)
				.Where(d => d.Days.Contains(dayIndex))
				.ToList();
		}

		/// <summary>1 = Monday ... 7 = Sunday.</summary>
		public static int DayIndex(DateTime date) => date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;

		static string DayName(int dayIndex) => CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[dayIndex % 7];

		internal static List<int> Numbers(string text)
		{
			return (text ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(s => int.TryParse(s, out int n) ? n : 0)
				.Where(n => n > 0)
				.ToList();
		}
	}
}
