using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A reason a visit ended without a sale (CUS_NO_SALES_REASON).
	/// </summary>
	public partial class NoSalesReason : DbObject<NoSalesReason>
	{
		public long? IdNoSalesReason { get; set; }
		public string DsNoSalesReason { get; set; }
	}
}
