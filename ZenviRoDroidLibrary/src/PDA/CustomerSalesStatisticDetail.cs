using System;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>
	/// A customer's sales of one product category on one date (PDA_CUSTOMER_SALES_STATISTIC_DETAIL), in
	/// the smallest unit, in RC, in kg and in money.
	/// </summary>
	public partial class CustomerSalesStatisticDetail : DbObject<CustomerSalesStatisticDetail>
	{
		public long? IdCustomerSalesStatisticDetail { get; set; }
		public long? IdCustomer { get; set; }
		public DateTime? DtVisit { get; set; }
		public long? IdBusinessCategory1 { get; set; }
		public string DsBusinessCategory { get; set; }
		public decimal MtSmallest { get; set; }
		public decimal MtRc { get; set; }
		public decimal MtWeight { get; set; }
		public decimal MtRuble { get; set; }

		/// <summary>The amount the screen shows, one of the four.</summary>
		public decimal MtShow { get; set; }

		public long? IdBuesinessCategory1 => IdBusinessCategory1;
	}
}
