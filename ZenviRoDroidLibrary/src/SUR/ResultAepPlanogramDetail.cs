using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The check of one planogram picture: FlApproved is whether the shelf complies (null: not answered), with the
	/// photos taken of it.
	/// </summary>
	public partial class ResultAepPlanogramDetail : DbObject<ResultAepPlanogramDetail>
	{
		List<ResultAepPlanogramDetailPhoto> resultAepPlanogramDetailPhotos;

		public long? IdResultAepPlanogramDetail { get; set; }

		public long? IdResultAepPlanogram { get; set; }

		public long? IdAepPlanogramDetail { get; set; }

		public bool? FlApproved { get; set; }

		public string DsUniqueKey { get; set; }

		public bool VrFlSent { get; set; }

		public List<ResultAepPlanogramDetailPhoto> ResultAepPlanogramDetailPhotos => resultAepPlanogramDetailPhotos
			?? (resultAepPlanogramDetailPhotos = IdResultAepPlanogramDetail == null ? new List<ResultAepPlanogramDetailPhoto>()
				: ResultAepPlanogramDetailPhoto.Retrieve("ID_RESULT_AEP_PLANOGRAM_DETAIL = @p0 ORDER BY ID_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO", IdResultAepPlanogramDetail));

		/// <summary>The stored row; without an id, a new one.</summary>
		public static new ResultAepPlanogramDetail GetInstance(object id)
		{
			return id == null ? new ResultAepPlanogramDetail() : DbObject<ResultAepPlanogramDetail>.GetInstance(id);
		}
	}
}
