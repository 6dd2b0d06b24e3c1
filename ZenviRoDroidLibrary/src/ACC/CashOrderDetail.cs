using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// The part of a cash order paid for one open item (ACC_CASH_ORDER_DETAIL), with the open item's amounts when
	/// the cash order was made.
	/// </summary>
	public partial class CashOrderDetail : DbObject<CashOrderDetail>
	{
		public long? IdCashOrderDetail { get; set; }
		public long? IdCashOrder { get; set; }
		public long? IdOpenItem { get; set; }
		public long? IdSalesOrg { get; set; }
		public string DsDocumentNumber { get; set; }
		public string DsInvoiceNumber { get; set; }
		public decimal? MtPreviousAmount { get; set; }
		public decimal? MtPreviousUnclosedAmount { get; set; }
		/// <summary>What of the amount received pays this open item.</summary>
		public decimal? MtPaidAmount { get; set; }

		OpenItem openItem;

		public OpenItem OpenItem
		{
			get => openItem ?? (openItem = OpenItem.GetInstance(IdOpenItem));
			set
			{
				openItem = value;
				IdOpenItem = value?.IdOpenItem;
			}
		}
	}
}
