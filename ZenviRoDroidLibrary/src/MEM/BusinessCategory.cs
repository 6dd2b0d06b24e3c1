using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A business of the equipment (MEM_BUSINESS_CATEGORY), the first level an equipment order line is chosen by.
	/// </summary>
	public partial class BusinessCategory : DbObject<BusinessCategory>
	{
		public long? IdBusinessCategory { get; set; }
		public string DsBusinessCategory { get; set; }
	}
}
