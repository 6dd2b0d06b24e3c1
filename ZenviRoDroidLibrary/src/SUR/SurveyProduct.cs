using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A product a survey asks its product-related questions for; DsProduct is the product's name.
	/// </summary>
	public partial class SurveyProduct : DbObject<SurveyProduct>
	{
		public long? IdSurveyProduct { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdProduct { get; set; }

		public long? MtDisplayOrder { get; set; }

		public string DsProduct { get; set; }
	}
}
