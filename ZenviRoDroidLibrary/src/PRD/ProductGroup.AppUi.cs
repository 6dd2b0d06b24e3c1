using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A named set of products, from which a promotion lets the rep pick its free product.
	/// </summary>
	public partial class ProductGroup : DbObject<ProductGroup>
	{
		public long? IdProductGroup { get; set; }

		public string DsProductGroup { get; set; }

		/// <summary>
		/// The ids of the products in the group.
		/// </summary>
		public List<long?> IdProducts
		{
			get
			{
				var idProducts = new List<long?>();
				using (SqliteCommand command = DbMapper.Command(Db, "SELECT ID_PRODUCT FROM PRD_PRODUCT_GROUP_DETAIL WHERE ID_PRODUCT_GROUP = @p0", IdProductGroup))
				using (IDataReader reader = command.ExecuteReader())
					while (reader.Read())
						idProducts.Add(reader.IsDBNull(0) ? (long?)null : reader.GetInt64(0));
				return idProducts;
			}
		}
	}
}
