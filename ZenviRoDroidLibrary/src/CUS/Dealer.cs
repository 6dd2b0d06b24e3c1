using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A dealer (distributor) that serves customers and agents (CUS_DEALER), with the rules it sets.
	/// </summary>
	public partial class Dealer : DbObject<Dealer>
	{
		public long? IdDealer { get; set; }
		public string DsDealer { get; set; }
		public long? IdDealerType { get; set; }
		public bool FlUnitPriceIncludeTax { get; set; }
		public bool FlMemOrderAvailable { get; set; }
		public bool FlMemAuditNotMandatory { get; set; }
		public bool FlMemAuditPhotoNotMandatory { get; set; }
		public bool FlEnablePartialMEMAudit { get; set; }
		public bool FlPayerMandatoryOnMemTransactions { get; set; }
		public bool FlCalculateMemInventoryBasedOnCustomerWarehouse { get; set; }

		public DealerTypes DealerType => (DealerTypes)IdDealerType.GetValueOrDefault();
	}
}
