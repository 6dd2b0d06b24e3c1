using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenviRo.Droid.Library.Transfer
{
	public static partial class DataTransferService
	{
		/// <summary>
		/// The rows of an online report: the criteria are posted to the report's call, and the back end
		/// computes the rows from its data.
		/// </summary>
		public static Task<List<TItem>> GetOnlineReport<TItem>(string report, object criteria)
		{
			return Call<List<TItem>>(report, criteria);
		}

		/// <summary>
		/// The summary pairs of an online report, computed by the back end from the report's rows.
		/// </summary>
		public static Task<Dictionary<string, string>> GetOnlineReportInfo(string call, object criteria)
		{
			return Call<Dictionary<string, string>>(call, criteria);
		}
	}
}
