using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	/// <summary>
	/// A way an attribute is answered (VDO_DATA_TYPE, ids as in DataTypes).
	/// </summary>
	public partial class DataType : DbObject<DataType>
	{
		public long? IdDataType { get; set; }
		public string DsDataType { get; set; }

		public DataTypes DataTypeEnum => (DataTypes)IdDataType.GetValueOrDefault();
	}
}
