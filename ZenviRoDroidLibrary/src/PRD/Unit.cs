using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class Unit : DbObject<Unit>
	{
		public long? IdUnit { get; set; }
		public string DsUnit { get; set; }
		public string DsUnitShort { get; set; }
		/// <summary>Quantities in the unit may have decimals (kilograms), not only whole numbers (pieces).</summary>
		public bool? FlAllowDecimal { get; set; }
	}
}
