using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	/// <summary>
	/// One visit of the photo report: who made it, when and how long, and the photos taken in it.
	/// </summary>
	public partial class PhotoReportItem
	{
		public DateTime? DtVisitDate { get; set; }

		public long? IdUser { get; set; }

		public long? IdAgent { get; set; }

		public string DsUser { get; set; }

		public string DsUserRole { get; set; }

		public string DsVisitStatus { get; set; }

		public string DsVisitType { get; set; }

		public DateTime? DtVisitStart { get; set; }

		public DateTime? DtVisitEnd { get; set; }

		public TimeSpan? TsInStoreTime { get; set; }

		public List<PhotoReportImageItem> Photos { get; set; } = new List<PhotoReportImageItem>();

		/// <summary>
		/// The user's name followed by the user id, such as "Maria Rossi (1002)".
		/// </summary>
		public string DsUserWithId => IdUser.HasValue ? $"{DsUser} ({IdUser})" : DsUser;

		/// <summary>
		/// The visit's status and type as one text, such as "Realized / Merch".
		/// </summary>
		public string DsVisitStatusAndType => $"{DsVisitStatus} / {DsVisitType}";
	}
}
