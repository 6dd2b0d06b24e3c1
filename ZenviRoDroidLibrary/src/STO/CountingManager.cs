using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace STO
{
	/// <summary>
	/// Saves stock counts with their lines in one transaction.
	/// </summary>
	public partial class CountingManager
	{
		/// <summary>
		/// Saves the stock count and its lines; it goes to the back end again. Inside the caller's open transaction
		/// when one is given, else in one of its own. False (and the count's Errors) when it is not valid.
		/// </summary>
		public static bool CustomerBalanceSave(CustomerBalance customerBalance, SqliteTransaction transaction)
		{
			if (transaction != null)
				return Save(customerBalance);

			using (SqliteTransaction ownTransaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!Save(customerBalance))
					return false;

				ownTransaction.Commit();
				return true;
			}
		}

		static bool Save(CustomerBalance customerBalance)
		{
			customerBalance.VrFlSent = false;
			if (!customerBalance.Save())
				return false;

			foreach (CustomerBalanceDetail detail in customerBalance.Details)
			{
				detail.IdCustomerBalance = customerBalance.IdCustomerBalance;
				detail.Save();
			}

			return true;
		}
	}
}
