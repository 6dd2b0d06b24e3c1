using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A line of an equipment order (MEM_ORDER_DETAIL): one equipment of a business, category and type. A deleted
	/// line stays as not valid.
	/// </summary>
	public partial class OrderDetail : DbObject<OrderDetail>
	{
		public long? IdOrderDetail { get; set; }
		public long? IdOrder { get; set; }
		public int? MtLineNumber { get; set; }
		public long? IdBusinessCategory { get; set; }
		public long? IdModelCategory { get; set; }
		public long? IdModelType { get; set; }
		public string DsComment { get; set; }

		public string VrDsBusinessCategory => BusinessCategory.GetInstance(IdBusinessCategory)?.DsBusinessCategory;

		public string VrDsModelCategory => ModelCategory.GetInstance(IdModelCategory)?.DsModelCategory;

		public string VrDsModelType => ModelType.GetInstance(IdModelType)?.DsModelType;
	}
}
