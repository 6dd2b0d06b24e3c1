using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// The answers an AEP equipment check can get.
	/// </summary>
	public partial class EquipmentAnswer : DbObject<EquipmentAnswer>
	{
		public long? IdEquipmentAnswer { get; set; }

		public string DsEquipmentAnswer { get; set; }
	}
}
