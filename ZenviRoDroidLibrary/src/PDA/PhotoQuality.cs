using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>The size photos are taken in (PDA_PHOTO_QUALITY, from the back end); a user has one.</summary>
	public partial class PhotoQuality : DbObject<PhotoQuality>
	{
		/// <summary>The width when the user's quality gives none.</summary>
		public const int PHOTO_QUALITY_DEFAULT_WIDTH = 1024;

		/// <summary>The height when the user's quality gives none.</summary>
		public const int PHOTO_QUALITY_DEFAULT_HEIGHT = 768;

		public long? IdPhotoQuality { get; set; }
		public string DsPhotoQuality { get; set; }
		public decimal? MtWidth { get; set; }
		public decimal? MtHeight { get; set; }

		/// <summary>The stored quality with the id; an empty one (the defaults apply) when there is none.</summary>
		public static new PhotoQuality GetInstance(object id) => DbObject<PhotoQuality>.GetInstance(id) ?? new PhotoQuality();
	}
}
