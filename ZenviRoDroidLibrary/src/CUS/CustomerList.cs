using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A named list of customers a user works with (CUS_CUSTOMER_LIST), of a list type.
	/// </summary>
	public partial class CustomerList : DbObject<CustomerList>
	{
		public long? IdCustomerList { get; set; }
		public string DsCustomerList { get; set; }
		public long? IdUser { get; set; }
		public long? IdCustomerListType { get; set; }

		/// <summary>The user's lists of the type.</summary>
		public static List<CustomerList> RetriveAll(long? idUser, long idCustomerListType)
		{
			return Retrieve("ID_USER = @p0 AND ID_CUSTOMER_LIST_TYPE = @p1 ORDER BY DS_CUSTOMER_LIST", idUser, idCustomerListType);
		}
	}
}
