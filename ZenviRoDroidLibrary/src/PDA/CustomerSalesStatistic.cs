using System;
using System.Collections.Generic;
using System.Linq;

namespace PDA
{
	/// <summary>
	/// A group of a customer's sales history: the sales of one date by product category, or of one
	/// category by date. The last detail (category -1) is the group's total.
	/// </summary>
	public partial class CustomerSalesStatistic
	{
		public DateTime? DtProcess { get; set; }
		public string DsCategory { get; set; }
		public List<CustomerSalesStatisticDetail> Details { get; set; } = new List<CustomerSalesStatisticDetail>();

		/// <summary>The customer's sales history grouped by date (newest first) or by category.</summary>
		public static List<CustomerSalesStatistic> RetrieveStatistics(CUS.Customer customer, bool groupByDate)
		{
			List<CustomerSalesStatisticDetail> rows = CustomerSalesStatisticDetail.Retrieve("ID_CUSTOMER = @p0 ORDER BY DT_VISIT DESC, DS_BUSINESS_CATEGORY", customer?.IdCustomer);

			List<CustomerSalesStatistic> statistics = groupByDate
				? rows.GroupBy(r => r.DtVisit?.Date).Select(g => new CustomerSalesStatistic { DtProcess = g.Key, Details = g.ToList() }).ToList()
				: rows.GroupBy(r => r.DsBusinessCategory).OrderBy(g => g.Key).Select(g => new CustomerSalesStatistic { DsCategory = g.Key, Details = g.ToList() }).ToList();

			foreach (CustomerSalesStatistic statistic in statistics)
				statistic.Details.Add(new CustomerSalesStatisticDetail
				{
					IdBusinessCategory1 = -1,
					MtSmallest = statistic.Details.Sum(d => d.MtSmallest),
					MtRc = statistic.Details.Sum(d => d.MtRc),
					MtWeight = statistic.Details.Sum(d => d.MtWeight),
					MtRuble = statistic.Details.Sum(d => d.MtRuble)
				});
			return statistics;
		}
	}
}
