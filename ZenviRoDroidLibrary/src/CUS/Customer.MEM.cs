namespace CUS
{
	// Members the equipment, stock and accounting code reads; the customer's own file defines them in full.
	public partial class Customer
	{
		public string DsCustomer { get; set; }
		public string DsAddress { get; set; }
		public long? IdWarehouse { get; set; }
	}
}
