using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The check of one planogram at a customer's visit: per planogram picture, whether the shelf complies and the
	/// photos taken (ResultAepPlanogramDetails, kept in memory and stored by
	/// ResultAepPlanogramManager.SaveResultAepPlanogram).
	/// </summary>
	public partial class ResultAepPlanogram : DbObject<ResultAepPlanogram>
	{
		List<ResultAepPlanogramDetail> resultAepPlanogramDetails;

		public long? IdResultAepPlanogram { get; set; }

		public long? IdAep { get; set; }

		public long? IdAepPlanogram { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdVisit { get; set; }

		public string DsUniqueKey { get; set; }

		public DateTime? DtResult { get; set; }

		public bool VrFlOngoing { get; set; }

		public bool VrFlSent { get; set; }

		public List<ResultAepPlanogramDetail> ResultAepPlanogramDetails => resultAepPlanogramDetails
			?? (resultAepPlanogramDetails = IdResultAepPlanogram == null ? new List<ResultAepPlanogramDetail>()
				: ResultAepPlanogramDetail.Retrieve("ID_RESULT_AEP_PLANOGRAM = @p0 ORDER BY ID_RESULT_AEP_PLANOGRAM_DETAIL", IdResultAepPlanogram));

		/// <summary>The check of the planogram at the customer's visit; a new one when there is none.</summary>
		public static ResultAepPlanogram RetrieveByIdAepPlanogram(long? idAepPlanogram, long? idCustomer, long? idVisit)
		{
			return RetrieveFirst("ID_AEP_PLANOGRAM = @p0 AND ID_CUSTOMER = @p1 AND ID_VISIT = @p2", idAepPlanogram, idCustomer, idVisit)
				?? new ResultAepPlanogram();
		}
	}
}
