using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A node of the product category tree (main categories, brands, sizes).
	/// </summary>
	public partial class Category : DbObject<Category>
	{
		public long? IdCategory { get; set; }
		public string DsCategory { get; set; }

		/// <summary>The categories with the given ids, by name.</summary>
		public static List<Category> RetrieveByIdList(List<long?> idCategories)
		{
			HashSet<long?> ids = new HashSet<long?>(idCategories.Where(id => id.HasValue));
			return RetrieveAll().Where(c => ids.Contains(c.IdCategory)).OrderBy(c => c.DsCategory).ToList();
		}
	}
}
