using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The execution of one AEP at a customer's visit: the trade-item answers and the AEP survey answers
	/// (ResultAepDetails, kept in memory and stored by ResultAepManager.SaveResultAep).
	/// </summary>
	public partial class ResultAep : DbObject<ResultAep>
	{
		List<ResultAepDetail> resultAepDetails;

		public long? IdResultAep { get; set; }

		public long? IdAep { get; set; }

		public long? IdAepType { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdVisit { get; set; }

		public string DsUniqueKey { get; set; }

		public DateTime? DtResult { get; set; }

		public bool VrFlSent { get; set; }

		public List<ResultAepDetail> ResultAepDetails
		{
			get => resultAepDetails ?? (resultAepDetails = IdResultAep == null ? new List<ResultAepDetail>()
				: ResultAepDetail.Retrieve("ID_RESULT_AEP = @p0 ORDER BY ID_RESULT_AEP_DETAIL", IdResultAep));
			set => resultAepDetails = value;
		}

		public static List<ResultAep> RetrieveByIdCustomerAndVisit(long? idCustomer, long? idVisit)
		{
			return Retrieve("ID_CUSTOMER = @p0 AND ID_VISIT = @p1 ORDER BY ID_RESULT_AEP", idCustomer, idVisit);
		}

		/// <summary>
		/// Whether a mandatory survey question of the customer's AEPs has no valid answer at the visit in progress.
		/// </summary>
		public static bool IsCustomerHasUnansweredAepQuestion(CUS.Customer customer)
		{
			List<long> idAeps = customer.Aeps.Where(a => a.IdAep.HasValue).Select(a => a.IdAep.Value).ToList();
			List<SurveyQuestion> mandatoryQuestions = SurveyQuestion.RetrieveByIdAeps(idAeps).Where(q => q.FlMandatory).ToList();
			if (!mandatoryQuestions.Any())
				return false;

			List<ResultAepDetail> answers = RetrieveByIdCustomerAndVisit(customer.IdCustomer, Global.Visit.IdVisit)
				.SelectMany(r => r.ResultAepDetails)
				.Where(d => d.Valid)
				.ToList();
			return mandatoryQuestions.Any(q => !answers.Any(d => d.IdQuestion == q.IdQuestion && d.IdAep == q.IdAep));
		}
	}
}
