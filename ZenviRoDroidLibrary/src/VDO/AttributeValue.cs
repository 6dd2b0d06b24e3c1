using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A value an attribute can be answered with (VDO_ATTRIBUTE_VALUE).
	/// </summary>
	public partial class AttributeValue : DbObject<AttributeValue>
	{
		public long? IdAttributeValue { get; set; }
		public long? IdAttribute { get; set; }
		public string DsValue { get; set; }
	}
}
