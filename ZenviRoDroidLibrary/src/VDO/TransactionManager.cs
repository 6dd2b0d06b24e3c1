using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// Saves visit documents with their products and answers in one transaction.
	/// </summary>
	public partial class TransactionManager
	{
		/// <summary>Saves the document, its products and its answers; false (and the document's Errors) when it is not valid.</summary>
		public static bool SaveTransaction(Transaction transaction)
		{
			using (SqliteTransaction dbTransaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!transaction.Save())
					return false;

				foreach (TransactionProduct transactionProduct in transaction.TransactionProducts)
				{
					transactionProduct.IdTransaction = transaction.IdTransaction;
					transactionProduct.Save();
				}

				foreach (TransactionAttribute transactionAttribute in transaction.TransactionAttributes)
				{
					transactionAttribute.IdTransaction = transaction.IdTransaction;
					transactionAttribute.Save();
				}

				dbTransaction.Commit();
				return true;
			}
		}
	}
}
