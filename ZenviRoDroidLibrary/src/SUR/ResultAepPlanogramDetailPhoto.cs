using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace SUR
{
	/// <summary>
	/// A photo of a planogram check; the file is kept under DsUniqueKey. A removed stored photo stays, no longer Valid.
	/// </summary>
	public partial class ResultAepPlanogramDetailPhoto : DbObject<ResultAepPlanogramDetailPhoto>
	{
		public long? IdResultAepPlanogramDetailPhoto { get; set; }

		public long? IdResultAepPlanogramDetail { get; set; }

		public string DsUniqueKey { get; set; }

		public bool VrFlSent { get; set; }

		public string GetFilePath => Utils.GetPhotoFilePath(TransferPhotoTypes.AepPlanogramPhoto, DsUniqueKey);

		/// <summary>The stored row; without an id, a new one.</summary>
		public static new ResultAepPlanogramDetailPhoto GetInstance(object id)
		{
			return id == null ? new ResultAepPlanogramDetailPhoto() : DbObject<ResultAepPlanogramDetailPhoto>.GetInstance(id);
		}
	}
}
