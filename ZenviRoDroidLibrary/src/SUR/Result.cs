using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The answers to one survey: at a customer's visit, or in a team activity (work-with, certification, audit), where
	/// a result of the team member rather than of a customer has IdCustomer -1. The Retrieve... methods that look for
	/// one result give a new, empty result when there is none, so a screen can always fill and save what it gets.
	/// ResultDetails is loaded once and kept; SurveyManager.SurveySave stores it with the result.
	/// </summary>
	public partial class Result : DbObject<Result>
	{
		/// <summary>IdCustomer of a result that belongs to no customer.</summary>
		const long NoCustomer = -1;

		List<ResultDetail> resultDetails;

		public long? IdResult { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdUser { get; set; }

		public long? IdVisit { get; set; }

		public long? IdTsmActivity { get; set; }

		public long? IdTsmActivityDate { get; set; }

		public string DsUniqueKey { get; set; }

		public string DsActivityUniqueKey { get; set; }

		public string DsActivityDateUniqueKey { get; set; }

		public DateTime? DtAnswer { get; set; }

		/// <summary>The points of the answers; set when the result is saved.</summary>
		public long? MtScore { get; set; }

		public bool VrFlOngoing { get; set; }

		public bool VrFlSent { get; set; }

		public List<ResultDetail> ResultDetails => resultDetails
			?? (resultDetails = IdResult == null ? new List<ResultDetail>() : ResultDetail.Retrieve("ID_RESULT = @p0 ORDER BY ID_RESULT_DETAIL", IdResult));

		static Result FirstOrNew(string where, params object[] values)
		{
			return RetrieveFirst(where + " ORDER BY DT_ANSWER DESC, ID_RESULT DESC", values) ?? new Result();
		}

		/// <summary>The user's result of the survey at the visit.</summary>
		public static Result RetrieveVisitResult(long? idVisit, long? idSurvey, long? idUser)
		{
			return FirstOrNew("ID_VISIT = @p0 AND ID_SURVEY = @p1 AND ID_USER = @p2", idVisit, idSurvey, idUser);
		}

		/// <summary>The customer's latest result of the survey.</summary>
		public static Result RetrieveVisitResult(long? idCustomer, long? idSurvey)
		{
			return FirstOrNew("ID_CUSTOMER = @p0 AND ID_SURVEY = @p1", idCustomer, idSurvey);
		}

		/// <summary>
		/// The team member's own result of the survey on the activity date; with dtAnswer, only one answered on that
		/// day.
		/// </summary>
		public static Result RetrieveResultByUserAndActivity(long? idUser, long? idActivityDate, long? idSurvey, DateTime? dtAnswer)
		{
			return FirstOrNew("ID_USER = @p0 AND ID_TSM_ACTIVITY_DATE = @p1 AND ID_SURVEY = @p2 AND IFNULL(ID_CUSTOMER, @p3) = @p3"
				+ " AND (@p4 IS NULL OR date(DT_ANSWER) = date(@p4))", idUser, idActivityDate, idSurvey, NoCustomer, dtAnswer);
		}

		/// <summary>The customer's result of the survey on the activity date; with dtAnswer, only one answered on that day.</summary>
		public static Result RetrieveResultByCustomerAndActivity(long? idCustomer, long? idActivityDate, long? idSurvey, DateTime? dtAnswer)
		{
			return FirstOrNew("ID_CUSTOMER = @p0 AND ID_TSM_ACTIVITY_DATE = @p1 AND ID_SURVEY = @p2 AND (@p3 IS NULL OR date(DT_ANSWER) = date(@p3))",
				idCustomer, idActivityDate, idSurvey, dtAnswer);
		}

		/// <summary>The results of the survey at the customers visited on the activity date; with dtAnswer, those answered on that day.</summary>
		public static List<Result> RetrieveCustomerResultsByActivity(long? idActivityDate, long? idSurvey, DateTime? dtAnswer)
		{
			return Retrieve("ID_TSM_ACTIVITY_DATE = @p0 AND ID_SURVEY = @p1 AND IFNULL(ID_CUSTOMER, @p2) <> @p2 AND (@p3 IS NULL OR date(DT_ANSWER) = date(@p3))"
				+ " ORDER BY DT_ANSWER, ID_RESULT", idActivityDate, idSurvey, NoCustomer, dtAnswer);
		}
	}
}
