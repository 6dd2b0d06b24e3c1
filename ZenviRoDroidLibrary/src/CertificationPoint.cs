using System.ComponentModel.DataAnnotations.Schema;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The points and the percentage one question earned in a certification day, saved when the
	/// certification is finished and sent to the back end.
	/// </summary>
	[Table("TSM_CERTIFICATION_POINT")]
	public partial class CertificationPoint : DbObject<CertificationPoint>
	{
		public long? IdCertificationPoint { get; set; }

		public long? IdActivityDate { get; set; }

		/// <summary>
		/// The activity date's unique key, which links the points to the day on the back end.
		/// </summary>
		public string DsActivityDateUniqueKey { get; set; }

		public long? IdSurvey { get; set; }

		public long? IdQuestion { get; set; }

		public long? MtPoint { get; set; }

		public long? MtPercent { get; set; }

		public bool VrFlSent { get; set; }
	}
}
