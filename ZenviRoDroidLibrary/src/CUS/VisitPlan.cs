using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// The visit plan (calendar) of an agent on a route (CUS_VISIT_PLAN); its customers and their days
	/// are the details.
	/// </summary>
	public partial class VisitPlan : DbObject<VisitPlan>
	{
		public long? IdVisitPlan { get; set; }
		public long? IdAgent { get; set; }
		public long? IdRoute { get; set; }

		public Agent Agent => Agent.GetInstance(IdAgent);

		public Route Route => Route.GetInstance(IdRoute);

		public static List<VisitPlan> RetriveAll() => RetrieveAll();

		/// <summary>The visit plans of the user's agents that the customer is on (the plans of others are its other routes).</summary>
		public static List<VisitPlan> RetriveByIdCustomer(long? idCustomer)
		{
			return Retrieve("ID_VISIT_PLAN IN (SELECT ID_VISIT_PLAN FROM CUS_VISIT_PLAN_DETAIL WHERE ID_CUSTOMER = @p0) AND ID_AGENT IN (SELECT ID_AGENT FROM CUS_AGENT) ORDER BY ID_VISIT_PLAN", idCustomer);
		}
	}
}
