using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A customer visited on an activity day: a finished visit of the day (PDA_VISIT).</summary>
	public partial class ActivityDateCustomer
	{
		public long? IdActivityDate { get; set; }

		public long? IdCustomer { get; set; }

		/// <summary>The customers of the finished visits of the activity day, each once, in visit order.</summary>
		public static List<ActivityDateCustomer> RetriveByActivityDate(long? idActivityDate)
		{
			return DbMapper.Ids(
					"SELECT ID_CUSTOMER FROM PDA_VISIT WHERE ID_ACTIVITY_DATE = @p0 AND DT_VISIT_END IS NOT NULL GROUP BY ID_CUSTOMER ORDER BY MIN(ID_VISIT)",
					idActivityDate)
				.Select(idCustomer => new ActivityDateCustomer { IdActivityDate = idActivityDate, IdCustomer = idCustomer })
				.ToList();
		}
	}
}
