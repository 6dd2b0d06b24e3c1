using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A payer of a customer (CUS_CUSTOMER_PAYER): the main customer who pays for the customer.
	/// </summary>
	public partial class CustomerPayer : DbObject<CustomerPayer>
	{
		public long? IdCustomerPayer { get; set; }
		public long? IdCustomer { get; set; }
		/// <summary>The paying customer.</summary>
		public long? IdCustomerMain { get; set; }

		public Customer MainCustomer => Customer.GetInstance(IdCustomerMain);

		public static List<CustomerPayer> RetrieveByCustomer(long? idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 ORDER BY ID_CUSTOMER_PAYER", idCustomer);
		}
	}
}
