using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A named set of products, such as the products a free-goods reward lets the rep choose from.
	/// </summary>
	public partial class ProductGroup : DbObject<ProductGroup>
	{
		public long? IdProductGroup { get; set; }
		public string DsProductGroup { get; set; }

		/// <summary>The ids of the group's products.</summary>
		public List<long?> IdProducts => ProductGroupDetail.Retrieve("ID_PRODUCT_GROUP = @p0", IdProductGroup).Select(d => d.IdProduct).ToList();

		/// <summary>The group's products, as cached.</summary>
		public List<ProductCache> Products => IdProducts.Select(id => ProductCache.GetInstance(id)).Where(p => p != null).ToList();
	}
}
