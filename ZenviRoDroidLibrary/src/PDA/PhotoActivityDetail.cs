using System.IO;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>One photo of a visit (PDA_PHOTO_ACTIVITY_DETAIL); the picture is a file named by its unique key.</summary>
	public partial class PhotoActivityDetail : DbObject<PhotoActivityDetail>
	{
		public long? IdPhotoActivityDetail { get; set; }
		public long? IdPhotoActivity { get; set; }
		public long? IdPhotoType { get; set; }
		public bool FlBefore { get; set; }
		public bool FlAfter { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>The photo's place in the screen's list; not stored.</summary>
		public int? ItemIndex { get; set; }

		/// <summary>The path of the photo's file.</summary>
		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.ActivityDetail, DsUniqueKey);

		/// <summary>The stored photo with the id; a new, empty photo when there is none.</summary>
		public static new PhotoActivityDetail GetInstance(object id) => DbObject<PhotoActivityDetail>.GetInstance(id) ?? new PhotoActivityDetail();
	}
}
