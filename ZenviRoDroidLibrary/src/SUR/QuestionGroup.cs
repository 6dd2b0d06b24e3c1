using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class QuestionGroup : DbObject<QuestionGroup>
	{
		public long? IdQuestionGroup { get; set; }

		public string DsQuestionGroup { get; set; }
	}
}
