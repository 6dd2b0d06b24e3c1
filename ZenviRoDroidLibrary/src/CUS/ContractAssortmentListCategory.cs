using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A product category of a contract's assortment list (CUS_CONTRACT_ASSORTMENT_LIST_CATEGORY).
	/// </summary>
	public partial class ContractAssortmentListCategory : DbObject<ContractAssortmentListCategory>
	{
		public long? IdContractAssortmentListCategory { get; set; }
		public long? IdContract { get; set; }
		public long? IdCategory { get; set; }
		public string DsCategory { get; set; }
	}
}
