using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// Further attributes of a customer (CUS_CUSTOMER_ATTRIBUTE, one row per customer).
	/// </summary>
	public partial class CustomerAttribute : DbObject<CustomerAttribute>
	{
		[Key]
		public long? IdCustomer { get; set; }
		public string DsBusinessInitiativeNo { get; set; }
		public bool FlBlockedForOrder { get; set; }

		/// <summary>The units the customer may order in.</summary>
		public List<CustomerSalesUnit> SalesUnitDetails => CustomerSalesUnit.Retrieve("ID_CUSTOMER = @p0", IdCustomer);
	}
}
