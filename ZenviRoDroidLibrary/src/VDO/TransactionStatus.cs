using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A status of visit documents (VDO_TRANSACTION_STATUS, ids as in TransactionStatuses).
	/// </summary>
	public partial class TransactionStatus : DbObject<TransactionStatus>
	{
		public long? IdTransactionStatus { get; set; }
		public string DsTransactionStatus { get; set; }

		public TransactionStatuses TransactionStatusEnum => (TransactionStatuses)IdTransactionStatus.GetValueOrDefault();
	}
}
