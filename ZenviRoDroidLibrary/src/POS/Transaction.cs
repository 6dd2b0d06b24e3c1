using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace POS
{
	/// <summary>
	/// A trade equipment transaction of a visit (POS_TRANSACTION): a pickup from the warehouse for the customer, a
	/// return from the customer to the warehouse or a move to another customer, with its products
	/// (TransactionDetail). Saved with its lines by TransactionManager.
	/// </summary>
	public partial class Transaction : DbObject<Transaction>
	{
		public long? IdTransaction { get; set; }
		/// <summary>TransactionTypes.</summary>
		public long? IdTransactionType { get; set; }
		public string DsUniqueKey { get; set; }
		public long? IdVisit { get; set; }
		public long? IdBalance { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdMainCustomer { get; set; }
		public long? IdWarehouse { get; set; }
		public long? IdCustomerTo { get; set; }
		public long? IdMainCustomerTo { get; set; }
		public long? IdWarehouseTo { get; set; }
		public DateTime DtTransaction { get; set; }
		public DateTime? DtInsert { get; set; }
		public string DsComment { get; set; }
		public bool VrFlSent { get; set; }

		List<TransactionDetail> transactionDetails;

		/// <summary>The transaction's lines: the stored ones, read once; the screens replace them in this list.</summary>
		public List<TransactionDetail> TransactionDetails => transactionDetails ?? (transactionDetails = IdTransaction == null ? new List<TransactionDetail>() : TransactionDetail.Retrieve("ID_TRANSACTION = @p0", IdTransaction));

		/// <summary>The visit's move of the balance to the customer and payer; a new transaction when there is none.</summary>
		public static Transaction RetrieveMoveTransaction(long? idCustomer, long? idMainCustomer, long idVisit, long? idBalance, long? idCustomerTo, long? idMainCustomerTo)
		{
			return RetrieveFirst("ID_TRANSACTION_TYPE = @p0 AND ID_CUSTOMER IS @p1 AND ID_MAIN_CUSTOMER IS @p2 AND ID_VISIT = @p3 AND ID_BALANCE IS @p4 AND ID_CUSTOMER_TO IS @p5 AND ID_MAIN_CUSTOMER_TO IS @p6",
				TransactionTypes.Move, idCustomer, idMainCustomer, idVisit, idBalance, idCustomerTo, idMainCustomerTo)
				?? new Transaction();
		}

		/// <summary>The visit's transaction of the type that takes the balance to the warehouse; a new transaction when there is none.</summary>
		public static Transaction RetrieveByWarehouseTo(long? idCustomer, long? idMainCustomer, long idVisit, long? idWarehouseTo, long? idBalance, TransactionTypes transactionType)
		{
			return RetrieveFirst("ID_TRANSACTION_TYPE = @p0 AND ID_CUSTOMER IS @p1 AND ID_MAIN_CUSTOMER IS @p2 AND ID_VISIT = @p3 AND ID_WAREHOUSE_TO IS @p4 AND ID_BALANCE IS @p5",
				transactionType, idCustomer, idMainCustomer, idVisit, idWarehouseTo, idBalance)
				?? new Transaction();
		}

		/// <summary>The visit's transaction of the type that takes equipment from the warehouse to the customer and payer; a new transaction when there is none.</summary>
		public static Transaction RetrieveByWarehouseFrom(long idVisit, long? idWarehouse, long? idCustomerTo, long? idMainCustomerTo, TransactionTypes transactionType)
		{
			return RetrieveFirst("ID_TRANSACTION_TYPE = @p0 AND ID_VISIT = @p1 AND ID_WAREHOUSE IS @p2 AND ID_CUSTOMER_TO IS @p3 AND ID_MAIN_CUSTOMER_TO IS @p4",
				transactionType, idVisit, idWarehouse, idCustomerTo, idMainCustomerTo)
				?? new Transaction();
		}
	}
}
