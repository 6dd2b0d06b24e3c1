using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// Category that groups surveys, AEPs, equipment and planograms on the lists. Two instances of the same row are
	/// equal, so lists can take distinct categories of objects loaded one by one.
	/// </summary>
	public partial class SurveyCategory : DbObject<SurveyCategory>
	{
		public long? IdSurveyCategory { get; set; }

		public string DsSurveyCategory { get; set; }

		public long? MtDisplayOrder { get; set; }

		public override bool Equals(object obj) => obj is SurveyCategory other && IdSurveyCategory.Equals(other.IdSurveyCategory);

		public override int GetHashCode() => IdSurveyCategory.GetHashCode();
	}
}
