using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// A node of the business category tree; a product names one per level (IdBusinessCategory1..3).
	/// </summary>
	public partial class BusinessCategory : DbObject<BusinessCategory>
	{
		public long? IdBusinessCategory { get; set; }
		public string DsBusinessCategory { get; set; }
		public long? IdLevel { get; set; }

		/// <summary>The business categories with the given ids, by name.</summary>
		public static List<BusinessCategory> RetrieveByIdList(List<long?> idBusinessCategories)
		{
			HashSet<long?> ids = new HashSet<long?>(idBusinessCategories.Where(id => id.HasValue));
			return RetrieveAll().Where(c => ids.Contains(c.IdBusinessCategory)).OrderBy(c => c.DsBusinessCategory).ToList();
		}

		/// <summary>The business categories of one level, by name.</summary>
		public static List<BusinessCategory> RetrieveByLevel(BusinessCategoryLevels level) =>
			Retrieve("ID_LEVEL = @p0 ORDER BY DS_BUSINESS_CATEGORY", level);
	}
}
