using System.Collections.Generic;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace SUR
{
	/// <summary>
	/// One picture of a planogram; the photo file comes from the back end under DsUniqueKey.
	/// </summary>
	public partial class AepPlanogramDetail : DbObject<AepPlanogramDetail>
	{
		public long? IdAepPlanogramDetail { get; set; }

		public long? IdAepPlanogram { get; set; }

		public string DsDescription { get; set; }

		public string DsUniqueKey { get; set; }

		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.AEPPlanogram, DsUniqueKey);

		/// <summary>The pictures of the AEP's planograms meant for all its customers or for this one.</summary>
		public static List<AepPlanogramDetail> RetrieveByIdAep(long idAep, CUS.Customer customer)
		{
			return Query("SELECT d.* FROM SUR_AEP_PLANOGRAM_DETAIL d JOIN SUR_AEP_PLANOGRAM p ON p.ID_AEP_PLANOGRAM = d.ID_AEP_PLANOGRAM"
				+ " WHERE p.ID_AEP = @p0 AND (p.ID_CUSTOMER IS NULL OR p.ID_CUSTOMER = @p1) ORDER BY d.ID_AEP_PLANOGRAM_DETAIL", idAep, customer.IdCustomer);
		}
	}
}
