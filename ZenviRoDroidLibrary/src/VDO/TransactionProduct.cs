using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A product and quantity of a visit document (VDO_TRANSACTION_PRODUCT).
	/// </summary>
	public partial class TransactionProduct : DbObject<TransactionProduct>
	{
		public long? IdTransactionProduct { get; set; }
		public long? IdTransaction { get; set; }
		public string DsUniqueKey { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
		/// <summary>Whether the product is on the document.</summary>
		public new bool? Valid { get; set; }

		/// <summary>The stored product line with the id, or a new one.</summary>
		public static new TransactionProduct GetInstance(object id)
		{
			return DbObject<TransactionProduct>.GetInstance(id) ?? new TransactionProduct();
		}
	}
}
