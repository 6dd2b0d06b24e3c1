using System;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// One piece of an AEP's equipment at its position; without a customer it is meant for every customer of the AEP.
	/// </summary>
	public partial class AepEquipmentDetail : DbObject<AepEquipmentDetail>
	{
		public long? IdAepEquipmentDetail { get; set; }

		public long? IdAepEquipment { get; set; }

		public long? IdEquipment { get; set; }

		public long? IdCustomer { get; set; }

		public string DsEquipmentPosition { get; set; }

		public DateTime? DtStart { get; set; }

		public DateTime? DtEnd { get; set; }

		public Equipment Equipment => Equipment.GetInstance(IdEquipment);
	}
}
