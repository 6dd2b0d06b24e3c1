using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A planogram the customer's shelves are checked against: of an AEP, or of one customer without an AEP. Its
	/// details are the planogram's pictures.
	/// </summary>
	public partial class AepPlanogram : DbObject<AepPlanogram>
	{
		List<AepPlanogramDetail> aepPlanogramDetails;

		public long? IdAepPlanogram { get; set; }

		public long? IdAep { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdSurveyCategory { get; set; }

		public string DsAepPlanogram { get; set; }

		public DateTime? DtStart { get; set; }

		public DateTime? DtEnd { get; set; }

		public bool FlMandatoryAnswer { get; set; }

		public bool FlMandatoryPhotoAnswer { get; set; }

		public Aep Aep => Aep.GetInstance(IdAep);

		public SurveyCategory SurveyCategory => SurveyCategory.GetInstance(IdSurveyCategory);

		public List<AepPlanogramDetail> AepPlanogramDetails => aepPlanogramDetails
			?? (aepPlanogramDetails = AepPlanogramDetail.Retrieve("ID_AEP_PLANOGRAM = @p0 ORDER BY ID_AEP_PLANOGRAM_DETAIL", IdAepPlanogram));
	}
}
