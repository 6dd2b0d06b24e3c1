namespace ZenviRo.Droid.Library.Transfer
{
	// Members the stock update reads; the response's own file defines them in full.
	public partial class CustomerStockUpdateResponse
	{
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
	}
}
