using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A visit document (VDO_TRANSACTION) of a kind (DocumentType): answers to its attributes
	/// (TransactionAttribute) and, for kinds that list products, its products (TransactionProduct). Saved with them
	/// by TransactionManager; a cancelled document is kept as not valid.
	/// </summary>
	public partial class Transaction : DbObject<Transaction>
	{
		public long? IdTransaction { get; set; }
		public long? IdDocumentType { get; set; }
		/// <summary>TransactionStatuses.</summary>
		public long? IdStatus { get; set; }
		public string DsUniqueKey { get; set; }
		public long? IdAgent { get; set; }
		public long? IdDealer { get; set; }
		public long? IdRoute { get; set; }
		public long? IdVisit { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdDeliveryCustomer { get; set; }
		public DateTime? DtTransaction { get; set; }
		public bool VrFlSent { get; set; }

		public DocumentType DocumentType => DocumentType.GetInstance(IdDocumentType);

		public TransactionStatus TransactionStatus => TransactionStatus.GetInstance(IdStatus);

		List<TransactionProduct> transactionProducts;

		/// <summary>The document's products: the stored ones, read once; the screens add and change them in this list.</summary>
		public List<TransactionProduct> TransactionProducts => transactionProducts ?? (transactionProducts = IdTransaction == null ? new List<TransactionProduct>() : TransactionProduct.Retrieve("ID_TRANSACTION = @p0", IdTransaction));

		List<TransactionAttribute> transactionAttributes;

		/// <summary>The document's answers: the stored ones, read once; the screen replaces them before a save.</summary>
		public List<TransactionAttribute> TransactionAttributes => transactionAttributes ?? (transactionAttributes = TransactionAttribute.RetrieveByIdTransaction(IdTransaction));

		/// <summary>A new document.</summary>
		public static Transaction GetInstance()
		{
			return new Transaction();
		}

		/// <summary>The stored document with the id, or a new one.</summary>
		public static new Transaction GetInstance(object id)
		{
			return DbObject<Transaction>.GetInstance(id) ?? new Transaction();
		}

		/// <summary>The visit's documents that are not cancelled.</summary>
		public static List<Transaction> RetrieveByIdVisit(long? idVisit)
		{
			return Retrieve("ID_VISIT = @p0 AND VALID = 1 ORDER BY ID_TRANSACTION", idVisit);
		}
	}
}
