using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// Saves cash orders with their lines in one transaction.
	/// </summary>
	public partial class CashOrderManager
	{
		/// <summary>Saves the cash order and its lines; false (and the cash order's Errors) when it is not valid.</summary>
		public static bool CashOrderSave(CashOrder cashOrder)
		{
			using (SqliteTransaction transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!cashOrder.Save())
					return false;

				foreach (CashOrderDetail cashOrderDetail in cashOrder.CashOrderDetails)
				{
					cashOrderDetail.IdCashOrder = cashOrder.IdCashOrder;
					cashOrderDetail.Save();
				}

				transaction.Commit();
				return true;
			}
		}
	}
}
