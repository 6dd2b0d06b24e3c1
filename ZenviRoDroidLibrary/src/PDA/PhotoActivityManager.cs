using System;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>Stores the photos of a visit in one transaction.</summary>
	public static partial class PhotoActivityManager
	{
		/// <summary>
		/// Saves the photo activity and its photos. False, with the errors on the record, when one
		/// does not validate; nothing is stored then.
		/// </summary>
		public static bool PhotoActivitySave(PhotoActivity photoActivity)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (photoActivity.IdPhotoActivity == null)
					photoActivity.DsUniqueKey = Guid.NewGuid().ToString();
				if (!photoActivity.Save())
					return false;

				foreach (PhotoActivityDetail photoActivityDetail in photoActivity.PhotoActivityDetails)
				{
					photoActivityDetail.IdPhotoActivity = photoActivity.IdPhotoActivity;
					if (!photoActivityDetail.Save())
					{
						photoActivity.Errors.AddRange(photoActivityDetail.Errors);
						return false;
					}
				}

				transaction.Commit();
			}
			return true;
		}
	}
}
