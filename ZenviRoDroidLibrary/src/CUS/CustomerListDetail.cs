using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer on a customer list (CUS_CUSTOMER_LIST_DETAIL).
	/// </summary>
	public partial class CustomerListDetail : DbObject<CustomerListDetail>
	{
		public long? IdCustomerListDetail { get; set; }
		public long? IdCustomerList { get; set; }
		public long? IdCustomer { get; set; }

		/// <summary>The customers on the list; on every list when no list is given.</summary>
		public static List<CustomerListDetail> RetriveAll(long? idCustomerList = null)
		{
			return idCustomerList == null ? RetrieveAll() : Retrieve("ID_CUSTOMER_LIST = @p0", idCustomerList);
		}
	}
}
