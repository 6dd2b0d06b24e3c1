using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// One answer of a result: the chosen answer of a choice question (FlAnswer 1, Valid), a tick (FlAnswer), a
	/// number, a text, a date or photos. A detail that is not Valid does not count as an answer.
	/// </summary>
	public partial class ResultDetail : DbObject<ResultDetail>
	{
		List<ResultDetailPhoto> resultDetailPhotos;

		public long? IdResultDetail { get; set; }

		public long? IdResult { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdQuestion { get; set; }

		public long? IdAnswer { get; set; }

		public long? IdProduct { get; set; }

		public string DsAnswer { get; set; }

		public DateTime? DtAnswer { get; set; }

		public byte? FlAnswer { get; set; }

		public decimal? MtAnswer { get; set; }

		public long? MtScore { get; set; }

		public string DsUniqueKey { get; set; }

		public new bool? Valid { get; set; }

		public bool VrFlSent { get; set; }

		/// <summary>Who gave the answer, read with the previous answers of a question.</summary>
		public string DsUser { get; set; }

		/// <summary>The chosen answer of a choice question.</summary>
		public SurveyAnswer SurveyAnswer => SurveyAnswer.RetrieveFirst("ID_QUESTION = @p0 AND ID_ANSWER = @p1", IdQuestion, IdAnswer);

		public List<ResultDetailPhoto> ResultDetailPhotos => resultDetailPhotos
			?? (resultDetailPhotos = IdResultDetail == null ? new List<ResultDetailPhoto>() : ResultDetailPhoto.Retrieve("ID_RESULT_DETAIL = @p0 ORDER BY ID_RESULT_DETAIL_PHOTO", IdResultDetail));

		/// <summary>
		/// Whether the answer differs from the stored one: a new answer, a changed value, or photos taken or removed.
		/// </summary>
		public bool HasDirtyField
		{
			get
			{
				ResultDetail saved = IdResultDetail == null ? null : GetInstance(IdResultDetail);
				if (saved == null)
					return true;

				return saved.FlAnswer != FlAnswer || saved.MtAnswer != MtAnswer || saved.DsAnswer != DsAnswer || saved.DtAnswer != DtAnswer
					|| saved.IdAnswer != IdAnswer || saved.Valid != Valid
					|| (resultDetailPhotos != null && resultDetailPhotos.Any(p => p.IdResultDetailPhoto == null || ResultDetailPhoto.GetInstance(p.IdResultDetailPhoto)?.Valid != p.Valid));
			}
		}
	}
}
