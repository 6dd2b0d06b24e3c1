using ZenviRo.Droid.Library.ORM;

namespace POS
{
	/// <summary>
	/// A product and quantity of a trade equipment transaction (POS_TRANSACTION_DETAIL).
	/// </summary>
	public partial class TransactionDetail : DbObject<TransactionDetail>
	{
		public long? IdTransactionDetail { get; set; }
		public long? IdTransaction { get; set; }
		public string DsUniqueKey { get; set; }
		public long? IdProduct { get; set; }
		public long? MtQuantity { get; set; }

		/// <summary>A new line.</summary>
		public static TransactionDetail GetInstance()
		{
			return new TransactionDetail();
		}
	}
}
