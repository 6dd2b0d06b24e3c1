using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// A sales organisation (ACC_SALES_ORG) the customer's account entries are booked in.
	/// </summary>
	public partial class SalesOrg : DbObject<SalesOrg>
	{
		public long? IdSalesOrg { get; set; }
		public string DsSalesOrgShort { get; set; }
	}
}
