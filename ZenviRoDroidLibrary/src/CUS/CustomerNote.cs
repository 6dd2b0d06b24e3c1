using System;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// The rep's note on a customer (CUS_CUSTOMER_NOTE), sent to the back end when changed.
	/// </summary>
	public partial class CustomerNote : DbObject<CustomerNote>
	{
		public long? IdCustomerNote { get; set; }
		public long? IdCustomer { get; set; }
		public string DsNote { get; set; }
		public DateTime? DtUpdate { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }
	}
}
