using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A dealer's own code of a product, under which its customers order the product, with the
	/// quantity in pieces those orders must be a multiple of.
	/// </summary>
	public partial class ProductDealerCode : DbObject<ProductDealerCode>
	{
		public long? IdProductDealerCode { get; set; }
		public long? IdProduct { get; set; }
		public long? IdDealer { get; set; }
		public string DsDealerCode { get; set; }
		public long? MtDivisible { get; set; }
	}
}
