using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A product price (CUS_PRICE_HOLDER) of one customer, of one price list, or general (both empty);
	/// in one unit, or in any unit when the unit is empty.
	/// </summary>
	public partial class PriceHolder : DbObject<PriceHolder>
	{
		public long? IdPriceHolder { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdPriceList { get; set; }
		public decimal? MtPrice { get; set; }
		public decimal? MtPriceWithVat { get; set; }
		public decimal? MtTaxRate { get; set; }
	}
}
