namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>Asks the back end for a customer's current stock at its warehouse.</summary>
	public partial class CustomerStockUpdateRequest
	{
		public long? IdCompany { get; set; }

		public long? IdCustomer { get; set; }

		public long? IdWarehouse { get; set; }
	}
}
