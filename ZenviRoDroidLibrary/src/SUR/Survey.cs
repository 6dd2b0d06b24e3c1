using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A survey: its questions, and the products its product-related questions are asked for. Questions is loaded
	/// once and kept, as the screens expand and change it before they show it.
	/// </summary>
	public partial class Survey : DbObject<Survey>
	{
		List<SurveyQuestion> questions;

		public long? IdSurvey { get; set; }

		public long? IdSurveyType { get; set; }

		public long? IdSurveyCategory { get; set; }

		public string DsSurvey { get; set; }

		public string DsDescription { get; set; }

		public bool FlMandatory { get; set; }

		public bool FlDisplayLastVisitAnswer { get; set; }

		public DateTime? DtValidTo { get; set; }

		public SurveyTypes SurveyType => (SurveyTypes)(IdSurveyType ?? 0);

		public SurveyCategory SurveyCategory => SurveyCategory.GetInstance(IdSurveyCategory);

		public List<SurveyQuestion> Questions => questions ?? (questions = SurveyQuestion.RetrieveAll(IdSurvey));

		public List<SurveyProduct> SurveyProducts => SurveyProduct.Query("SELECT sp.*, p.DS_PRODUCT FROM SUR_SURVEY_PRODUCT sp"
			+ " LEFT JOIN PRD_PRODUCT p ON p.ID_PRODUCT = sp.ID_PRODUCT WHERE sp.ID_SURVEY = @p0 ORDER BY sp.MT_DISPLAY_ORDER", IdSurvey);

		/// <summary>
		/// A copy with copies of the questions, so changes made to the copy's questions leave this survey as it is.
		/// </summary>
		public Survey ObjectCopy()
		{
			var copy = (Survey)MemberwiseClone();
			copy.questions = Questions.Select(q => q.ObjectCopy()).ToList();
			return copy;
		}
	}
}
