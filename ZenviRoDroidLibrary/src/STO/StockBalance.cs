using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace STO
{
	/// <summary>
	/// The stock of the warehouses (STO_STOCK_BALANCE, per product and unit), which the customers' stock
	/// (Customer.StockBalances) is read from.
	/// </summary>
	public static partial class StockBalance
	{
		/// <summary>
		/// Replaces the stock of the customer's warehouse with the stock the back end just gave. Item1 tells whether
		/// it was done, Item2 why not.
		/// </summary>
		public static Tuple<bool, string> UpdateCustomerStock(CUS.Customer customer, List<CustomerStockUpdateResponse> stock)
		{
			if (customer.IdWarehouse == null)
				return Tuple.Create(false, "The customer has no warehouse.");
			if (stock == null)
				return Tuple.Create(false, "The back end gave no stock.");

			SqliteDbHelper db = DbUtils.SfaDb;
			using (SqliteTransaction transaction = db.BeginTransaction())
			{
				using (SqliteCommand command = DbMapper.Command(db, "DELETE FROM STO_STOCK_BALANCE WHERE ID_WAREHOUSE = @p0", customer.IdWarehouse))
					command.ExecuteNonQuery();

				foreach (CustomerStockUpdateResponse item in stock)
					using (SqliteCommand command = DbMapper.Command(db, "INSERT INTO STO_STOCK_BALANCE (ID_WAREHOUSE, ID_PRODUCT, ID_UNIT, MT_QUANTITY) VALUES (@p0, @p1, @p2, @p3)",
						customer.IdWarehouse, item.IdProduct, item.IdUnit, item.MtQuantity))
						command.ExecuteNonQuery();

				transaction.Commit();
			}

			return Tuple.Create(true, (string)null);
		}
	}
}
