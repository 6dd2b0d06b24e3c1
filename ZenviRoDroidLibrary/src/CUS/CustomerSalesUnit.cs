using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A unit a customer may order in (CUS_CUSTOMER_SALES_UNIT).
	/// </summary>
	public partial class CustomerSalesUnit : DbObject<CustomerSalesUnit>
	{
		public long? IdCustomerSalesUnit { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdUnit { get; set; }

		public PRD.Units UnitEnum => (PRD.Units)IdUnit.GetValueOrDefault();
	}
}
