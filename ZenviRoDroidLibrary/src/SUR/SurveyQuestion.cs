using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A question of a survey, or of an AEP (IdAep). The AEP question types (QuestionSubTypeEnum) are the questions a
	/// trade-item row answers. IdCustomer and SurveyProduct are set by the screens: the customer the survey is
	/// answered at, and the product a copy of a product-related question is asked for.
	/// </summary>
	public partial class SurveyQuestion : DbObject<SurveyQuestion>
	{
		List<SurveyAnswer> surveyAnswers;

		[Key]
		public long? IdQuestion { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdAep { get; set; }

		public long? IdAnswerType { get; set; }

		public long? IdQuestionSubType { get; set; }

		public long? IdQuestionGroup { get; set; }

		public string DsQuestion { get; set; }

		public bool FlMandatory { get; set; }

		public bool FlAdvanced { get; set; }

		public bool FlDisplayLastVisitAnswer { get; set; }

		public bool FlProductRelated { get; set; }

		public long? MtDisplayOrder { get; set; }

		public long? MtScore { get; set; }

		public decimal? MtDefaultValue { get; set; }

		public decimal? MtMinValue { get; set; }

		public decimal? MtMaxValue { get; set; }

		public long? IdCustomer { get; set; }

		public SurveyProduct SurveyProduct { get; set; }

		public AnswerTypes AnswerType => (AnswerTypes)(IdAnswerType ?? 0);

		public QuestionSubTypes? QuestionSubTypeEnum => (QuestionSubTypes?)IdQuestionSubType;

		public QuestionGroup QuestionGroup => QuestionGroup.GetInstance(IdQuestionGroup);

		/// <summary>The answers offered; loaded once, as they keep their Selected state.</summary>
		public List<SurveyAnswer> SurveyAnswers => surveyAnswers
			?? (surveyAnswers = SurveyAnswer.Retrieve("ID_QUESTION = @p0 ORDER BY ID_SURVEY_ANSWER", IdQuestion));

		/// <summary>The question's target at the customer; without one, a target with no value.</summary>
		public SurveyQuestionTarget SurveyQestionTarget => SurveyQuestionTarget.RetrieveFirst("ID_QUESTION = @p0 AND ID_CUSTOMER = @p1", IdQuestion, IdCustomer)
			?? new SurveyQuestionTarget { IdQuestion = IdQuestion, IdCustomer = IdCustomer };

		/// <summary>The answers given to this question at the customer's last visit, other than an audit, that answered the survey.</summary>
		public List<ResultDetail> SurveyPreviousAnswers => PreviousAnswers(false);

		/// <summary>The answers given to this question at the customer's last audit visit that answered the survey.</summary>
		public List<ResultDetail> AuditSurveyPreviousAnswers => PreviousAnswers(true);

		/// <summary>
		/// The valid answers to this question (for this copy's product) in the customer's latest finished result of the
		/// survey from an earlier audit visit, or from another earlier visit; DsUser is who answered.
		/// </summary>
		List<ResultDetail> PreviousAnswers(bool audit)
		{
			return ResultDetail.Query("SELECT d.*, u.DS_USER_DESCRIPTION AS DS_USER FROM SUR_RESULT_DETAIL d"
				+ " JOIN SUR_RESULT r ON r.ID_RESULT = d.ID_RESULT LEFT JOIN SEC_USER u ON u.ID_USER = r.ID_USER"
				+ " WHERE d.ID_RESULT = (SELECT pr.ID_RESULT FROM SUR_RESULT pr LEFT JOIN PDA_VISIT v ON v.ID_VISIT = pr.ID_VISIT"
				+ " LEFT JOIN CUS_VISIT_TYPE vt ON vt.ID_VISIT_TYPE = v.ID_VISIT_TYPE"
				+ " WHERE pr.ID_CUSTOMER = @p0 AND pr.ID_SURVEY = @p1 AND pr.VR_FL_ONGOING = 0 AND IFNULL(vt.FL_AUDIT_VISIT, 0) = @p2 AND pr.ID_VISIT IS NOT @p5"
				+ " ORDER BY pr.DT_ANSWER DESC LIMIT 1)"
				+ " AND d.ID_QUESTION = @p3 AND d.VALID = 1 AND IFNULL(d.ID_PRODUCT, -1) = IFNULL(@p4, -1) ORDER BY d.ID_RESULT_DETAIL",
				IdCustomer, IdSurvey, audit, IdQuestion, SurveyProduct?.IdProduct, Global.Visit?.IdVisit);
		}

		/// <summary>A copy that loads its own answers, so their Selected state is its own.</summary>
		public SurveyQuestion ObjectCopy()
		{
			var copy = (SurveyQuestion)MemberwiseClone();
			copy.surveyAnswers = null;
			return copy;
		}

		public T ObjectCopy<T>() where T : SurveyQuestion => (T)ObjectCopy();

		public static List<SurveyQuestion> RetrieveAll(long? idSurvey)
		{
			return Retrieve("ID_SURVEY = @p0 ORDER BY MT_DISPLAY_ORDER, ID_QUESTION", idSurvey);
		}

		/// <summary>The AEP question types, lowest id first.</summary>
		public static List<SurveyQuestion> RetrieveAepQuestionTypes()
		{
			return Retrieve("ID_QUESTION_SUB_TYPE IS NOT NULL ORDER BY ID_QUESTION");
		}

		/// <summary>The survey questions of the AEPs, in display order.</summary>
		public static List<SurveyQuestion> RetrieveByIdAeps(List<long> idAeps)
		{
			if (idAeps == null || idAeps.Count == 0)
				return new List<SurveyQuestion>();

			string parameters = string.Join(", ", idAeps.Select((id, i) => "@p" + i));
			return Retrieve("ID_AEP IN (" + parameters + ") ORDER BY ID_AEP, MT_DISPLAY_ORDER, ID_QUESTION", idAeps.Cast<object>().ToArray());
		}
	}
}
