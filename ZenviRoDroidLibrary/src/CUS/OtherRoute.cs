using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A route of another agent that also serves a customer (CUS_OTHER_ROUTE), with the names to show.
	/// </summary>
	public partial class OtherRoute : DbObject<OtherRoute>
	{
		public long? IdOtherRoute { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdVisitPlan { get; set; }
		public long? IdRoute { get; set; }
		public string DsRoute { get; set; }
		public string DsAgent { get; set; }

		public static List<OtherRoute> RetrieveByCustomer(long? idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 ORDER BY DS_ROUTE", idCustomer);
		}
	}
}
