using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>The customers planned on visit lists (CUS_VISIT_LIST, CUS_VISIT_LIST_DETAIL).</summary>
	public static partial class VisitListDetail
	{
		/// <summary>The customers on the visit lists of the day.</summary>
		public static List<long?> RetrieveCustomerIdsWithDate(DateTime? date)
		{
			return DbMapper.Ids(
				"SELECT DISTINCT d.ID_CUSTOMER FROM CUS_VISIT_LIST_DETAIL d JOIN CUS_VISIT_LIST l ON l.ID_VISIT_LIST = d.ID_VISIT_LIST " +
				"WHERE date(l.DT_VISIT_LIST) = date(@p0)",
				date);
		}

		/// <summary>The customers on the agent's visit list of the day.</summary>
		public static List<long?> RetrieveCustomerIdsWithDate(long? idAgent, DateTime? date)
		{
			return DbMapper.Ids(
				"SELECT DISTINCT d.ID_CUSTOMER FROM CUS_VISIT_LIST_DETAIL d JOIN CUS_VISIT_LIST l ON l.ID_VISIT_LIST = d.ID_VISIT_LIST " +
				"JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = l.ID_VISIT_PLAN WHERE p.ID_AGENT = @p0 AND date(l.DT_VISIT_LIST) = date(@p1)",
				idAgent, date);
		}
	}
}
