using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer's stock statistics of the last three visits (CUS_CUSTOMER_STOCK_INFORMATION, one row
	/// per customer, with the dates of the visits), by product (STO.CustomerStockStatisticDetail).
	/// </summary>
	public partial class CustomerStockInformation : DbObject<CustomerStockInformation>
	{
		[Key]
		public long? IdCustomer { get; set; }
		/// <summary>The date of the proposal visit.</summary>
		public string DsVisit1Date { get; set; }
		/// <summary>The date of the last sale.</summary>
		public string DsVisit2Date { get; set; }
		/// <summary>The date of the last stock count.</summary>
		public string DsVisit3Date { get; set; }

		Dictionary<long?, STO.CustomerStockStatisticDetail> details;

		/// <summary>The customer's statistics by product.</summary>
		public Dictionary<long?, STO.CustomerStockStatisticDetail> Details
		{
			get
			{
				if (details == null)
				{
					const string from = " FROM STO_CUSTOMER_STOCK_STATISTIC_DETAIL WHERE ID_CUSTOMER = @p0 ORDER BY ID_PRODUCT, ROWID";
					List<long?> products = DbMapper.Ids("SELECT ID_PRODUCT" + from, IdCustomer);
					List<STO.CustomerStockStatisticDetail> rows = STO.CustomerStockStatisticDetail.Query("SELECT *" + from, IdCustomer);
					details = new Dictionary<long?, STO.CustomerStockStatisticDetail>();
					for (int i = 0; i < rows.Count; i++)
						if (products[i] != null)
							details[products[i]] = rows[i];
				}
				return details;
			}
		}

		/// <summary>The product's statistic; null when there is none.</summary>
		public STO.CustomerStockStatisticDetail this[long? idProduct] => idProduct != null && Details.TryGetValue(idProduct, out STO.CustomerStockStatisticDetail detail) ? detail : null;
	}
}
