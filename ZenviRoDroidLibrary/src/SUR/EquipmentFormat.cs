using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The size of a kind of equipment.
	/// </summary>
	public partial class EquipmentFormat : DbObject<EquipmentFormat>
	{
		public long? IdEquipmentFormat { get; set; }

		public string DsEquipmentFormat { get; set; }
	}
}
