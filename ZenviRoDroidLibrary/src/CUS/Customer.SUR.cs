using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class Customer
	{
		public long? IdCustomer { get; set; }

		/// <summary>The AEPs the customer takes part in (SUR_AEP_CUSTOMER).</summary>
		public List<SUR.Aep> Aeps => SUR.Aep.Query("SELECT DISTINCT a.* FROM SUR_AEP a JOIN SUR_AEP_CUSTOMER ac ON ac.ID_AEP = a.ID_AEP"
			+ " WHERE ac.ID_CUSTOMER = @p0 ORDER BY a.ID_AEP", IdCustomer);
	}
}
