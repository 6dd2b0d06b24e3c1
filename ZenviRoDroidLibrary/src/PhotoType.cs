using System.ComponentModel.DataAnnotations.Schema;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// A kind of visit photo (shelf, display...) the rep picks before taking photos; master data.
	/// </summary>
	[Table("PDA_PHOTO_TYPE")]
	public partial class PhotoType : DbObject<PhotoType>
	{
		public long? IdPhotoType { get; set; }

		public string DsPhotoType { get; set; }

		/// <summary>
		/// The type the photo screen selects when it opens.
		/// </summary>
		public bool FlDefault { get; set; }
	}
}
