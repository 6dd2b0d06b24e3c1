using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace ORG
{
	/// <summary>
	/// A node of one of the two hierarchies (ORG_HIERARCHY): the sales organisation ("S": regions,
	/// areas, promoters; users and routes hang on it) and the customer hierarchy ("Y": channel, chain,
	/// format; customers hang on it).
	/// </summary>
	public partial class Hierarchy : DbObject<Hierarchy>
	{
		public const string SalesHierarchy = "S";
		public const string CustomerHierarchy = "Y";

		public long? IdHierarchy { get; set; }
		public string DsHierarchy { get; set; }
		public long? IdParent { get; set; }
		/// <summary>Depth in the hierarchy, 1 at the top.</summary>
		public long? IdLevel { get; set; }
		/// <summary>"S" or "Y".</summary>
		public string DsHierarchyType { get; set; }

		/// <summary>The names of the parents and of the node, "Channel / Chain / Format"; set by the queries that read the parents.</summary>
		public string DsHierarchyWithParent { get; set; }

		public SHierarchyLevels HierarchyLevelEnum => (SHierarchyLevels)IdLevel.GetValueOrDefault();

		public static List<Hierarchy> RetrieveAllSHierarchy()
		{
			return Retrieve("DS_HIERARCHY_TYPE = @p0 ORDER BY ID_LEVEL, DS_HIERARCHY", SalesHierarchy);
		}

		/// <summary>
		/// The Y nodes that have a parent (chains), named "parent / node"; with onlyUsedByCustomers, only
		/// chains that some customer belongs to.
		/// </summary>
		public static List<Hierarchy> RetrieveAllYHierarchyWithSingleParent(bool onlyUsedByCustomers = false)
		{
			return Query(
				"SELECT h.*, p.DS_HIERARCHY || ' / ' || h.DS_HIERARCHY AS DS_HIERARCHY_WITH_PARENT FROM ORG_HIERARCHY h " +
				"JOIN ORG_HIERARCHY p ON p.ID_HIERARCHY = h.ID_PARENT " +
				"WHERE h.DS_HIERARCHY_TYPE = @p0 AND p.ID_PARENT IS NULL" +
				(onlyUsedByCustomers ? " AND h.ID_HIERARCHY IN (SELECT ID_CHAIN FROM CUS_CUSTOMER)" : "") +
				" ORDER BY DS_HIERARCHY_WITH_PARENT", CustomerHierarchy);
		}

		/// <summary>
		/// The Y nodes that have a parent and a grandparent (formats), named "grandparent / parent / node";
		/// with onlyUsedByCustomers, only formats that some customer has.
		/// </summary>
		public static List<Hierarchy> RetrieveAllYHierarchyWithTwoParent(bool onlyUsedByCustomers = false)
		{
			return Query(
				"SELECT h.*, g.DS_HIERARCHY || ' / ' || p.DS_HIERARCHY || ' / ' || h.DS_HIERARCHY AS DS_HIERARCHY_WITH_PARENT FROM ORG_HIERARCHY h " +
				"JOIN ORG_HIERARCHY p ON p.ID_HIERARCHY = h.ID_PARENT " +
				"JOIN ORG_HIERARCHY g ON g.ID_HIERARCHY = p.ID_PARENT " +
				"WHERE h.DS_HIERARCHY_TYPE = @p0" +
				(onlyUsedByCustomers ? " AND h.ID_HIERARCHY IN (SELECT ID_FORMAT FROM CUS_CUSTOMER)" : "") +
				" ORDER BY DS_HIERARCHY_WITH_PARENT", CustomerHierarchy);
		}
	}
}
