using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// Equipment an AEP places at its customers; each detail is one piece at a position, for all customers of the
	/// AEP or for one.
	/// </summary>
	public partial class AepEquipment : DbObject<AepEquipment>
	{
		public long? IdAepEquipment { get; set; }

		public long? IdAep { get; set; }

		public string DsAepEquipment { get; set; }

		public bool FlMandatoryAnswer { get; set; }

		public List<AepEquipmentDetail> AepEquipmentDetails => AepEquipmentDetail.Retrieve("ID_AEP_EQUIPMENT = @p0", IdAepEquipment);

		/// <summary>The details whose period includes today.</summary>
		public List<AepEquipmentDetail> AepEquipmentVisibleDetails => AepEquipmentDetails
			.Where(d => (d.DtStart == null || d.DtStart.Value.Date <= DateTime.Today) && (d.DtEnd == null || d.DtEnd.Value.Date >= DateTime.Today))
			.ToList();

		/// <summary>The AEP's equipment that has a detail for the customer or for all customers.</summary>
		public static List<AepEquipment> RetrieveByIdAep(long idAep, CUS.Customer customer)
		{
			return Retrieve("ID_AEP = @p0 AND EXISTS (SELECT 1 FROM SUR_AEP_EQUIPMENT_DETAIL d WHERE d.ID_AEP_EQUIPMENT = SUR_AEP_EQUIPMENT.ID_AEP_EQUIPMENT"
				+ " AND (d.ID_CUSTOMER IS NULL OR d.ID_CUSTOMER = @p1))", idAep, customer.IdCustomer);
		}
	}
}
