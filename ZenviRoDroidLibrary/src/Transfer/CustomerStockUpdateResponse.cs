namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>One product's stock in the back end's answer.</summary>
	public partial class CustomerStockUpdateResponse
	{
		public long? IdProduct { get; set; }

		public long? IdUnit { get; set; }

		public decimal? MtQuantity { get; set; }
	}
}
