using System;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A trade agreement (AEP) with customers: its products, equipment and planograms. DsDescription is HTML.
	/// </summary>
	public partial class Aep : DbObject<Aep>
	{
		public long? IdAep { get; set; }

		public long? IdAepType { get; set; }

		public long? IdSurveyCategory { get; set; }

		public string DsAep { get; set; }

		public string DsDescription { get; set; }

		public DateTime? DtStart { get; set; }

		public DateTime? DtEnd { get; set; }

		public SurveyCategory SurveyCategory => SurveyCategory.GetInstance(IdSurveyCategory);
	}
}
