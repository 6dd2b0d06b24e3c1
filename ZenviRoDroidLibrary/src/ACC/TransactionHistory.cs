using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// An entry of a customer's account (ACC_TRANSACTION_HISTORY): a payment (credit) or an invoice or act (debit),
	/// with what is still unpaid of it.
	/// </summary>
	public partial class TransactionHistory : DbObject<TransactionHistory>
	{
		public long? IdTransactionHistory { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdSalesOrg { get; set; }
		public DateTime? DtTransaction { get; set; }
		public string DsDocNumber { get; set; }
		public decimal? MtDebit { get; set; }
		public decimal? MtCredit { get; set; }
		public decimal? MtUnclosed { get; set; }

		public SalesOrg SalesOrg => SalesOrg.GetInstance(IdSalesOrg);

		/// <summary>The customer's payments, newest first.</summary>
		public static List<TransactionHistory> RetrieveCustomerPayments(long idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 AND MT_CREDIT > 0 ORDER BY DT_TRANSACTION DESC", idCustomer);
		}

		/// <summary>The customer's invoices and acts that are not fully paid, newest first.</summary>
		public static List<TransactionHistory> RetrieveByCustomer(long idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 AND MT_DEBIT > 0 AND MT_UNCLOSED > 0 ORDER BY DT_TRANSACTION DESC", idCustomer);
		}
	}
}
