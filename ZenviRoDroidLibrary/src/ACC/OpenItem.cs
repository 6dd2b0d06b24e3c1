using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// An invoice of a customer that is not fully paid (ACC_OPEN_ITEM), under a contract; cash is collected for it
	/// with a cash order.
	/// </summary>
	public partial class OpenItem : DbObject<OpenItem>
	{
		/// <summary>Open items taken into a cash order that is not sent yet are collected.</summary>
		const string NotCollected = " AND NOT EXISTS (SELECT 1 FROM ACC_CASH_ORDER_DETAIL d JOIN ACC_CASH_ORDER c ON c.ID_CASH_ORDER = d.ID_CASH_ORDER"
			+ " WHERE d.ID_OPEN_ITEM = ACC_OPEN_ITEM.ID_OPEN_ITEM AND d.VALID = 1 AND c.VALID = 1 AND c.VR_FL_SENT = 0)";

		public long? IdOpenItem { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdContract { get; set; }
		public long? IdSalesOrg { get; set; }
		public string DsDocumentNumber { get; set; }
		public string DsInvoiceNumber { get; set; }
		/// <summary>The agent (or driver) who delivered the invoice.</summary>
		public string DsAgent { get; set; }
		public decimal? MtAmount { get; set; }
		public decimal? MtUnclosedAmount { get; set; }
		public DateTime? DtPosted { get; set; }
		public DateTime? DtDue { get; set; }
		public bool FlAllowCorrection { get; set; }

		/// <summary>Days past the due date today; negative before it.</summary>
		public long? MtDelay => DtDue == null ? (long?)null : (long)(DateTime.Today - DtDue.Value.Date).TotalDays;

		public string DsDelayDescription => MtDelay?.ToString();

		public CUS.Customer Customer => CUS.Customer.GetInstance(IdCustomer);

		public CUS.Contract Contract => CUS.Contract.GetInstance(IdContract);

		/// <summary>All open items: those with something unpaid, and those not collected yet, when asked.</summary>
		public static List<OpenItem> RetrieveAll(bool onlyUnclosed, bool withoutCollected)
		{
			return Retrieve("1 = 1" + (onlyUnclosed ? " AND MT_UNCLOSED_AMOUNT > 0" : "") + (withoutCollected ? NotCollected : "")
				+ " ORDER BY ID_CUSTOMER, ID_CONTRACT, DT_POSTED");
		}

		/// <summary>
		/// The open items of every contract the customer has open items under, the other customers' of those
		/// contracts too; those not collected yet, when asked.
		/// </summary>
		public static List<OpenItem> RetrieveAllConractsOpenItemsForGivenCustomer(long? idCustomer, bool withoutCollected)
		{
			return Retrieve("ID_CONTRACT IN (SELECT ID_CONTRACT FROM ACC_OPEN_ITEM WHERE ID_CUSTOMER = @p0)" + (withoutCollected ? NotCollected : "")
				+ " ORDER BY ID_CONTRACT, DT_POSTED", idCustomer);
		}

		/// <summary>What is unpaid of the open items.</summary>
		public static decimal? GetTotalDebit(List<OpenItem> openItems)
		{
			return openItems.Sum(o => o.MtUnclosedAmount);
		}
	}
}
