using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>The photos taken in a visit to a customer (PDA_PHOTO_ACTIVITY), before and after the work there, per photo type.</summary>
	public partial class PhotoActivity : DbObject<PhotoActivity>
	{
		public long? IdPhotoActivity { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdVisit { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		List<PhotoActivityDetail> photoActivityDetails;

		/// <summary>The photos (deleted ones included, with Valid false); a new photo activity starts with none.</summary>
		public List<PhotoActivityDetail> PhotoActivityDetails
		{
			get
			{
				if (photoActivityDetails == null)
					photoActivityDetails = IdPhotoActivity == null ? new List<PhotoActivityDetail>() : PhotoActivityDetail.Retrieve("ID_PHOTO_ACTIVITY = @p0 ORDER BY ID_PHOTO_ACTIVITY_DETAIL", IdPhotoActivity);
				return photoActivityDetails;
			}
		}

		/// <summary>The photos of the customer's visit; a new, empty photo activity when there are none yet.</summary>
		public static PhotoActivity RetrieveByIdCustomerAndVisit(long? idCustomer, long? idVisit)
		{
			return RetrieveFirst("ID_CUSTOMER = @p0 AND ID_VISIT = @p1", idCustomer, idVisit) ?? new PhotoActivity();
		}
	}
}
