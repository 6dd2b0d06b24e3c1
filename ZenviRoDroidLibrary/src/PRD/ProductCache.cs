using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A product as the order screens show it, with the names of its categories. The rows are read
	/// once per session (AppCache) and the same instances are handed out each time, so the favourite
	/// flags an order screen sets on them are seen by every list of that screen.
	/// </summary>
	public partial class ProductCache : DbObject<ProductCache>
	{
		const string CacheKey = "PRD.ProductCache";

		[Key]
		public long? IdProduct { get; set; }
		public string DsProduct { get; set; }
		public string DsProductNo { get; set; }
		public string DsErpCodeDefault { get; set; }
		public string DsErpCodeGtin { get; set; }
		public bool FlPrimaryGtin { get; set; }
		public bool FlEnabledForDirect { get; set; }
		public bool FlEnabledForIndirect { get; set; }
		public long? IdProductType { get; set; }
		public long? IdBusinessCategory1 { get; set; }
		public string DsBusinessCategory1 { get; set; }
		public long? IdCategory3 { get; set; }
		public string DsCategory3 { get; set; }
		public long? IdCategory7 { get; set; }
		public string DsCategory7 { get; set; }
		public long? IdUnitSmall { get; set; }
		public long? IdUnitSales { get; set; }
		public long? MtDivisibleOnProduct { get; set; }
		/// <summary>Large units (cases) per small unit: 0.1 when a case holds 10 pieces.</summary>
		public decimal? MtMultiplierRc { get; set; }

		// Set by the order screen from the customer's favourites; not stored.
		public bool FlFavorite { get; set; }
		public bool FlFavoriteAlreadySold { get; set; }
		public decimal? MtFavoriteQuantity { get; set; }
		public long? IdFavoriteUnit { get; set; }

		public ProductTypes? ProductType => (ProductTypes?)IdProductType;

		public string DsProductWithProductNo => string.Format("{0} - {1}", DsProductNo, DsProduct);

		List<ProductUnit> units;
		/// <summary>The units the product is sold and counted in.</summary>
		public List<ProductUnit> Units => units ?? (units = ProductUnit.Retrieve("ID_PRODUCT = @p0", IdProduct));

		/// <summary>The products, read once per session; the list is new, its products are the cached ones.</summary>
		public static new List<ProductCache> RetrieveAll() => new List<ProductCache>(Cached.Values);

		public static new ProductCache GetInstance(object id)
		{
			if (id == null)
				return null;
			Cached.TryGetValue(Convert.ToInt64(id), out ProductCache product);
			return product;
		}

		static Dictionary<long, ProductCache> Cached => AppCache.Get(CacheKey, () => DbObject<ProductCache>.RetrieveAll().ToDictionary(p => p.IdProduct.Value));

		/// <summary>
		/// The product number, and for a direct customer also the ERP code its documents use (the
		/// GTIN when that is the product's primary code).
		/// </summary>
		public string DsProductNoWithErpCode(bool isDirectCustomer)
		{
			if (!isDirectCustomer)
				return DsProductNo;
			string erpCode = FlPrimaryGtin ? DsErpCodeGtin : DsErpCodeDefault;
			return string.IsNullOrWhiteSpace(erpCode) ? DsProductNo : string.Format("{0} / {1}", DsProductNo, erpCode);
		}

		/// <summary>The dealer's own code of the product exists.</summary>
		public bool IsHasDealerCode(long? idDealer) => ProductDealerCode.RetrieveFirst("ID_PRODUCT = @p0 AND ID_DEALER = @p1", IdProduct, idDealer) != null;

		/// <summary>The quantity in pieces that orders of the dealer's customers must be a multiple of.</summary>
		public long? MtDivisibleOnDealerCode(long? idDealer) => ProductDealerCode.RetrieveFirst("ID_PRODUCT = @p0 AND ID_DEALER = @p1", IdProduct, idDealer)?.MtDivisible;

		/// <summary>The coverage entries that make the product part of the main range on the day (today by default).</summary>
		public List<MainProductCoverage> RetrieveMainProductCoverage(DateTime? date = null)
		{
			string day = (date ?? DateTime.Today).ToString("yyyy-MM-dd");
			return MainProductCoverage.Retrieve("ID_PRODUCT = @p0 AND (DT_VALID_FROM IS NULL OR substr(DT_VALID_FROM, 1, 10) <= @p1) AND (DT_VALID_TO IS NULL OR substr(DT_VALID_TO, 1, 10) >= @p1)", IdProduct, day);
		}

		/// <summary>
		/// The factor from one unit of the product to another: a quantity in fromUnit times the factor
		/// is the quantity in toUnit. Null when the product lacks one of the units.
		/// </summary>
		public decimal? UnitMultiplier(long? fromUnit, long? toUnit)
		{
			ProductUnit from = Units.FirstOrDefault(u => u.IdUnit == fromUnit);
			ProductUnit to = Units.FirstOrDefault(u => u.IdUnit == toUnit);
			if (from?.MtMultiplier == null || to?.MtMultiplier == null || to.MtMultiplier == 0)
				return null;
			return from.MtMultiplier / to.MtMultiplier;
		}
	}
}
