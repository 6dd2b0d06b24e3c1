using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer's credit line in one credit control area (CUS_CUSTOMER_CREDIT).
	/// </summary>
	public partial class CustomerCredit : DbObject<CustomerCredit>
	{
		public long? IdCustomerCredit { get; set; }
		public long? IdCustomer { get; set; }
		public string DsCreditControlArea { get; set; }
		public decimal? MtCreditLimit { get; set; }
		/// <summary>The credit used.</summary>
		public decimal? MtExposure { get; set; }
	}
}
