using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class QuestionGroup : DbObject<QuestionGroup>
	{
		public long? IdQuestionGroup { get; set; }

		public string DsQuestionGroup { get; set; }

		/// <summary>
		/// Equality uses IdQuestionGroup alone, so two groups whose ids are both null count as
		/// equal.
		/// </summary>
		public override bool Equals(object obj) => obj is QuestionGroup other && IdQuestionGroup.Equals(other.IdQuestionGroup);

		public override int GetHashCode() => IdQuestionGroup.GetHashCode();
	}
}
