using System;
using ZenviRo.Droid.Library.ORM;

namespace STO
{
	/// <summary>
	/// A product's stock and orders at a customer over the last three visits, and its average sales-out
	/// (STO_CUSTOMER_STOCK_STATISTIC_DETAIL): what the order screen shows and recommends from.
	/// </summary>
	public partial class CustomerStockStatisticDetail : DbObject<CustomerStockStatisticDetail>
	{
		public long? IdCustomerStockStatisticDetail { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdProduct { get; set; }
		public string DsVisit1Stock { get; set; }
		public string DsVisit1Order { get; set; }
		public string DsVisit2Stock { get; set; }
		public string DsVisit2Order { get; set; }
		public string DsVisit3Stock { get; set; }
		public string DsVisit3Order { get; set; }
		/// <summary>The average sales-out in the product's small unit.</summary>
		public decimal? MtAverageSalesOut { get; set; }

		public string DsAverageSalesOut => MtAverageSalesOut?.ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>The quantity counted on the shelf in this visit, in the product's small unit; set by the order screen.</summary>
		public decimal? CurrentInventoryCounting { get; set; }

		/// <summary>What to order: the average sales-out less what is on the shelf now, never below 0.</summary>
		public decimal? GetAverageSalesOut()
		{
			return Math.Max(MtAverageSalesOut.GetValueOrDefault() - CurrentInventoryCounting.GetValueOrDefault(), 0);
		}
	}
}
