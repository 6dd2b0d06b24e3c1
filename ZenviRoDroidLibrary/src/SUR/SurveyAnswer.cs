using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// One answer a choice question offers. Selected is the answer's state on the screen, kept on the instance the
	/// question holds.
	/// </summary>
	public partial class SurveyAnswer : DbObject<SurveyAnswer>
	{
		public long IdSurveyAnswer { get; set; }

		public long? IdQuestion { get; set; }

		public long? IdAnswer { get; set; }

		public string DsAnswer { get; set; }

		public long? MtScore { get; set; }

		public bool Selected { get; set; }
	}
}
