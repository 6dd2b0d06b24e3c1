using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace POS
{
	/// <summary>
	/// Saves trade equipment transactions with their lines in one transaction.
	/// </summary>
	public partial class TransactionManager
	{
		/// <summary>Saves the transaction and replaces its stored lines with its lines.</summary>
		public static void SaveTransaction(Transaction transaction)
		{
			using (SqliteTransaction dbTransaction = DbUtils.SfaDb.BeginTransaction())
			{
				transaction.Save();

				using (SqliteCommand command = DbMapper.Command(DbUtils.SfaDb, "DELETE FROM POS_TRANSACTION_DETAIL WHERE ID_TRANSACTION = @p0", transaction.IdTransaction))
					command.ExecuteNonQuery();

				foreach (TransactionDetail transactionDetail in transaction.TransactionDetails)
				{
					transactionDetail.IdTransaction = transaction.IdTransaction;
					transactionDetail.Save();
				}

				dbTransaction.Commit();
			}
		}
	}
}
