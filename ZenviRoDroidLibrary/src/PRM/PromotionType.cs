using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	/// <summary>
	/// A kind of promotion and how it is applied to orders. Promotions of a constant type are not
	/// run by the order's promotion engine.
	/// </summary>
	public partial class PromotionType : DbObject<PromotionType>
	{
		public long? IdPromotionType { get; set; }
		public string DsPromotionType { get; set; }
		public bool FlConstant { get; set; }
		public long? IdApplicationMode { get; set; }

		public ApplicationModes? ApplicationMode => (ApplicationModes?)IdApplicationMode;
	}
}
