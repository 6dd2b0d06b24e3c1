using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The answer to one AEP equipment detail at a customer's visit; IdEquipmentAnswer is 0 while none is chosen.
	/// </summary>
	public partial class ResultAepEquipment : DbObject<ResultAepEquipment>
	{
		public long? IdResultAepEquipment { get; set; }

		public long? IdAep { get; set; }

		public long? IdAepEquipment { get; set; }

		public long? IdAepEquipmentDetail { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdVisit { get; set; }

		public long IdEquipmentAnswer { get; set; }

		public string DsUniqueKey { get; set; }

		public DateTime? DtResult { get; set; }

		public bool VrFlOngoing { get; set; }

		public bool VrFlSent { get; set; }

		public static List<ResultAepEquipment> RetrieveByIdCustomerAndVisit(long? idCustomer, long? idVisit)
		{
			return Retrieve("ID_CUSTOMER = @p0 AND ID_VISIT = @p1 ORDER BY ID_RESULT_AEP_EQUIPMENT", idCustomer, idVisit);
		}
	}
}
