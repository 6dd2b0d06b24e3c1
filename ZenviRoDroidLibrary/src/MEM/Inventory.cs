using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// Equipment in stock at a dealer's warehouse (MEM_INVENTORY), by business, category and type: what an
	/// equipment order can ask for.
	/// </summary>
	public partial class Inventory : DbObject<Inventory>
	{
		public long? IdInventory { get; set; }
		public long? IdDealer { get; set; }
		public long? IdWarehouse { get; set; }
		public long? IdBusinessCategory { get; set; }
		public long? IdModelCategory { get; set; }
		public long? IdModelType { get; set; }
		public long? MtQuantity { get; set; }

		/// <summary>The stock of all the dealer's warehouses.</summary>
		public static List<Inventory> RetrieveAll(long? idDealer)
		{
			return Retrieve("ID_DEALER = @p0", idDealer);
		}

		/// <summary>The stock of one of the dealer's warehouses.</summary>
		public static List<Inventory> RetrieveAll(long? idDealer, long? idWarehouse)
		{
			return Retrieve("ID_DEALER = @p0 AND ID_WAREHOUSE = @p1", idDealer, idWarehouse);
		}
	}
}
