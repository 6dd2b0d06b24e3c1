using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The value a question should reach at one customer.
	/// </summary>
	public partial class SurveyQuestionTarget : DbObject<SurveyQuestionTarget>
	{
		public long? IdSurveyQuestionTarget { get; set; }

		public long? IdQuestion { get; set; }

		public long? IdCustomer { get; set; }

		public decimal? MtTarget { get; set; }
	}
}
