namespace CUS
{
	// Members the order code reads; the customer's own file defines them in full.
	public partial class Customer
	{
		public long? IdCustomer { get; set; }
		public long? IdDealer { get; set; }
		public bool IsDirectCustomer { get; set; }

		/// <summary>The customer's price of the product in the unit.</summary>
		public PriceHolder RetrieveSingleCustomerPrice(Contract contract, long? idProduct, long? idUnit) =>
			PriceHolder.RetrieveFirst("ID_CUSTOMER = @p0 AND ID_PRODUCT = @p1 AND ID_UNIT = @p2", IdCustomer, idProduct, idUnit);
	}
}
