using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A sales route (CUS_ROUTE).
	/// </summary>
	public partial class Route : DbObject<Route>
	{
		public long? IdRoute { get; set; }
		public string DsRoute { get; set; }
		/// <summary>The route's node in the sales (S) hierarchy.</summary>
		public long? IdHierarchy { get; set; }
		public long? IdRouteChannelType { get; set; }
		public long? IdFaceCall { get; set; }
		/// <summary>Hours from UTC of the route's time zone.</summary>
		public double? MtUtcOffset { get; set; }
		/// <summary>Other routes may see this route's visit plan.</summary>
		public bool FlOthersCanSee { get; set; }
		/// <summary>This route may see the visit plans of other routes.</summary>
		public bool FlCanSeeOthers { get; set; }
		public bool FlHasMultipleVisitType { get; set; }

		public static List<Route> RetrieveByRouteIds(List<long?> idRoutes)
		{
			List<long?> ids = idRoutes.Where(id => id != null).Distinct().ToList();
			return Retrieve("ID_ROUTE IN (" + CusDb.InList(0, ids.Count) + ") ORDER BY DS_ROUTE", ids.Cast<object>().ToArray());
		}

		/// <summary>The routes whose visit plans hold customers that have tasks.</summary>
		public static List<Route> RetrieveRoutesForTaskCustomers()
		{
			return Retrieve(
				"ID_ROUTE IN (SELECT p.ID_ROUTE FROM CUS_VISIT_PLAN p JOIN CUS_VISIT_PLAN_DETAIL d ON d.ID_VISIT_PLAN = p.ID_VISIT_PLAN " +
				"WHERE d.ID_CUSTOMER IN (SELECT ID_CUSTOMER FROM TSM_TASK_CUSTOMER)) ORDER BY DS_ROUTE");
		}
	}
}
