using System;
using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// An entry that puts a product into the main range (the products offered for order and
	/// counting) for a period; open ends have no date.
	/// </summary>
	public partial class MainProductCoverage : DbObject<MainProductCoverage>
	{
		public long? IdMainProductCoverage { get; set; }
		public long? IdProduct { get; set; }
		public DateTime? DtValidFrom { get; set; }
		public DateTime? DtValidTo { get; set; }
	}
}
