using System;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepPlanogramManager
	{
		/// <summary>
		/// Stores the planogram check with its details and their photos in one transaction; the check is marked as not
		/// sent, and new rows get their unique keys. On failure the check's Errors say why.
		/// </summary>
		public static bool SaveResultAepPlanogram(ResultAepPlanogram resultAepPlanogram)
		{
			try
			{
				using (var transaction = DbUtils.SfaDb.BeginTransaction())
				{
					resultAepPlanogram.DsUniqueKey = resultAepPlanogram.DsUniqueKey ?? Guid.NewGuid().ToString();
					resultAepPlanogram.VrFlSent = false;
					resultAepPlanogram.Save();

					foreach (ResultAepPlanogramDetail detail in resultAepPlanogram.ResultAepPlanogramDetails)
					{
						detail.IdResultAepPlanogram = resultAepPlanogram.IdResultAepPlanogram;
						detail.DsUniqueKey = detail.DsUniqueKey ?? Guid.NewGuid().ToString();
						detail.Save();

						foreach (ResultAepPlanogramDetailPhoto photo in detail.ResultAepPlanogramDetailPhotos)
						{
							photo.IdResultAepPlanogramDetail = detail.IdResultAepPlanogramDetail;
							photo.Save();
						}
					}

					transaction.Commit();
				}
				return true;
			}
			catch (Exception ex)
			{
				resultAepPlanogram.Errors.Add(ex.Message);
				return false;
			}
		}
	}
}
