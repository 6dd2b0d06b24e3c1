using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class SurveyManager
	{
		/// <summary>
		/// Stores the result with its details and their photos in one transaction. The details replace the stored
		/// ones: a stored detail no longer in ResultDetails is deleted. The result's points are the scores of its valid
		/// answers that are given (FlAnswer not 0: an unticked box or a "no" counts nothing), as the survey screen's group totals count them. All is marked as not sent. On failure the result's Errors say why.
		/// </summary>
		public static bool SurveySave(Result result)
		{
			result.MtScore = result.ResultDetails.Where(d => d.Valid == true && d.FlAnswer != 0).Sum(d => d.MtScore ?? 0);
			result.VrFlSent = false;

			try
			{
				using (var transaction = DbUtils.SfaDb.BeginTransaction())
				{
					result.Save();

					List<long?> keptIds = result.ResultDetails.Select(d => d.IdResultDetail).ToList();
					foreach (ResultDetail removed in ResultDetail.Retrieve("ID_RESULT = @p0", result.IdResult).Where(d => !keptIds.Contains(d.IdResultDetail)))
					{
						removed.ResultDetailPhotos.ForEach(p => p.Delete());
						removed.Delete();
					}

					foreach (ResultDetail detail in result.ResultDetails)
					{
						detail.IdResult = result.IdResult;
						detail.VrFlSent = false;
						detail.Save();

						foreach (ResultDetailPhoto photo in detail.ResultDetailPhotos)
						{
							photo.IdResultDetail = detail.IdResultDetail;
							photo.Save();
						}
					}

					transaction.Commit();
				}
				return true;
			}
			catch (Exception ex)
			{
				result.Errors.Add(ex.Message);
				return false;
			}
		}
	}
}
