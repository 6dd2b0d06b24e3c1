using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A product of the master data with its place in the category tree: business categories 1..3
	/// (type, group, sub-group), category 1 (main category), 3 (brand) and 7 (size).
	/// </summary>
	public partial class Product : DbObject<Product>
	{
		public long? IdProduct { get; set; }
		public string DsProduct { get; set; }
		public string DsProductLong { get; set; }
		public long? IdProductType { get; set; }
		public string DsTradeItemErpCode { get; set; }
		public string DsErpCodeDefault { get; set; }
		public string DsErpCodeGtin { get; set; }
		public bool FlPrimaryGtin { get; set; }
		public long? IdBusinessCategory1 { get; set; }
		public long? IdBusinessCategory2 { get; set; }
		public long? IdBusinessCategory3 { get; set; }
		public long? IdCategory1 { get; set; }
		public long? IdCategory3 { get; set; }
		public long? IdCategory7 { get; set; }

		public ProductTypes? ProductType => (ProductTypes?)IdProductType;

		/// <summary>The main category.</summary>
		public Category Category => Category.GetInstance(IdCategory1);

		/// <summary>The brand (category 3).</summary>
		public Category ProductBrand => Category.GetInstance(IdCategory3);
	}
}
