using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A reason an audited equipment needs repair (MEM_REPAIR_REASON).
	/// </summary>
	public partial class RepairReason : DbObject<RepairReason>
	{
		public long? IdRepairReason { get; set; }
		public string DsRepairReason { get; set; }
	}
}
