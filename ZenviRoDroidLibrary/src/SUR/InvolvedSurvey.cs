using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A survey a customer takes part in.
	/// </summary>
	public partial class InvolvedSurvey : DbObject<InvolvedSurvey>
	{
		public long? IdInvolvedSurvey { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdCustomer { get; set; }

		public string DsSurvey { get; set; }

		public static List<long?> RetrieveInvolvedCustomersToSurvey(long? idSurvey)
		{
			// Distinct drops customers listed more than once for the survey. Null customer ids
			// collapse into one null entry.
			return Retrieve("ID_SURVEY = @p0", idSurvey).Select(s => s.IdCustomer).Distinct().ToList();
		}
	}
}
