using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepManager
	{
		/// <summary>
		/// Stores the AEP executions with their details in one transaction. The details replace the stored ones: a
		/// stored detail no longer in ResultAepDetails is deleted.
		/// </summary>
		public static void SaveResultAep(List<ResultAep> resultAeps)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				foreach (ResultAep resultAep in resultAeps)
				{
					resultAep.Save();

					List<long?> keptIds = resultAep.ResultAepDetails.Select(d => d.IdResultAepDetail).ToList();
					ResultAepDetail.Retrieve("ID_RESULT_AEP = @p0", resultAep.IdResultAep)
						.Where(d => !keptIds.Contains(d.IdResultAepDetail))
						.ToList()
						.ForEach(d => d.Delete());

					foreach (ResultAepDetail detail in resultAep.ResultAepDetails)
					{
						detail.IdResultAep = resultAep.IdResultAep;
						detail.Save();
					}
				}

				transaction.Commit();
			}
		}
	}
}
