using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	/// <summary>
	/// Membership of one product in a product group.
	/// </summary>
	public partial class ProductGroupDetail : DbObject<ProductGroupDetail>
	{
		public long? IdProductGroupDetail { get; set; }
		public long? IdProductGroup { get; set; }
		public long? IdProduct { get; set; }
	}
}
