using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A line of an earlier order that can be copied.
	/// </summary>
	public partial class CopiedOrderDetail : DbObject<CopiedOrderDetail>
	{
		public long? IdCopiedOrderDetail { get; set; }
		public long? IdOrder { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
	}
}
