using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace SUR
{
	/// <summary>
	/// A photo answering a photo question; the file is kept under DsUniqueKey. A removed photo stays, no longer Valid.
	/// </summary>
	public partial class ResultDetailPhoto : DbObject<ResultDetailPhoto>
	{
		public long? IdResultDetailPhoto { get; set; }

		public long? IdResultDetail { get; set; }

		public string DsUniqueKey { get; set; }

		public new bool? Valid { get; set; }

		public bool VrFlSent { get; set; }

		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.ResultDetailPhoto, DsUniqueKey);
	}
}
