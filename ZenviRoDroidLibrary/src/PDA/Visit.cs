using System;
using System.Collections.Generic;
using System.Linq;
using TSM;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>
	/// A customer visit (PDA_VISIT): started by VisitManager.CreateVisit with the position and the
	/// reason when there was no good GPS fix, finished by VisitManager.FinalizeVisit. A visit made
	/// for a TSM activity day carries the activity and its day.
	/// </summary>
	public partial class Visit : DbObject<Visit>
	{
		public long? IdVisit { get; set; }
		public long? IdUser { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdRoute { get; set; }
		public long? IdVisitType { get; set; }
		public long? IdVisitList { get; set; }
		public long? IdVisitListDetail { get; set; }
		public long? IdActivity { get; set; }
		public long? IdActivityDate { get; set; }
		public DateTime? DtVisitStart { get; set; }
		public DateTime? DtVisitEnd { get; set; }
		public decimal? MtLatitudeStart { get; set; }
		public decimal? MtLongitudeStart { get; set; }
		public decimal? MtDistanceToCustomer { get; set; }
		/// <summary>A NoGpsReasons value: the state of the position when the visit started.</summary>
		public long? IdNoGpsReason { get; set; }
		public decimal? MtLatitudeEnd { get; set; }
		public decimal? MtLongitudeEnd { get; set; }
		public long? IdNoSalesReason { get; set; }
		/// <summary>The customer's position was taken on site during the visit.</summary>
		public bool FlExclusiveGps { get; set; }
		public decimal? MtExclusiveLatitude { get; set; }
		public decimal? MtExclusiveLongitude { get; set; }
		public string DsUniqueKey { get; set; }
		public bool? VrFlSent { get; set; }

		CUS.Customer selectedCustomer;

		/// <summary>The visited customer.</summary>
		public CUS.Customer SelectedCustomer => selectedCustomer ?? (selectedCustomer = CUS.Customer.GetInstance(IdCustomer));

		/// <summary>The route the visit is made on.</summary>
		public CUS.Route Route => CUS.Route.GetInstance(IdRoute);

		/// <summary>The dealer of the visited customer.</summary>
		public long? IdDealer => SelectedCustomer?.IdDealer;

		/// <summary>The surveys finished in this visit.</summary>
		public List<long> AnsweredSurveyIds => SurveyIds("SUR_RESULT", "ID_SURVEY", false);

		/// <summary>The surveys started in this visit and not finished yet.</summary>
		public List<long> OnGoingSurveyIds => SurveyIds("SUR_RESULT", "ID_SURVEY", true);

		/// <summary>The planograms checked in this visit.</summary>
		public List<long> AnsweredAepPlanogramSurveyIds => SurveyIds("SUR_RESULT_AEP_PLANOGRAM", "ID_AEP_PLANOGRAM", false);

		/// <summary>The planograms whose check was started in this visit and not finished yet.</summary>
		public List<long> OnGoingAepPlanogramSurveyIds => SurveyIds("SUR_RESULT_AEP_PLANOGRAM", "ID_AEP_PLANOGRAM", true);

		/// <summary>A visit for a TSM activity in which at least one survey was finished.</summary>
		public bool HasAnsweredTsmActivitySurveys => IdActivity != null && AnsweredSurveyIds.Any();

		List<long> SurveyIds(string table, string idColumn, bool onGoing)
		{
			return DbMapper.Ids("SELECT DISTINCT " + idColumn + " FROM " + table + " WHERE ID_VISIT = @p0 AND VR_FL_ONGOING = @p1 AND " + idColumn + " IS NOT NULL", IdVisit, onGoing)
				.Select(id => id.Value)
				.ToList();
		}

		public static Visit RetrieveByVisitId(long? idVisit) => GetInstance(idVisit);

		/// <summary>The visits made for the activity day.</summary>
		public static List<Visit> RetrieveByActivity(long? idActivity, long? idActivityDate)
		{
			return Retrieve("ID_ACTIVITY = @p0 AND ID_ACTIVITY_DATE = @p1 ORDER BY ID_VISIT", idActivity, idActivityDate);
		}
	}
}
