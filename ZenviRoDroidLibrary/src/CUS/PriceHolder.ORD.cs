namespace CUS
{
	// Members the order code reads; the price holder's own file defines them in full.
	public partial class PriceHolder
	{
		public long? IdPriceHolder { get; set; }
		public decimal? MtPrice { get; set; }
		public decimal? MtPriceWithVat { get; set; }
		public decimal? MtTaxRate { get; set; }
	}
}
