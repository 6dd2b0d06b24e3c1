using ZenviRo.Droid.Library.ORM;

namespace STO
{
	/// <summary>
	/// The quantity of a product counted on the customer's shelf, in a unit (STO_CUSTOMER_BALANCE_DETAIL).
	/// </summary>
	public partial class CustomerBalanceDetail : DbObject<CustomerBalanceDetail>
	{
		public long? IdCustomerBalanceDetail { get; set; }
		public long? IdCustomerBalance { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtShelfQuantity { get; set; }

		public PRD.Unit Unit => PRD.Unit.GetInstance(IdUnit);
	}
}
